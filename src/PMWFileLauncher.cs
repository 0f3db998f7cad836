using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CyveRix
{
	public class PMWFileLauncher
	{
		public static void Launch(string iOperation, string iFileName, [MarshalAs(UnmanagedType.U1)] bool iCreateNewWindow, int iWindowSize)
		{
			ProcessStartInfo psi = null;
			Process myProc = null;
			psi = null;
			myProc = new Process();
			psi = new ProcessStartInfo();
			// Verb is honored only through the shell, so this must stay true or the requested
			// action is ignored.
			psi.UseShellExecute = true;
			psi.Verb = iOperation;
			psi.FileName = iFileName;
			psi.CreateNoWindow = iCreateNewWindow == false;
			int windowSize = iWindowSize;
			// Only 1 hides the window; 0 and every other value show it normally.
			switch (windowSize)
			{
				case 0:
					psi.WindowStyle = ProcessWindowStyle.Normal;
					break;
				case 1:
					psi.WindowStyle = ProcessWindowStyle.Hidden;
					break;
				default:
					psi.WindowStyle = ProcessWindowStyle.Normal;
					break;
			}
			myProc.StartInfo = psi;
			myProc.Start();
			if (myProc != null)
			{
				((myProc)).Dispose();
				myProc = null;
			}
			if (psi != null)
			{
				psi = null;
			}
		}

		public static unsafe void Launch(char* iOperation, char* iFileName, [MarshalAs(UnmanagedType.U1)] bool iCreateNewWindow, int iWindowSize)
		{
			string operation = null;
			string fileName = null;
			// Both pointers must point to null-terminated strings; copying stops at the first zero
			// character.
			operation = new string(iOperation);
			fileName = new string(iFileName);
			CyveRix.PMWFileLauncher.Launch(operation, fileName, iCreateNewWindow == true, iWindowSize);
		}
	}
}
