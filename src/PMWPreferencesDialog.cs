/*
 * Holds the single preferences window. It shows the stored menu and shortcut options as check
 * boxes on four tabs and writes each change straight to PMWSettings. Callers get the window
 * through GetSingletonDialog, which builds it on first use and returns that same instance until it
 * is disposed; Dispose then clears the static so the next call builds a fresh one. When the form
 * is shown, PopulateValueFromModel copies every stored value into its box. Because setting Checked
 * in code raises CheckedChanged, each box that changes during that pass is written back through
 * its handler, and the allow-shortcuts box also drives the two show-shortcuts boxes.
 */
namespace CyveRix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for PMWPreferences.
    /// </summary>
    public partial class PMWPreferencesDialog : Form
    {
        private bool m_IsInitializing;
        /// <summary>
        /// Shared by GetSingletonDialog and Dispose: it refers to the live dialog while one exists
        /// and is reset to null when that dialog is disposed with disposing true.
        /// </summary>
        public static PMWPreferencesDialog m_SingletonInstance = null;
        private TabControl tabControl;
        private TabPage tabSysMenu;
        private TabPage tabTrayMenu;
        private TabPage tabMisc;
        private CheckBox TransparencyCheckBox;
        private CheckBox MinimizeToTrayCheckBox;
        private CheckBox HideOthersCheckBox;
        private CheckBox HideMeCheckBox;
        private CheckBox AlwaysOnTopCheckBox;
        private CheckBox PriorityMenuCheckBox;
        private CheckBox KillMenuCheckBox;
        private CheckBox KillAllTrayMenuCheckBox;
        private CheckBox KillTrayMenuCheckBox;
        private CheckBox HideAllTrayMenuCheckBox;
        private CheckBox UnhideAllTrayMenuCheckBox;
        private CheckBox UnHideTrayMenuCheckBox;
        private CheckBox LangaugeTrayMenuCheckBox;
        private CheckBox PreferencesTrayMenuCheckBox;
        private CheckBox HideTrayIconTrayMenuCheckBox;
        private CheckBox ShowIconInTrayCheckBox;
        private TabPage tabShortcuts;
        private Label labelKillAllShortcut;
        private Label labelUnhideAllShortcut;
        private Label labelHideAllShortcut;
        private Label labelMITShortcut;
        private Label labelTrasnparencyShortcut;
        private Label labelAOTShortcut;
        private Label labelHideOthersShortcut;
        private Label labelHideMeShortcut;
        private Label labelPriorityShortcut;
        private Label labelKillShortcut;
        private Label labelQuit;
        private Label labelSavePriority;
        private CheckBox CombineAllPMWSystemMenu;
        private CheckBox checkBoxShowShortcutsInTrayMenu;
        private CheckBox checkBoxShowShortcutsInSystemMenu;
        private CheckBox checkBoxAllowShortcuts;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Creates the dialog on the first call and returns that same instance on later calls until
        /// Dispose has cleared m_SingletonInstance; the next call after that builds a new form with
        /// new controls.
        /// </summary>
        public static PMWPreferencesDialog GetSingletonDialog()
        {
            if (m_SingletonInstance == null)
            {
                m_SingletonInstance = new PMWPreferencesDialog();
            }           
            return m_SingletonInstance;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if(components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // This sits in the finally block so the static is cleared even if disposing
                    // components throws, and a later GetSingletonDialog creates a new dialog
                    // instead of returning a disposed one.
                    m_SingletonInstance = null;
                    base.Dispose(disposing);
                }
            }
            else
            {
                // With disposing false the static is left as it is; only the disposing path resets
                // it.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Private, so instances come only from GetSingletonDialog.
        /// </summary>
        private PMWPreferencesDialog()
        {
            // Despite its name, this flag turns true only when construction succeeded and stays
            // false if InitializeComponent throws.
            bool dispose = false;
            try
            {
                //
                // Required for Windows Form Designer support
                //
                this.InitializeComponent();
                this.m_IsInitializing = false;

                dispose = true;
            }
            finally
            {
                // If construction fails, the partly built form and the controls already created
                // are disposed before the exception leaves the constructor.
                if (!dispose)
                {
                    base.Dispose(true);
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMWPreferencesDialog));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabSysMenu = new System.Windows.Forms.TabPage();
            this.TransparencyCheckBox = new System.Windows.Forms.CheckBox();
            this.MinimizeToTrayCheckBox = new System.Windows.Forms.CheckBox();
            this.HideOthersCheckBox = new System.Windows.Forms.CheckBox();
            this.HideMeCheckBox = new System.Windows.Forms.CheckBox();
            this.AlwaysOnTopCheckBox = new System.Windows.Forms.CheckBox();
            this.PriorityMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.KillMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.tabTrayMenu = new System.Windows.Forms.TabPage();
            this.UnhideAllTrayMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.UnHideTrayMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.HideTrayIconTrayMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.KillAllTrayMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.KillTrayMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.HideAllTrayMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.LangaugeTrayMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.PreferencesTrayMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.tabShortcuts = new System.Windows.Forms.TabPage();
            this.labelSavePriority = new System.Windows.Forms.Label();
            this.labelQuit = new System.Windows.Forms.Label();
            this.labelKillAllShortcut = new System.Windows.Forms.Label();
            this.labelUnhideAllShortcut = new System.Windows.Forms.Label();
            this.labelHideAllShortcut = new System.Windows.Forms.Label();
            this.labelMITShortcut = new System.Windows.Forms.Label();
            this.labelTrasnparencyShortcut = new System.Windows.Forms.Label();
            this.labelAOTShortcut = new System.Windows.Forms.Label();
            this.labelHideOthersShortcut = new System.Windows.Forms.Label();
            this.labelHideMeShortcut = new System.Windows.Forms.Label();
            this.labelPriorityShortcut = new System.Windows.Forms.Label();
            this.labelKillShortcut = new System.Windows.Forms.Label();
            this.tabMisc = new System.Windows.Forms.TabPage();
            this.checkBoxShowShortcutsInTrayMenu = new System.Windows.Forms.CheckBox();
            this.checkBoxShowShortcutsInSystemMenu = new System.Windows.Forms.CheckBox();
            this.CombineAllPMWSystemMenu = new System.Windows.Forms.CheckBox();
            this.ShowIconInTrayCheckBox = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowShortcuts = new System.Windows.Forms.CheckBox();
            this.tabControl.SuspendLayout();
            this.tabSysMenu.SuspendLayout();
            this.tabTrayMenu.SuspendLayout();
            this.tabShortcuts.SuspendLayout();
            this.tabMisc.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabSysMenu);
            this.tabControl.Controls.Add(this.tabTrayMenu);
            this.tabControl.Controls.Add(this.tabShortcuts);
            this.tabControl.Controls.Add(this.tabMisc);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(429, 302);
            this.tabControl.TabIndex = 0;
            // 
            // tabSysMenu
            // 
            this.tabSysMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabSysMenu.BackgroundImage")));
            this.tabSysMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tabSysMenu.Controls.Add(this.TransparencyCheckBox);
            this.tabSysMenu.Controls.Add(this.MinimizeToTrayCheckBox);
            this.tabSysMenu.Controls.Add(this.HideOthersCheckBox);
            this.tabSysMenu.Controls.Add(this.HideMeCheckBox);
            this.tabSysMenu.Controls.Add(this.AlwaysOnTopCheckBox);
            this.tabSysMenu.Controls.Add(this.PriorityMenuCheckBox);
            this.tabSysMenu.Controls.Add(this.KillMenuCheckBox);
            this.tabSysMenu.Location = new System.Drawing.Point(4, 22);
            this.tabSysMenu.Name = "tabSysMenu";
            this.tabSysMenu.Padding = new System.Windows.Forms.Padding(3);
            this.tabSysMenu.Size = new System.Drawing.Size(421, 276);
            this.tabSysMenu.TabIndex = 0;
            this.tabSysMenu.Text = "System Menu";
            this.tabSysMenu.ToolTipText = "Set which menu should appear in system menu of each application.";
            this.tabSysMenu.UseVisualStyleBackColor = true;
            // 
            // TransparencyCheckBox
            // 
            this.TransparencyCheckBox.AutoSize = true;
            this.TransparencyCheckBox.Location = new System.Drawing.Point(19, 216);
            this.TransparencyCheckBox.Name = "TransparencyCheckBox";
            this.TransparencyCheckBox.Size = new System.Drawing.Size(125, 17);
            this.TransparencyCheckBox.TabIndex = 6;
            this.TransparencyCheckBox.Text = "Show \'Transparency\'";
            this.TransparencyCheckBox.UseVisualStyleBackColor = true;
            this.TransparencyCheckBox.CheckedChanged += new System.EventHandler(this.TransparencyCheckBox_CheckedChanged);
            // 
            // MinimizeToTrayCheckBox
            // 
            this.MinimizeToTrayCheckBox.AutoSize = true;
            this.MinimizeToTrayCheckBox.Location = new System.Drawing.Point(19, 183);
            this.MinimizeToTrayCheckBox.Name = "MinimizeToTrayCheckBox";
            this.MinimizeToTrayCheckBox.Size = new System.Drawing.Size(169, 17);
            this.MinimizeToTrayCheckBox.TabIndex = 5;
            this.MinimizeToTrayCheckBox.Text = "Show \'Minimize To Tray\' menu";
            this.MinimizeToTrayCheckBox.UseVisualStyleBackColor = true;
            this.MinimizeToTrayCheckBox.CheckedChanged += new System.EventHandler(this.MinimizeToTrayCheckBox_CheckedChanged);
            // 
            // HideOthersCheckBox
            // 
            this.HideOthersCheckBox.AutoSize = true;
            this.HideOthersCheckBox.Location = new System.Drawing.Point(19, 150);
            this.HideOthersCheckBox.Name = "HideOthersCheckBox";
            this.HideOthersCheckBox.Size = new System.Drawing.Size(146, 17);
            this.HideOthersCheckBox.TabIndex = 4;
            this.HideOthersCheckBox.Text = "Show \'Hide Others\' Menu";
            this.HideOthersCheckBox.UseVisualStyleBackColor = true;
            this.HideOthersCheckBox.CheckedChanged += new System.EventHandler(this.HideOthersCheckBox_CheckedChanged);
            // 
            // HideMeCheckBox
            // 
            this.HideMeCheckBox.AutoSize = true;
            this.HideMeCheckBox.Location = new System.Drawing.Point(19, 117);
            this.HideMeCheckBox.Name = "HideMeCheckBox";
            this.HideMeCheckBox.Size = new System.Drawing.Size(130, 17);
            this.HideMeCheckBox.TabIndex = 3;
            this.HideMeCheckBox.Text = "Show \'Hide Me\' Menu";
            this.HideMeCheckBox.UseVisualStyleBackColor = true;
            this.HideMeCheckBox.CheckedChanged += new System.EventHandler(this.HideMeCheckBox_CheckedChanged);
            // 
            // AlwaysOnTopCheckBox
            // 
            this.AlwaysOnTopCheckBox.AutoSize = true;
            this.AlwaysOnTopCheckBox.Location = new System.Drawing.Point(19, 84);
            this.AlwaysOnTopCheckBox.Name = "AlwaysOnTopCheckBox";
            this.AlwaysOnTopCheckBox.Size = new System.Drawing.Size(130, 17);
            this.AlwaysOnTopCheckBox.TabIndex = 2;
            this.AlwaysOnTopCheckBox.Text = "Show \'Always on Top\'";
            this.AlwaysOnTopCheckBox.UseVisualStyleBackColor = true;
            this.AlwaysOnTopCheckBox.CheckedChanged += new System.EventHandler(this.AlwaysOnTopCheckBox_CheckedChanged);
            // 
            // PriorityMenuCheckBox
            // 
            this.PriorityMenuCheckBox.AutoSize = true;
            this.PriorityMenuCheckBox.Location = new System.Drawing.Point(19, 51);
            this.PriorityMenuCheckBox.Name = "PriorityMenuCheckBox";
            this.PriorityMenuCheckBox.Size = new System.Drawing.Size(121, 17);
            this.PriorityMenuCheckBox.TabIndex = 1;
            this.PriorityMenuCheckBox.Text = "Show \'Priority\' Menu";
            this.PriorityMenuCheckBox.UseVisualStyleBackColor = true;
            this.PriorityMenuCheckBox.CheckedChanged += new System.EventHandler(this.PriorityMenuCheckBox_CheckedChanged);
            // 
            // KillMenuCheckBox
            // 
            this.KillMenuCheckBox.AutoSize = true;
            this.KillMenuCheckBox.Location = new System.Drawing.Point(19, 18);
            this.KillMenuCheckBox.Name = "KillMenuCheckBox";
            this.KillMenuCheckBox.Size = new System.Drawing.Size(102, 17);
            this.KillMenuCheckBox.TabIndex = 0;
            this.KillMenuCheckBox.Text = "Show \'Kill\' menu";
            this.KillMenuCheckBox.UseVisualStyleBackColor = true;
            this.KillMenuCheckBox.CheckedChanged += new System.EventHandler(this.KillMenuCheckBox_CheckedChanged);
            // 
            // tabTrayMenu
            // 
            this.tabTrayMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabTrayMenu.BackgroundImage")));
            this.tabTrayMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tabTrayMenu.Controls.Add(this.UnhideAllTrayMenuCheckBox);
            this.tabTrayMenu.Controls.Add(this.UnHideTrayMenuCheckBox);
            this.tabTrayMenu.Controls.Add(this.HideTrayIconTrayMenuCheckBox);
            this.tabTrayMenu.Controls.Add(this.KillAllTrayMenuCheckBox);
            this.tabTrayMenu.Controls.Add(this.KillTrayMenuCheckBox);
            this.tabTrayMenu.Controls.Add(this.HideAllTrayMenuCheckBox);
            this.tabTrayMenu.Controls.Add(this.LangaugeTrayMenuCheckBox);
            this.tabTrayMenu.Controls.Add(this.PreferencesTrayMenuCheckBox);
            this.tabTrayMenu.Location = new System.Drawing.Point(4, 22);
            this.tabTrayMenu.Name = "tabTrayMenu";
            this.tabTrayMenu.Padding = new System.Windows.Forms.Padding(3);
            this.tabTrayMenu.Size = new System.Drawing.Size(421, 276);
            this.tabTrayMenu.TabIndex = 1;
            this.tabTrayMenu.Text = "Tray Menu";
            this.tabTrayMenu.UseVisualStyleBackColor = true;
            // 
            // UnhideAllTrayMenuCheckBox
            // 
            this.UnhideAllTrayMenuCheckBox.AutoSize = true;
            this.UnhideAllTrayMenuCheckBox.Location = new System.Drawing.Point(19, 149);
            this.UnhideAllTrayMenuCheckBox.Name = "UnhideAllTrayMenuCheckBox";
            this.UnhideAllTrayMenuCheckBox.Size = new System.Drawing.Size(110, 17);
            this.UnhideAllTrayMenuCheckBox.TabIndex = 11;
            this.UnhideAllTrayMenuCheckBox.Text = "Show \'UnHide All\'";
            this.UnhideAllTrayMenuCheckBox.UseVisualStyleBackColor = true;
            this.UnhideAllTrayMenuCheckBox.CheckedChanged += new System.EventHandler(this.UnhideAllTrayMenuCheckBox_CheckedChanged);
            // 
            // UnHideTrayMenuCheckBox
            // 
            this.UnHideTrayMenuCheckBox.AutoSize = true;
            this.UnHideTrayMenuCheckBox.Location = new System.Drawing.Point(19, 116);
            this.UnHideTrayMenuCheckBox.Name = "UnHideTrayMenuCheckBox";
            this.UnHideTrayMenuCheckBox.Size = new System.Drawing.Size(96, 17);
            this.UnHideTrayMenuCheckBox.TabIndex = 10;
            this.UnHideTrayMenuCheckBox.Text = "Show \'UnHide\'";
            this.UnHideTrayMenuCheckBox.UseVisualStyleBackColor = true;
            this.UnHideTrayMenuCheckBox.CheckedChanged += new System.EventHandler(this.UnHideTrayMenuCheckBox_CheckedChanged);
            // 
            // HideTrayIconTrayMenuCheckBox
            // 
            this.HideTrayIconTrayMenuCheckBox.AutoSize = true;
            this.HideTrayIconTrayMenuCheckBox.Location = new System.Drawing.Point(19, 248);
            this.HideTrayIconTrayMenuCheckBox.Name = "HideTrayIconTrayMenuCheckBox";
            this.HideTrayIconTrayMenuCheckBox.Size = new System.Drawing.Size(130, 17);
            this.HideTrayIconTrayMenuCheckBox.TabIndex = 14;
            this.HideTrayIconTrayMenuCheckBox.Text = "Show \'Hide Tray Icon\'";
            this.HideTrayIconTrayMenuCheckBox.UseVisualStyleBackColor = true;
            this.HideTrayIconTrayMenuCheckBox.CheckedChanged += new System.EventHandler(this.HideTrayIconCheckBox_CheckedChanged);
            // 
            // KillAllTrayMenuCheckBox
            // 
            this.KillAllTrayMenuCheckBox.AutoSize = true;
            this.KillAllTrayMenuCheckBox.Location = new System.Drawing.Point(19, 215);
            this.KillAllTrayMenuCheckBox.Name = "KillAllTrayMenuCheckBox";
            this.KillAllTrayMenuCheckBox.Size = new System.Drawing.Size(87, 17);
            this.KillAllTrayMenuCheckBox.TabIndex = 13;
            this.KillAllTrayMenuCheckBox.Text = "Show \'Kill All\'";
            this.KillAllTrayMenuCheckBox.UseVisualStyleBackColor = true;
            this.KillAllTrayMenuCheckBox.CheckedChanged += new System.EventHandler(this.KillAllCheckBox_CheckedChanged);
            // 
            // KillTrayMenuCheckBox
            // 
            this.KillTrayMenuCheckBox.AutoSize = true;
            this.KillTrayMenuCheckBox.Location = new System.Drawing.Point(19, 182);
            this.KillTrayMenuCheckBox.Name = "KillTrayMenuCheckBox";
            this.KillTrayMenuCheckBox.Size = new System.Drawing.Size(73, 17);
            this.KillTrayMenuCheckBox.TabIndex = 12;
            this.KillTrayMenuCheckBox.Text = "Show \'Kill\'";
            this.KillTrayMenuCheckBox.UseVisualStyleBackColor = true;
            this.KillTrayMenuCheckBox.CheckedChanged += new System.EventHandler(this.KillTrayMenuCheckBox_CheckedChanged);
            // 
            // HideAllTrayMenuCheckBox
            // 
            this.HideAllTrayMenuCheckBox.AutoSize = true;
            this.HideAllTrayMenuCheckBox.Location = new System.Drawing.Point(19, 83);
            this.HideAllTrayMenuCheckBox.Name = "HideAllTrayMenuCheckBox";
            this.HideAllTrayMenuCheckBox.Size = new System.Drawing.Size(96, 17);
            this.HideAllTrayMenuCheckBox.TabIndex = 9;
            this.HideAllTrayMenuCheckBox.Text = "Show \'Hide All\'";
            this.HideAllTrayMenuCheckBox.UseVisualStyleBackColor = true;
            this.HideAllTrayMenuCheckBox.CheckedChanged += new System.EventHandler(this.HideAllTrayMenuCheckBox_CheckedChanged);
            // 
            // LangaugeTrayMenuCheckBox
            // 
            this.LangaugeTrayMenuCheckBox.AutoSize = true;
            this.LangaugeTrayMenuCheckBox.Location = new System.Drawing.Point(19, 51);
            this.LangaugeTrayMenuCheckBox.Name = "LangaugeTrayMenuCheckBox";
            this.LangaugeTrayMenuCheckBox.Size = new System.Drawing.Size(108, 17);
            this.LangaugeTrayMenuCheckBox.TabIndex = 8;
            this.LangaugeTrayMenuCheckBox.Text = "Show \'Langauge\'";
            this.LangaugeTrayMenuCheckBox.UseVisualStyleBackColor = true;
            this.LangaugeTrayMenuCheckBox.CheckedChanged += new System.EventHandler(this.LangaugeTrayMenuCheckBox_CheckedChanged);
            // 
            // PreferencesTrayMenuCheckBox
            // 
            this.PreferencesTrayMenuCheckBox.AutoSize = true;
            this.PreferencesTrayMenuCheckBox.Location = new System.Drawing.Point(19, 18);
            this.PreferencesTrayMenuCheckBox.Name = "PreferencesTrayMenuCheckBox";
            this.PreferencesTrayMenuCheckBox.Size = new System.Drawing.Size(117, 17);
            this.PreferencesTrayMenuCheckBox.TabIndex = 7;
            this.PreferencesTrayMenuCheckBox.Text = "Show \'Preferences\'";
            this.PreferencesTrayMenuCheckBox.UseVisualStyleBackColor = true;
            this.PreferencesTrayMenuCheckBox.CheckedChanged += new System.EventHandler(this.PreferencesTrayMenuCheckBox_CheckedChanged);
            // 
            // tabShortcuts
            // 
            this.tabShortcuts.Controls.Add(this.labelSavePriority);
            this.tabShortcuts.Controls.Add(this.labelQuit);
            this.tabShortcuts.Controls.Add(this.labelKillAllShortcut);
            this.tabShortcuts.Controls.Add(this.labelUnhideAllShortcut);
            this.tabShortcuts.Controls.Add(this.labelHideAllShortcut);
            this.tabShortcuts.Controls.Add(this.labelMITShortcut);
            this.tabShortcuts.Controls.Add(this.labelTrasnparencyShortcut);
            this.tabShortcuts.Controls.Add(this.labelAOTShortcut);
            this.tabShortcuts.Controls.Add(this.labelHideOthersShortcut);
            this.tabShortcuts.Controls.Add(this.labelHideMeShortcut);
            this.tabShortcuts.Controls.Add(this.labelPriorityShortcut);
            this.tabShortcuts.Controls.Add(this.labelKillShortcut);
            this.tabShortcuts.Location = new System.Drawing.Point(4, 22);
            this.tabShortcuts.Name = "tabShortcuts";
            this.tabShortcuts.Size = new System.Drawing.Size(421, 276);
            this.tabShortcuts.TabIndex = 3;
            this.tabShortcuts.Text = "Shortcuts";
            this.tabShortcuts.UseVisualStyleBackColor = true;
            this.tabShortcuts.Click += new System.EventHandler(this.tabShortcuts_Click);
            // 
            // labelSavePriority
            // 
            this.labelSavePriority.AutoSize = true;
            this.labelSavePriority.Location = new System.Drawing.Point(19, 76);
            this.labelSavePriority.Name = "labelSavePriority";
            this.labelSavePriority.Size = new System.Drawing.Size(20, 13);
            this.labelSavePriority.TabIndex = 22;
            this.labelSavePriority.Text = "Kill";
            this.labelSavePriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelQuit
            // 
            this.labelQuit.AutoSize = true;
            this.labelQuit.Location = new System.Drawing.Point(226, 104);
            this.labelQuit.Name = "labelQuit";
            this.labelQuit.Size = new System.Drawing.Size(20, 13);
            this.labelQuit.TabIndex = 21;
            this.labelQuit.Text = "Kill";
            this.labelQuit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelKillAllShortcut
            // 
            this.labelKillAllShortcut.AutoSize = true;
            this.labelKillAllShortcut.Location = new System.Drawing.Point(225, 75);
            this.labelKillAllShortcut.Name = "labelKillAllShortcut";
            this.labelKillAllShortcut.Size = new System.Drawing.Size(20, 13);
            this.labelKillAllShortcut.TabIndex = 19;
            this.labelKillAllShortcut.Text = "Kill";
            this.labelKillAllShortcut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUnhideAllShortcut
            // 
            this.labelUnhideAllShortcut.AutoSize = true;
            this.labelUnhideAllShortcut.Location = new System.Drawing.Point(225, 46);
            this.labelUnhideAllShortcut.Name = "labelUnhideAllShortcut";
            this.labelUnhideAllShortcut.Size = new System.Drawing.Size(20, 13);
            this.labelUnhideAllShortcut.TabIndex = 17;
            this.labelUnhideAllShortcut.Text = "Kill";
            this.labelUnhideAllShortcut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHideAllShortcut
            // 
            this.labelHideAllShortcut.AutoSize = true;
            this.labelHideAllShortcut.Location = new System.Drawing.Point(225, 17);
            this.labelHideAllShortcut.Name = "labelHideAllShortcut";
            this.labelHideAllShortcut.Size = new System.Drawing.Size(20, 13);
            this.labelHideAllShortcut.TabIndex = 15;
            this.labelHideAllShortcut.Text = "Kill";
            this.labelHideAllShortcut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMITShortcut
            // 
            this.labelMITShortcut.AutoSize = true;
            this.labelMITShortcut.Location = new System.Drawing.Point(19, 221);
            this.labelMITShortcut.Name = "labelMITShortcut";
            this.labelMITShortcut.Size = new System.Drawing.Size(20, 13);
            this.labelMITShortcut.TabIndex = 13;
            this.labelMITShortcut.Text = "Kill";
            this.labelMITShortcut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTrasnparencyShortcut
            // 
            this.labelTrasnparencyShortcut.AutoSize = true;
            this.labelTrasnparencyShortcut.Location = new System.Drawing.Point(19, 192);
            this.labelTrasnparencyShortcut.Name = "labelTrasnparencyShortcut";
            this.labelTrasnparencyShortcut.Size = new System.Drawing.Size(20, 13);
            this.labelTrasnparencyShortcut.TabIndex = 11;
            this.labelTrasnparencyShortcut.Text = "Kill";
            this.labelTrasnparencyShortcut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAOTShortcut
            // 
            this.labelAOTShortcut.AutoSize = true;
            this.labelAOTShortcut.Location = new System.Drawing.Point(19, 163);
            this.labelAOTShortcut.Name = "labelAOTShortcut";
            this.labelAOTShortcut.Size = new System.Drawing.Size(20, 13);
            this.labelAOTShortcut.TabIndex = 9;
            this.labelAOTShortcut.Text = "Kill";
            this.labelAOTShortcut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHideOthersShortcut
            // 
            this.labelHideOthersShortcut.AutoSize = true;
            this.labelHideOthersShortcut.Location = new System.Drawing.Point(19, 134);
            this.labelHideOthersShortcut.Name = "labelHideOthersShortcut";
            this.labelHideOthersShortcut.Size = new System.Drawing.Size(20, 13);
            this.labelHideOthersShortcut.TabIndex = 7;
            this.labelHideOthersShortcut.Text = "Kill";
            this.labelHideOthersShortcut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHideMeShortcut
            // 
            this.labelHideMeShortcut.AutoSize = true;
            this.labelHideMeShortcut.Location = new System.Drawing.Point(19, 105);
            this.labelHideMeShortcut.Name = "labelHideMeShortcut";
            this.labelHideMeShortcut.Size = new System.Drawing.Size(20, 13);
            this.labelHideMeShortcut.TabIndex = 5;
            this.labelHideMeShortcut.Text = "Kill";
            this.labelHideMeShortcut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPriorityShortcut
            // 
            this.labelPriorityShortcut.AutoSize = true;
            this.labelPriorityShortcut.Location = new System.Drawing.Point(19, 47);
            this.labelPriorityShortcut.Name = "labelPriorityShortcut";
            this.labelPriorityShortcut.Size = new System.Drawing.Size(20, 13);
            this.labelPriorityShortcut.TabIndex = 3;
            this.labelPriorityShortcut.Text = "Kill";
            this.labelPriorityShortcut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelKillShortcut
            // 
            this.labelKillShortcut.AutoSize = true;
            this.labelKillShortcut.Location = new System.Drawing.Point(19, 18);
            this.labelKillShortcut.Name = "labelKillShortcut";
            this.labelKillShortcut.Size = new System.Drawing.Size(20, 13);
            this.labelKillShortcut.TabIndex = 1;
            this.labelKillShortcut.Text = "Kill";
            this.labelKillShortcut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabMisc
            // 
            this.tabMisc.Controls.Add(this.checkBoxAllowShortcuts);
            this.tabMisc.Controls.Add(this.checkBoxShowShortcutsInTrayMenu);
            this.tabMisc.Controls.Add(this.checkBoxShowShortcutsInSystemMenu);
            this.tabMisc.Controls.Add(this.CombineAllPMWSystemMenu);
            this.tabMisc.Controls.Add(this.ShowIconInTrayCheckBox);
            this.tabMisc.Location = new System.Drawing.Point(4, 22);
            this.tabMisc.Name = "tabMisc";
            this.tabMisc.Padding = new System.Windows.Forms.Padding(3);
            this.tabMisc.Size = new System.Drawing.Size(421, 276);
            this.tabMisc.TabIndex = 2;
            this.tabMisc.Text = "Misc.";
            this.tabMisc.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowShortcutsInTrayMenu
            // 
            this.checkBoxShowShortcutsInTrayMenu.AutoSize = true;
            this.checkBoxShowShortcutsInTrayMenu.Location = new System.Drawing.Point(36, 132);
            this.checkBoxShowShortcutsInTrayMenu.Name = "checkBoxShowShortcutsInTrayMenu";
            this.checkBoxShowShortcutsInTrayMenu.Size = new System.Drawing.Size(159, 17);
            this.checkBoxShowShortcutsInTrayMenu.TabIndex = 18;
            this.checkBoxShowShortcutsInTrayMenu.Text = "Show shortcuts in tray menu";
            this.checkBoxShowShortcutsInTrayMenu.UseVisualStyleBackColor = true;
            this.checkBoxShowShortcutsInTrayMenu.CheckedChanged += new System.EventHandler(this.checkBoxShowShortcutsInTrayMenu_CheckedChanged);
            // 
            // checkBoxShowShortcutsInSystemMenu
            // 
            this.checkBoxShowShortcutsInSystemMenu.AutoSize = true;
            this.checkBoxShowShortcutsInSystemMenu.Location = new System.Drawing.Point(36, 104);
            this.checkBoxShowShortcutsInSystemMenu.Name = "checkBoxShowShortcutsInSystemMenu";
            this.checkBoxShowShortcutsInSystemMenu.Size = new System.Drawing.Size(174, 17);
            this.checkBoxShowShortcutsInSystemMenu.TabIndex = 17;
            this.checkBoxShowShortcutsInSystemMenu.Text = "Show shortcuts in system menu";
            this.checkBoxShowShortcutsInSystemMenu.UseVisualStyleBackColor = true;
            this.checkBoxShowShortcutsInSystemMenu.CheckedChanged += new System.EventHandler(this.checkBoxShowShortcutsInSystemMenu_CheckedChanged);
            // 
            // CombineAllPMWSystemMenu
            // 
            this.CombineAllPMWSystemMenu.AutoSize = true;
            this.CombineAllPMWSystemMenu.Location = new System.Drawing.Point(19, 51);
            this.CombineAllPMWSystemMenu.Name = "CombineAllPMWSystemMenu";
            this.CombineAllPMWSystemMenu.Size = new System.Drawing.Size(141, 17);
            this.CombineAllPMWSystemMenu.TabIndex = 16;
            this.CombineAllPMWSystemMenu.Text = "Combine All PMW Menu";
            this.CombineAllPMWSystemMenu.UseVisualStyleBackColor = true;
            this.CombineAllPMWSystemMenu.CheckedChanged += new System.EventHandler(this.CombineAllPMWSystemMenu_CheckedChanged);
            // 
            // ShowIconInTrayCheckBox
            // 
            this.ShowIconInTrayCheckBox.AutoSize = true;
            this.ShowIconInTrayCheckBox.Location = new System.Drawing.Point(19, 18);
            this.ShowIconInTrayCheckBox.Name = "ShowIconInTrayCheckBox";
            this.ShowIconInTrayCheckBox.Size = new System.Drawing.Size(112, 17);
            this.ShowIconInTrayCheckBox.TabIndex = 15;
            this.ShowIconInTrayCheckBox.Text = "Show Icon in Tray";
            this.ShowIconInTrayCheckBox.UseVisualStyleBackColor = true;
            this.ShowIconInTrayCheckBox.CheckedChanged += new System.EventHandler(this.ShowIconInTray_CheckedChanged);
            // 
            // checkBoxAllowShortcuts
            // 
            this.checkBoxAllowShortcuts.AutoSize = true;
            this.checkBoxAllowShortcuts.Location = new System.Drawing.Point(18, 80);
            this.checkBoxAllowShortcuts.Name = "checkBoxAllowShortcuts";
            this.checkBoxAllowShortcuts.Size = new System.Drawing.Size(99, 17);
            this.checkBoxAllowShortcuts.TabIndex = 19;
            this.checkBoxAllowShortcuts.Text = "Allow Shortcuts";
            this.checkBoxAllowShortcuts.UseVisualStyleBackColor = true;
            this.checkBoxAllowShortcuts.CheckedChanged += new System.EventHandler(this.checkBoxAllowShortcuts_CheckedChanged);
            // 
            // PMWPreferencesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(449, 326);
            this.Controls.Add(this.tabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PMWPreferencesDialog";
            this.Opacity = 0.85D;
            this.Text = "PMW Preferences";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.OnShow);
            this.tabControl.ResumeLayout(false);
            this.tabSysMenu.ResumeLayout(false);
            this.tabSysMenu.PerformLayout();
            this.tabTrayMenu.ResumeLayout(false);
            this.tabTrayMenu.PerformLayout();
            this.tabShortcuts.ResumeLayout(false);
            this.tabShortcuts.PerformLayout();
            this.tabMisc.ResumeLayout(false);
            this.tabMisc.PerformLayout();
            this.ResumeLayout(false);
		}
		#endregion
        
        /// <summary>
        /// Each CheckedChanged handler stores its box's state through PMWSettings at once; there is no
        /// Apply or Cancel step. The handlers also run when Checked is set from code, not only on
        /// user clicks.
        /// </summary>
        private void KillMenuCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.KillMenuCheckBox.Checked;
            PMWSettings.SetShowPMWKillSystemMenu(bEnabled);
        }

        private void PriorityMenuCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.PriorityMenuCheckBox.Checked;
            PMWSettings.SetShowPMWPrioritySystemMenu(bEnabled);
        }

        private void AlwaysOnTopCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.AlwaysOnTopCheckBox.Checked;
            PMWSettings.SetShowPMWAlwaysOnTopSystemMenu(bEnabled);
        }

        private void HideMeCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.HideMeCheckBox.Checked;
            PMWSettings.SetShowPMWHideMeSystemMenu(bEnabled);
        }

        private void HideOthersCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.HideOthersCheckBox.Checked;
            PMWSettings.SetShowPMWHideOthersSystemMenu(bEnabled);
        }

        private void MinimizeToTrayCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.MinimizeToTrayCheckBox.Checked;
            PMWSettings.SetShowPMWMinToTraySystemMenu(bEnabled);
        }

        private void TransparencyCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.TransparencyCheckBox.Checked;
            PMWSettings.SetShowPMWTransparencySystemMenu(bEnabled);
        }


        private void PreferencesTrayMenuCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.PreferencesTrayMenuCheckBox.Checked;
            PMWSettings.SetShowPMWPreferencesTrayMenu(bEnabled);
        }

        private void LangaugeTrayMenuCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.LangaugeTrayMenuCheckBox.Checked;
            PMWSettings.SetShowPMWLanguageTrayMenu(bEnabled);
        }

        private void HideAllTrayMenuCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.HideAllTrayMenuCheckBox.Checked;
            PMWSettings.SetShowPMWHideAllTrayMenu(bEnabled);
        }

        private void KillTrayMenuCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.KillTrayMenuCheckBox.Checked;
            PMWSettings.SetShowPMWKillTrayMenu(bEnabled);
        }

        /// <summary>
        /// Wired to KillAllTrayMenuCheckBox, the Kill All option on the tray menu tab.
        /// </summary>
        private void KillAllCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.KillAllTrayMenuCheckBox.Checked;
            PMWSettings.SetShowPMWKillAllTrayMenu(bEnabled);
        }

        /// <summary>
        /// Wired to HideTrayIconTrayMenuCheckBox; it writes SetShowPMWHideTrayIconTrayMenu, a
        /// separate setting from the one ShowIconInTray_CheckedChanged writes.
        /// </summary>
        private void HideTrayIconCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.HideTrayIconTrayMenuCheckBox.Checked;
            PMWSettings.SetShowPMWHideTrayIconTrayMenu(bEnabled);
        }

        private void UnHideTrayMenuCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.UnHideTrayMenuCheckBox.Checked;
            PMWSettings.SetShowPMWUnhideTrayMenu(bEnabled);
        }

        private void UnhideAllTrayMenuCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.UnhideAllTrayMenuCheckBox.Checked;
            PMWSettings.SetShowPMWUnhideAllTrayMenu(bEnabled);
        }

        private void CombineAllPMWSystemMenu_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.CombineAllPMWSystemMenu.Checked;
            // The box named CombineAllPMWSystemMenu writes the JustOnePMWSystemMenu setting, so
            // the two names belong to one option.
            PMWSettings.SetShowPMWJustOnePMWSystemMenu(bEnabled);
        }      

        private void ShowIconInTray_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.ShowIconInTrayCheckBox.Checked;
            PMWSettings.SetShowPMWIconInTray(bEnabled);
        }

        /// <summary>
        /// Runs on the form's Shown event, after InitializeComponent has built every box.
        /// InitializeComponent leaves every box unchecked, so each box starts this pass unchecked.
        /// </summary>
        private void OnShow(object sender, System.EventArgs e)
        {
            //  Retrieve configuration dat and fill proper UI controls.
            this.PopulateValueFromModel();
        }

        /// <summary>
        /// Sets every box from its stored setting. The two "show shortcuts" settings are read before
        /// checkBoxAllowShortcuts is set, because its handler changes and stores them; set after it,
        /// their stored values win. When shortcuts are not allowed both end unchecked and disabled,
        /// as that handler leaves them, also when no CheckedChanged fires.
        /// </summary>
        private void PopulateValueFromModel()
        {
            // A box whose stored value is false stays unchecked and raises nothing, while a box
            // whose stored value is true raises its handler, which writes the same true back to
            // PMWSettings.
            this.KillMenuCheckBox.Checked = PMWSettings.GetShowPMWKillSystemMenu();
            this.PriorityMenuCheckBox.Checked = PMWSettings.GetShowPMWPrioritySystemMenu();
            this.AlwaysOnTopCheckBox.Checked = PMWSettings.GetShowPMWAlwaysOnTopSystemMenu();
            this.HideMeCheckBox.Checked = PMWSettings.GetShowPMWHideMeSystemMenu();
            this.HideOthersCheckBox.Checked = PMWSettings.GetShowPMWHideOthersSystemMenu();
            this.MinimizeToTrayCheckBox.Checked = PMWSettings.GetShowPMWMinToTraySystemMenu();
            this.TransparencyCheckBox.Checked = PMWSettings.GetShowPMWTransparencySystemMenu();

            this.PreferencesTrayMenuCheckBox.Checked = PMWSettings.GetShowPMWPreferencesTrayMenu();
            this.LangaugeTrayMenuCheckBox.Checked = PMWSettings.GetShowPMWLanguageTrayMenu();
            this.HideAllTrayMenuCheckBox.Checked = PMWSettings.GetShowPMWHideAllTrayMenu();
            this.UnHideTrayMenuCheckBox.Checked = PMWSettings.GetShowPMWUnhideTrayMenu();
            this.UnhideAllTrayMenuCheckBox.Checked = PMWSettings.GetShowPMWUnhideAllTrayMenu();
            this.KillTrayMenuCheckBox.Checked = PMWSettings.GetShowPMWKillTrayMenu();
            this.KillAllTrayMenuCheckBox.Checked = PMWSettings.GetShowPMWKillAllTrayMenu();
            this.HideTrayIconTrayMenuCheckBox.Checked = PMWSettings.GetShowPMWHideTrayIconTrayMenu();

            this.ShowIconInTrayCheckBox.Checked = PMWSettings.GetShowPMWIconInTray();
            this.CombineAllPMWSystemMenu.Checked = PMWSettings.GetShowPMWJustOnePMWSystemMenu();

            bool bAllowShortcuts = PMWSettings.GetPMWAllowShortcuts();
            // The && short-circuits: when shortcuts are not allowed, the stored show values are
            // not read and both boxes are given false.
            bool bShortcutsInSystemMenu = bAllowShortcuts && PMWSettings.GetShowPMWShortcutsInSystemMenu();
            bool bShortcutsInTrayMenu = bAllowShortcuts && PMWSettings.GetShowPMWShortcutsInTrayMenu();
            // Worked case: stored allow is true, show-in-tray is false and the box starts
            // unchecked. Checking the allow box runs its handler, which checks the tray box and so
            // stores tray as true. The tray assignment below then sets the box back to false, and
            // its handler stores false again.
            this.checkBoxAllowShortcuts.Checked = bAllowShortcuts;
            this.checkBoxShowShortcutsInSystemMenu.Checked = bShortcutsInSystemMenu;
            this.checkBoxShowShortcutsInTrayMenu.Checked = bShortcutsInTrayMenu;
            this.checkBoxShowShortcutsInSystemMenu.Enabled = bAllowShortcuts;
            this.checkBoxShowShortcutsInTrayMenu.Enabled = bAllowShortcuts;
        }

        private void tabShortcuts_Click(object sender, System.EventArgs e)
        {

        }

        private void checkBoxShowShortcutsInSystemMenu_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.checkBoxShowShortcutsInSystemMenu.Checked;
            PMWSettings.SetShowPMWShortcutsInSystemMenu(bEnabled);
        }

        /// <summary>
        /// This also runs when the allow handler checks the tray box on enabling shortcuts, so true
        /// is stored for the tray setting then.
        /// </summary>
        private void checkBoxShowShortcutsInTrayMenu_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.checkBoxShowShortcutsInTrayMenu.Checked;
            PMWSettings.SetShowPMWShortcutsInTrayMenu(bEnabled);
        }

        /// <summary>
        /// Turning shortcuts off first clears both "show shortcuts" boxes and only then disables
        /// them. Setting Checked in code raises their CheckedChanged handlers, so the false values
        /// are stored through PMWSettings as well. Disabling alone would leave the earlier stored
        /// values in place.
        /// </summary>
        private void checkBoxAllowShortcuts_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bEnabled = this.checkBoxAllowShortcuts.Checked;
            // The allow value is stored first, before the writes that the dependent boxes'
            // handlers make below.
            PMWSettings.SetPMWAllowShortcuts(bEnabled);
            if (bEnabled == false)
            {
                this.checkBoxShowShortcutsInSystemMenu.Checked = false;
                this.checkBoxShowShortcutsInTrayMenu.Checked = false;
                this.checkBoxShowShortcutsInSystemMenu.Enabled = false;
                this.checkBoxShowShortcutsInTrayMenu.Enabled = false;
            }
            else
            {
                // Re-enabling shortcuts checks only the tray box, which stores true through its
                // handler. The system-menu box keeps its state, which is unchecked after a
                // disable, so it must be ticked again by hand.
                this.checkBoxShowShortcutsInSystemMenu.Enabled = true;
                this.checkBoxShowShortcutsInTrayMenu.Enabled = true;
                this.checkBoxShowShortcutsInTrayMenu.Checked = true;
            }
        }     

    }
}
