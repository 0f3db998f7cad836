/*
 * Runs the dialogs and the file launcher under a live WinForms message loop and checks what they
 * display, what their clicks store through PMWSettings, and which processes they start. Each test
 * disposes the dialogs it takes from GetSingletonDialog, so the next call builds a fresh dialog
 * that reads the stored settings again. Launch checks start a throwaway shell script that touches
 * a marker file and then poll for that file. All tests share one registry key, which is why
 * parallel runs are turned off below.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyveRix.Tests
{
	/// <summary>
	/// Drives the dialogs as the host does: GetSingletonDialog, show, then clicks on their controls.
	/// Needs a display (xvfb-run). Each test stores the settings it relies on first.
	/// </summary>
	public class DialogTests
	{
		[Fact]
		public void AboutDialog_LaysOutEveryLabelAndShowsProductAndVersion()
		{
			PMWAboutDialog dialog = PMWAboutDialog.GetSingletonDialog();
			try
			{
				ShowAndPump(dialog);
				// The expected title is built from the assembly version, so the test keeps passing
				// when the version number changes.
				Version version = typeof(PMWAboutDialog).Assembly.GetName().Version;
				Assert.Equal("PMW " + version, Find<Label>(dialog, "SoftwareNameWithVersion").Text);
				Assert.Equal("About PMW", dialog.Text);
				foreach (Control control in dialog.Controls)
				{
					// PictureBox is the only control type allowed to have empty text.
					Assert.True(control is PictureBox || control.Text.Length > 0, control.Name);
					Assert.True(dialog.ClientRectangle.Contains(control.Bounds), control.Name);
					foreach (Control other in dialog.Controls)
					{
						// Checks every ordered pair of controls; the control != other test skips
						// comparing a control with itself, which would always intersect.
						Assert.False(control != other && control.Bounds.IntersectsWith(other.Bounds), control.Name + " / " + other.Name);
					}
				}
			}
			finally
			{
				dialog.Dispose();
			}
		}

		[Fact]
		public void AboutDialog_TranslatorLinkReadsTheTranslatorsPageFromResources()
		{
			PMWAboutDialog dialog = PMWAboutDialog.GetSingletonDialog();
			try
			{
				ShowAndPump(dialog);
				// Reads a private field by name through reflection, so renaming that field makes
				// link null and the test fails.
				FieldInfo link = typeof(PMWAboutDialog).GetField("m_TranslatorBlogLink", BindingFlags.NonPublic | BindingFlags.Instance);
				Assert.Equal("http://author-blog.example/", link.GetValue(dialog));
			}
			finally
			{
				dialog.Dispose();
			}
		}

		[Fact]
		public void GetSingletonDialog_GivesTheSameDialogUntilItIsDisposed()
		{
			PMWAboutDialog about = PMWAboutDialog.GetSingletonDialog();
			Assert.Same(about, PMWAboutDialog.GetSingletonDialog());
			about.Dispose();
			Assert.NotSame(about, PMWAboutDialog.GetSingletonDialog());
			// Disposes the fresh instance too, so the next block and later tests start without a
			// live singleton.
			PMWAboutDialog.GetSingletonDialog().Dispose();

			PMWAutoUpdateDialog update = PMWAutoUpdateDialog.GetSingletonDialog();
			Assert.Same(update, PMWAutoUpdateDialog.GetSingletonDialog());
			update.Dispose();
			Assert.NotSame(update, PMWAutoUpdateDialog.GetSingletonDialog());
			PMWAutoUpdateDialog.GetSingletonDialog().Dispose();

			PMWPreferencesDialog preferences = PMWPreferencesDialog.GetSingletonDialog();
			Assert.Same(preferences, PMWPreferencesDialog.GetSingletonDialog());
			preferences.Dispose();
			Assert.NotSame(preferences, PMWPreferencesDialog.GetSingletonDialog());
			PMWPreferencesDialog.GetSingletonDialog().Dispose();
		}

		[Fact]
		public unsafe void AutoUpdate_ShowsTheHostsStrings()
		{
			PMWAutoUpdateDialog dialog = PMWAutoUpdateDialog.GetSingletonDialog();
			try
			{
				// fixed pins the managed strings only inside this block. The assertions below run
				// after the pointers are out of scope, so they check text the dialog kept from the
				// call.
				fixed (char* title = "New release", msg1 = "2 MB", msg2 = "You have 1.0", msg3 = "Latest is 1.1", download = "Get 1.1", url = "/tmp/none", note = "")
				{
					dialog.UpdateLocalizedStrings(title, msg1, msg2, msg3, download, url, note);
				}
				Assert.Equal("New release", dialog.Text);
				Assert.Equal("2 MB", Find<Label>(dialog, "Message1HowBigIsRelease").Text);
				Assert.Equal("You have 1.0", Find<Label>(dialog, "Message2YourVersionIs").Text);
				Assert.Equal("Latest is 1.1", Find<Label>(dialog, "Message3LatestVersionIS").Text);
				Assert.Equal("Get 1.1", Find<LinkLabel>(dialog, "DownlaodNow").Text);
			}
			finally
			{
				dialog.Dispose();
			}
		}

		[Fact]
		public unsafe void AutoUpdate_DownloadNowStartsTheHostsTarget()
		{
			string marker;
			// The script path is passed as the url argument, so the link click has a local target
			// whose run can be observed.
			string script = WriteMarkerScript(out marker);
			PMWAutoUpdateDialog dialog = PMWAutoUpdateDialog.GetSingletonDialog();
			try
			{
				fixed (char* text = "x", url = script, note = "")
				{
					dialog.UpdateLocalizedStrings(text, text, text, text, text, url, note);
				}
				ShowAndPump(dialog);
				// Reflection raises the click event without real mouse input; WaitFor then allows
				// up to about five seconds for the script to run.
				ClickLink(Find<LinkLabel>(dialog, "DownlaodNow"));
				Assert.True(WaitFor(marker));
			}
			finally
			{
				dialog.Dispose();
			}
		}

		[Fact]
		public unsafe void FileLauncher_StartsTheFileThroughBothOverloads()
		{
			string marker;
			string script = WriteMarkerScript(out marker);
			PMWFileLauncher.Launch("open", script, false, 1);
			Assert.True(WaitFor(marker));

			// Removing the marker makes the second wait prove that the pointer overload ran,
			// rather than seeing the file left by the first call.
			File.Delete(marker);
			fixed (char* operation = "open", fileName = script)
			{
				PMWFileLauncher.Launch(operation, fileName, false, 0);
			}
			Assert.True(WaitFor(marker));
		}

		[Fact]
		public void Preferences_ClickStoresTheSettingAndANewDialogShowsIt()
		{
			// Stores true first so the box starts checked whatever earlier tests left in the
			// registry.
			PMWSettings.SetShowPMWKillAllTrayMenu(true);
			PMWPreferencesDialog dialog = PMWPreferencesDialog.GetSingletonDialog();
			ShowAndPump(dialog);
			CheckBox killAll = Find<CheckBox>(dialog, "KillAllTrayMenuCheckBox");
			Assert.True(killAll.Checked);
			killAll.Checked = false;
			// Setting Checked fires the change handler synchronously, so the registry must already
			// hold false at this point.
			Assert.False(PMWSettings.GetShowPMWKillAllTrayMenu());
			dialog.Dispose();

			dialog = PMWPreferencesDialog.GetSingletonDialog();
			try
			{
				ShowAndPump(dialog);
				Assert.False(Find<CheckBox>(dialog, "KillAllTrayMenuCheckBox").Checked);
			}
			finally
			{
				dialog.Dispose();
			}
		}

		[Fact]
		public void Preferences_AllowShortcutsOffClearsAndDisablesBothShowShortcutBoxes()
		{
			PMWSettings.SetPMWAllowShortcuts(true);
			PMWSettings.SetShowPMWShortcutsInSystemMenu(true);
			PMWSettings.SetShowPMWShortcutsInTrayMenu(true);
			PMWPreferencesDialog dialog = PMWPreferencesDialog.GetSingletonDialog();
			try
			{
				ShowAndPump(dialog);
				CheckBox allow = Find<CheckBox>(dialog, "checkBoxAllowShortcuts");
				CheckBox inSystemMenu = Find<CheckBox>(dialog, "checkBoxShowShortcutsInSystemMenu");
				CheckBox inTrayMenu = Find<CheckBox>(dialog, "checkBoxShowShortcutsInTrayMenu");
				Assert.True(inSystemMenu.Checked && inTrayMenu.Checked);

				allow.Checked = false;
				// Clearing Allow must uncheck, disable and store false for both shortcut boxes at
				// once.
				Assert.False(inSystemMenu.Checked || inSystemMenu.Enabled || inTrayMenu.Checked || inTrayMenu.Enabled);
				Assert.False(PMWSettings.GetPMWAllowShortcuts() || PMWSettings.GetShowPMWShortcutsInSystemMenu() || PMWSettings.GetShowPMWShortcutsInTrayMenu());

				allow.Checked = true;
				Assert.True(inSystemMenu.Enabled && inTrayMenu.Enabled && inTrayMenu.Checked);
				// After Allow is set again, the tray box comes back checked but the system-menu
				// box stays unchecked.
				Assert.False(inSystemMenu.Checked);
				Assert.True(PMWSettings.GetShowPMWShortcutsInTrayMenu());
			}
			finally
			{
				dialog.Dispose();
			}
		}

		[Fact]
		public void Preferences_ShowKeepsTheStoredShortcutBoxes()
		{
			PMWSettings.SetPMWAllowShortcuts(true);
			PMWSettings.SetShowPMWShortcutsInTrayMenu(false);
			PMWPreferencesDialog dialog = PMWPreferencesDialog.GetSingletonDialog();
			try
			{
				ShowAndPump(dialog);
				Assert.False(Find<CheckBox>(dialog, "checkBoxShowShortcutsInTrayMenu").Checked);
				Assert.False(PMWSettings.GetShowPMWShortcutsInTrayMenu());
			}
			finally
			{
				dialog.Dispose();
			}

			// Not allowed, though stored as shown: both boxes end unchecked and disabled.
			PMWSettings.SetPMWAllowShortcuts(false);
			// The system-menu box is stored as shown while Allow is false, to check that loading
			// the dialog still clears and disables it.
			PMWSettings.SetShowPMWShortcutsInSystemMenu(true);
			dialog = PMWPreferencesDialog.GetSingletonDialog();
			try
			{
				ShowAndPump(dialog);
				CheckBox inSystemMenu = Find<CheckBox>(dialog, "checkBoxShowShortcutsInSystemMenu");
				Assert.False(inSystemMenu.Checked || inSystemMenu.Enabled);
			}
			finally
			{
				dialog.Dispose();
			}
		}

		[Fact]
		public void PMWSettings_ASettingNeverStoredReadsAsTrue()
		{
			// Writing first makes sure the value exists, because DeleteValue without the
			// missing-value flag throws when it is absent.
			PMWSettings.SetShowPMWIconInTray(false);
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\CyveRix\PMW", true))
			{
				key.DeleteValue("ShowPMWIconInTray");
			}
			Assert.True(PMWSettings.GetShowPMWIconInTray());
		}

		private static void ShowAndPump(Form iDialog)
		{
			iDialog.Show();
			// Twenty rounds of DoEvents with 10 ms sleeps, about 200 ms in all, let the Load and
			// Shown handlers run before the test reads controls.
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		private static T Find<T>(Form iDialog, string iName) where T : Control
		{
			// Searches nested containers and takes the first match; a misspelled name throws
			// IndexOutOfRangeException here.
			return (T)iDialog.Controls.Find(iName, true)[0];
		}

		/// <summary>
		/// Raises LinkClicked as a mouse click on the link does.
		/// </summary>
		private static void ClickLink(LinkLabel iLink)
		{
			MethodInfo onLinkClicked = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance);
			// Uses the label's first link, the one a click on the label text would hit.
			onLinkClicked.Invoke(iLink, new object[] { new LinkLabelLinkClickedEventArgs(iLink.Links[0]) });
		}

		/// <summary>
		/// Writes an executable script that creates a marker file when it runs.
		/// </summary>
		private static string WriteMarkerScript(out string oMarker)
		{
			// A GUID in "N" format gives a fresh folder on every call, so markers from different
			// tests never collide.
			string folder = Path.Combine(Path.GetTempPath(), "cyverix-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			oMarker = Path.Combine(folder, "ran");
			string script = Path.Combine(folder, "target.sh");
			File.WriteAllText(script, "#!/bin/sh\ntouch '" + oMarker + "'\n");
			// Waits for chmod to finish so the script is executable before any launch starts it.
			Process.Start("chmod", "+x " + script).WaitForExit();
			return script;
		}

		private static bool WaitFor(string iMarker)
		{
			for (int i = 0; i < 100 && !File.Exists(iMarker); i++)
			{
				Thread.Sleep(50);
			}
			// Checks once more after the loop, so a marker that appears during the last sleep
			// still counts.
			return File.Exists(iMarker);
		}
	}
}
