/*
 * Opens a file through the Windows shell with a given verb and window style; the pointer overload
 * copies null-terminated strings and forwards to the string version.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CyveRix
{
	public class PMWFileLauncher
	{
		public static void Launch(string iOperation, string iFileName, [MarshalAs(UnmanagedType.U1)] bool iCreateNewWindow, int iWindowSize)
		{
			Process myProc = new Process();
			ProcessStartInfo psi = new ProcessStartInfo();
			psi.UseShellExecute = true;
			psi.Verb = iOperation;
			psi.FileName = iFileName;
			// Passing false for iCreateNewWindow sets CreateNoWindow.
			psi.CreateNoWindow = iCreateNewWindow == false;
			// Only 1 hides the window; 0 and any other value show it normally.
			switch (iWindowSize)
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
			// Disposing frees the Process object without stopping the started program.
			myProc.Dispose();
		}

		public static unsafe void Launch(char* iOperation, char* iFileName, [MarshalAs(UnmanagedType.U1)] bool iCreateNewWindow, int iWindowSize)
		{
			Launch(new string(iOperation), new string(iFileName), iCreateNewWindow, iWindowSize);
		}
	}
}
