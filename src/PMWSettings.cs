/*
 * Each public getter and setter is a one-line wrapper that passes its own fixed value name to
 * SetSetting or GetSetting. Those two open the key afresh on every call and close it before
 * returning, so nothing is cached in memory. Values are written as DWORD 1 or 0, and on reading
 * any non-zero number counts as true. Writing creates the key when it is missing, and reading a
 * missing key or value yields true, so calls need no order and nothing has to be set up first.
 */
namespace CyveRix
{
    using System;
    using Microsoft.Win32;

    /// <summary>
    /// Settings store of the PMW menus, one value per setting under the current user's
    /// Software\CyveRix\PMW registry key. Every setter writes at once and every getter reads the
    /// key again, so a stored value is seen by the next dialog and by the next start of the program.
    /// A setting that was never stored reads as true.
    /// </summary>
    public static class PMWSettings
    {
        /// <summary>
        /// The path is relative to HKEY_CURRENT_USER, so each Windows user has separate settings;
        /// the tests open the same literal path to delete a value directly.
        /// </summary>
        private const string m_KeyName = @"Software\CyveRix\PMW";

        /// <summary>
        /// Each Set/Get pair below passes the same literal value name. If the name changes on only
        /// one side, the getter reads a value that is never written and so always returns true.
        /// </summary>
        public static void SetShowPMWKillSystemMenu(bool bEnabled)
        {
            SetSetting("ShowPMWKillSystemMenu", bEnabled);
        }

        public static bool GetShowPMWKillSystemMenu()
        {
            return GetSetting("ShowPMWKillSystemMenu");
        }

        public static void SetShowPMWPrioritySystemMenu(bool bEnabled)
        {
            SetSetting("ShowPMWPrioritySystemMenu", bEnabled);
        }

        public static bool GetShowPMWPrioritySystemMenu()
        {
            return GetSetting("ShowPMWPrioritySystemMenu");
        }

        public static void SetShowPMWAlwaysOnTopSystemMenu(bool bEnabled)
        {
            SetSetting("ShowPMWAlwaysOnTopSystemMenu", bEnabled);
        }

        public static bool GetShowPMWAlwaysOnTopSystemMenu()
        {
            return GetSetting("ShowPMWAlwaysOnTopSystemMenu");
        }

        public static void SetShowPMWHideMeSystemMenu(bool bEnabled)
        {
            SetSetting("ShowPMWHideMeSystemMenu", bEnabled);
        }

        public static bool GetShowPMWHideMeSystemMenu()
        {
            return GetSetting("ShowPMWHideMeSystemMenu");
        }

        public static void SetShowPMWHideOthersSystemMenu(bool bEnabled)
        {
            SetSetting("ShowPMWHideOthersSystemMenu", bEnabled);
        }

        public static bool GetShowPMWHideOthersSystemMenu()
        {
            return GetSetting("ShowPMWHideOthersSystemMenu");
        }

        public static void SetShowPMWMinToTraySystemMenu(bool bEnabled)
        {
            SetSetting("ShowPMWMinToTraySystemMenu", bEnabled);
        }

        public static bool GetShowPMWMinToTraySystemMenu()
        {
            return GetSetting("ShowPMWMinToTraySystemMenu");
        }

        public static void SetShowPMWTransparencySystemMenu(bool bEnabled)
        {
            SetSetting("ShowPMWTransparencySystemMenu", bEnabled);
        }

        public static bool GetShowPMWTransparencySystemMenu()
        {
            return GetSetting("ShowPMWTransparencySystemMenu");
        }

        public static void SetShowPMWJustOnePMWSystemMenu(bool bEnabled)
        {
            SetSetting("ShowPMWJustOnePMWSystemMenu", bEnabled);
        }

        public static bool GetShowPMWJustOnePMWSystemMenu()
        {
            return GetSetting("ShowPMWJustOnePMWSystemMenu");
        }

        public static void SetShowPMWPreferencesTrayMenu(bool bEnabled)
        {
            SetSetting("ShowPMWPreferencesTrayMenu", bEnabled);
        }

        public static bool GetShowPMWPreferencesTrayMenu()
        {
            return GetSetting("ShowPMWPreferencesTrayMenu");
        }

        public static void SetShowPMWLanguageTrayMenu(bool bEnabled)
        {
            SetSetting("ShowPMWLanguageTrayMenu", bEnabled);
        }

        public static bool GetShowPMWLanguageTrayMenu()
        {
            return GetSetting("ShowPMWLanguageTrayMenu");
        }

        public static void SetShowPMWHideAllTrayMenu(bool bEnabled)
        {
            SetSetting("ShowPMWHideAllTrayMenu", bEnabled);
        }

        public static bool GetShowPMWHideAllTrayMenu()
        {
            return GetSetting("ShowPMWHideAllTrayMenu");
        }

        public static void SetShowPMWUnhideTrayMenu(bool bEnabled)
        {
            SetSetting("ShowPMWUnhideTrayMenu", bEnabled);
        }

        public static bool GetShowPMWUnhideTrayMenu()
        {
            return GetSetting("ShowPMWUnhideTrayMenu");
        }

        public static void SetShowPMWUnhideAllTrayMenu(bool bEnabled)
        {
            SetSetting("ShowPMWUnhideAllTrayMenu", bEnabled);
        }

        public static bool GetShowPMWUnhideAllTrayMenu()
        {
            return GetSetting("ShowPMWUnhideAllTrayMenu");
        }

        public static void SetShowPMWKillTrayMenu(bool bEnabled)
        {
            SetSetting("ShowPMWKillTrayMenu", bEnabled);
        }

        public static bool GetShowPMWKillTrayMenu()
        {
            return GetSetting("ShowPMWKillTrayMenu");
        }

        public static void SetShowPMWKillAllTrayMenu(bool bEnabled)
        {
            SetSetting("ShowPMWKillAllTrayMenu", bEnabled);
        }

        public static bool GetShowPMWKillAllTrayMenu()
        {
            return GetSetting("ShowPMWKillAllTrayMenu");
        }

        public static void SetShowPMWHideTrayIconTrayMenu(bool bEnabled)
        {
            SetSetting("ShowPMWHideTrayIconTrayMenu", bEnabled);
        }

        public static bool GetShowPMWHideTrayIconTrayMenu()
        {
            return GetSetting("ShowPMWHideTrayIconTrayMenu");
        }

        public static void SetShowPMWIconInTray(bool bEnabled)
        {
            SetSetting("ShowPMWIconInTray", bEnabled);
        }

        public static bool GetShowPMWIconInTray()
        {
            return GetSetting("ShowPMWIconInTray");
        }

        public static void SetShowPMWShortcutsInSystemMenu(bool bEnabled)
        {
            SetSetting("ShowPMWShortcutsInSystemMenu", bEnabled);
        }

        public static bool GetShowPMWShortcutsInSystemMenu()
        {
            return GetSetting("ShowPMWShortcutsInSystemMenu");
        }

        public static void SetShowPMWShortcutsInTrayMenu(bool bEnabled)
        {
            SetSetting("ShowPMWShortcutsInTrayMenu", bEnabled);
        }

        public static bool GetShowPMWShortcutsInTrayMenu()
        {
            return GetSetting("ShowPMWShortcutsInTrayMenu");
        }

        public static void SetPMWAllowShortcuts(bool bEnabled)
        {
            SetSetting("PMWAllowShortcuts", bEnabled);
        }

        public static bool GetPMWAllowShortcuts()
        {
            return GetSetting("PMWAllowShortcuts");
        }

        /// <summary>
        /// Every setter funnels through here, so the storage format is decided in this one place
        /// and GetSetting must be able to read it back.
        /// </summary>
        private static void SetSetting(string iName, bool bEnabled)
        {
            // CreateSubKey opens the key for writing and creates it first if it does not exist, so
            // the first write on a clean profile succeeds; the using block closes the handle after
            // the single write.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_KeyName))
            {
                // A bool is not a registry type, so true becomes DWORD 1 and false becomes DWORD
                // 0, which GetSetting turns back into a bool.
                key.SetValue(iName, bEnabled ? 1 : 0, RegistryValueKind.DWord);
            }
        }

        /// <summary>
        /// Reads the raw registry value each call, so a value changed by another dialog or process
        /// is picked up without any refresh step.
        /// </summary>
        private static bool GetSetting(string iName)
        {
            // OpenSubKey opens read-only and returns null rather than throwing when the key has
            // never been created, which the next line handles.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(m_KeyName))
            {
                // A missing key and a missing value both end up as null here, so the two cases are
                // treated alike.
                object value = (key == null) ? null : key.GetValue(iName);
                // Null reads as true, which is the default for settings never stored. Otherwise
                // DWORD 0 gives false and 1 gives true; a string value such as "0" is parsed by
                // Convert and also gives false.
                return (value == null) || (Convert.ToInt32(value) != 0);
            }
        }
    }
}
