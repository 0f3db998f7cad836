/*
 * Shows one shared About window. GetSingletonDialog builds it on the first request and returns the
 * same form until a disposing Dispose clears the static reference. InitializeComponent takes the
 * layout and texts from the form's resources. Each time the window appears, the Shown handler
 * fills in the product name and version and reads the translator link for the current UI culture.
 * Each link handler passes either a fixed address or that stored link to PMWFileLauncher.Launch.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace CyveRix
{
	/// <summary>
	/// Summary description for PMWAboutDialog.
	/// </summary>
	public partial class PMWAboutDialog : System.Windows.Forms.Form
	{		
		public static PMWAboutDialog m_SingletonInstance = null;
		/// <summary>
		/// Creates the form lazily. After the instance is disposed the static is null again, so the
		/// next call builds a new form rather than returning the disposed one.
		/// </summary>
		public static PMWAboutDialog GetSingletonDialog()
		{
			if( m_SingletonInstance == null)
			{
				m_SingletonInstance = new PMWAboutDialog();        	
			}
			return m_SingletonInstance;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// On the finalizer path only the base class releases its handle; the components
			// container and the static reference are left alone.
			if(disposing == false )
			{
				base.Dispose( disposing );
			}
			else
			{
				try
				{
					if( components != null )
					{    	
						components.Dispose();
					}
					m_SingletonInstance = null;                        	
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
		}     

		private System.Windows.Forms.Label SoftwareNameWithVersion;
		private System.Windows.Forms.LinkLabel linkProductBlog;
		private System.Windows.Forms.LinkLabel linkGaldelorBlog;
		private System.Windows.Forms.Label LangauageLabel;
		private System.Windows.Forms.LinkLabel linkTranslatorBlog;
		private System.Windows.Forms.Label LicenseLabel;
		private System.Windows.Forms.Label CopyrightNote;
		private System.Windows.Forms.LinkLabel linkProductHomePage;
		private System.Windows.Forms.ToolTip toolTipForProductBlog;
		private System.Windows.Forms.PictureBox pictureBox1;

		private string m_TranslatorBlogLink;

		private PMWAboutDialog()
		{			
			try
			{
				// The translator link is read from the resources on each show (PopulateValuesFromModel).
				m_TranslatorBlogLink = null;					 
				InitializeComponent();		
			}
			catch
			{
				// The static is not yet assigned when construction fails, so disposing the partly
				// built form and rethrowing leaves no half-made dialog behind.
				base.Dispose( true );
				throw;
			}
		}

		/// Required designer variable.
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMWAboutDialog));
			this.SoftwareNameWithVersion = new System.Windows.Forms.Label();
			this.linkProductBlog = new System.Windows.Forms.LinkLabel();
			this.linkGaldelorBlog = new System.Windows.Forms.LinkLabel();
			this.LangauageLabel = new System.Windows.Forms.Label();
			this.linkTranslatorBlog = new System.Windows.Forms.LinkLabel();
			this.LicenseLabel = new System.Windows.Forms.Label();
			this.CopyrightNote = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.linkProductHomePage = new System.Windows.Forms.LinkLabel();
			this.toolTipForProductBlog = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// SoftwareNameWithVersion
			// 
			resources.ApplyResources(this.SoftwareNameWithVersion, "SoftwareNameWithVersion");
			this.SoftwareNameWithVersion.Name = "SoftwareNameWithVersion";
			// 
			// linkProductBlog
			// 
			resources.ApplyResources(this.linkProductBlog, "linkProductBlog");
			this.linkProductBlog.Name = "linkProductBlog";
			this.linkProductBlog.TabStop = true;
			this.linkProductBlog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkProductBlog_LinkClicked);
			// 
			// linkGaldelorBlog
			// 
			resources.ApplyResources(this.linkGaldelorBlog, "linkGaldelorBlog");
			this.linkGaldelorBlog.Name = "linkGaldelorBlog";
			this.linkGaldelorBlog.TabStop = true;
			this.linkGaldelorBlog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGaldelorBlog_LinkClicked);
			// 
			// LangauageLabel
			// 
			resources.ApplyResources(this.LangauageLabel, "LangauageLabel");
			this.LangauageLabel.Name = "LangauageLabel";
			// 
			// linkTranslatorBlog
			// 
			resources.ApplyResources(this.linkTranslatorBlog, "linkTranslatorBlog");
			this.linkTranslatorBlog.Name = "linkTranslatorBlog";
			this.linkTranslatorBlog.TabStop = true;
			this.linkTranslatorBlog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTranslatorBlog_LinkClicked);
			// 
			// LicenseLabel
			// 
			resources.ApplyResources(this.LicenseLabel, "LicenseLabel");
			this.LicenseLabel.Name = "LicenseLabel";
			// 
			// CopyrightNote
			// 
			resources.ApplyResources(this.CopyrightNote, "CopyrightNote");
			this.CopyrightNote.Name = "CopyrightNote";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// linkProductHomePage
			// 
			resources.ApplyResources(this.linkProductHomePage, "linkProductHomePage");
			this.linkProductHomePage.Name = "linkProductHomePage";
			this.linkProductHomePage.TabStop = true;
			this.linkProductHomePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkProductHomePage_LinkClicked);
			// 
			// toolTipForProductBlog
			// 
			this.toolTipForProductBlog.AutoPopDelay = 5000;
			this.toolTipForProductBlog.InitialDelay = 500;
			this.toolTipForProductBlog.ReshowDelay = 100;
			this.toolTipForProductBlog.ShowAlways = true;
			this.toolTipForProductBlog.ToolTipTitle = "To know the tips on how to make your desktop even more productive using PMW.";
			// 
			// PMWAboutDialog
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.linkProductHomePage);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.CopyrightNote);
			this.Controls.Add(this.LicenseLabel);
			this.Controls.Add(this.linkTranslatorBlog);
			this.Controls.Add(this.LangauageLabel);
			this.Controls.Add(this.linkGaldelorBlog);
			this.Controls.Add(this.linkProductBlog);
			this.Controls.Add(this.SoftwareNameWithVersion);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PMWAboutDialog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.toolTipForProductBlog.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Shown += new System.EventHandler(this.OnShow);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void linkTranslatorBlog_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			PMWFileLauncher.Launch("open", m_TranslatorBlogLink, false, 1);
		}

		private void linkProductBlog_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			PMWFileLauncher.Launch("open", "http://product-blog.example/", false, 1);
		}

		private void linkGaldelorBlog_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			PMWFileLauncher.Launch("open", "http://author-blog.example/", false, 1);
		}

		private void linkProductHomePage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			PMWFileLauncher.Launch("open", "http://product-home.example/", false, 1);
		}

		private void OnShow(object sender, System.EventArgs e)
		{
			this.PopulateValuesFromModel();
		}

		/// <summary>
		/// Shows the product name and version stamped on this dialog's own assembly, and reads the
		/// translator's page for the current UI culture from the dialog's resources.
		/// </summary>
		private void PopulateValuesFromModel()
		{
			Assembly dialogAssembly = typeof(PMWAboutDialog).Assembly;
			AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(dialogAssembly, typeof(AssemblyProductAttribute));
			SoftwareNameWithVersion.Text = product.Product + " " + dialogAssembly.GetName().Version;
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PMWAboutDialog));
			// GetString falls back through parent cultures to the neutral resources, and it
			// returns null when no culture defines the key.
			m_TranslatorBlogLink = resources.GetString("TranslatorBlogLink", CultureInfo.CurrentUICulture);
		}
	}
}
