using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CyveRix.Example
{
	/// <summary>
	/// Plays the native host program: opens one dialog the way the host does and runs until it is
	/// closed. Usage: about | preferences | update [TITLE MSG1 MSG2 MSG3 DOWNLOADTEXT URL NOTE]
	/// (update with no strings shows the designer's dialog).
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static unsafe int Main(string[] args)
		{
			Form dialog = null;
			if (args.Length == 1 && args[0] == "about")
			{
				dialog = PMWAboutDialog.GetSingletonDialog();
			}
			else if (args.Length == 1 && args[0] == "preferences")
			{
				dialog = PMWPreferencesDialog.GetSingletonDialog();
			}
			else if ((args.Length == 1 || args.Length == 8) && args[0] == "update")
			{
				PMWAutoUpdateDialog updateDialog = PMWAutoUpdateDialog.GetSingletonDialog();
				if (args.Length == 8)
				{
					// The host hands over null-terminated UTF-16 strings that it owns.
					IntPtr[] hostStrings = new IntPtr[7];
					for (int i = 0; i < hostStrings.Length; i++)
					{
						hostStrings[i] = Marshal.StringToHGlobalUni(args[i + 1]);
					}
					updateDialog.UpdateLocalizedStrings((char*)hostStrings[0], (char*)hostStrings[1], (char*)hostStrings[2],
						(char*)hostStrings[3], (char*)hostStrings[4], (char*)hostStrings[5], (char*)hostStrings[6]);
					foreach (IntPtr hostString in hostStrings)
					{
						Marshal.FreeHGlobal(hostString);
					}
				}
				dialog = updateDialog;
			}
			else
			{
				Console.Error.WriteLine("usage: Example about | preferences | update [TITLE MSG1 MSG2 MSG3 DOWNLOADTEXT URL NOTE]");
				return 2;
			}
			Application.Run(dialog);
			return 0;
		}
	}
}
