/*
 * Shows one shared update notice whose texts, download address and note the caller passes in as
 * raw character pointers. UpdateLocalizedStrings overwrites the designer's placeholder texts and
 * stores the address and the note in fields. The Download now link later starts that address, and
 * the Shown handler pops up the note. Call UpdateLocalizedStrings before showing the dialog;
 * otherwise OnShow finds no note and the link falls back to the home page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyveRix
{
	/// <summary>
	/// Summary description for PMWAutoUpdateDialog.
	/// </summary>
	public partial class PMWAutoUpdateDialog : System.Windows.Forms.Form
	{
		public static PMWAutoUpdateDialog m_SingletonInstance = null;
		/// <summary>
		/// Returns the same form until a disposing Dispose sets the static back to null; after that
		/// a fresh form is built.
		/// </summary>
		public static PMWAutoUpdateDialog GetSingletonDialog()
		{
			if( m_SingletonInstance == null)
			{
				m_SingletonInstance = new PMWAutoUpdateDialog();
			}
			return m_SingletonInstance;
		}

		/// <summary>
		/// Each pointer must address a zero-terminated UTF-16 string, because new String(char*)
		/// copies up to the first null character. A null pointer yields an empty string. That
		/// leaves a label blank, and for the URL or the note it triggers the fallbacks in the click
		/// and Shown handlers.
		/// </summary>
		unsafe public void UpdateLocalizedStrings(char* DialogTitle,
			char*Msg1HowBigIsTheRelease,
			char *Msg2YourVersionIs,
			char *Msg3LatestvesionIs, 
			char *Msg4DownloadNow,
			char *DownloadURL,
			char *NoteMsg)
		{
			Text = new String(DialogTitle);
			Message1HowBigIsRelease.Text = new String(Msg1HowBigIsTheRelease);
			Message2YourVersionIs.Text = new String(Msg2YourVersionIs);
			Message3LatestVersionIS.Text = new String(Msg3LatestvesionIs);
			DownlaodNow.Text = new String(Msg4DownloadNow);
			// The URL and note are not shown on any control: Download now starts the URL and OnShow
			// shows the note.
			m_DownloadURL = new String(DownloadURL);
			m_Message = new String(NoteMsg);
		}

		protected PMWAutoUpdateDialog()
		{
			try
			{
				InitializeComponent();
			}
			catch
			{
				// Disposes the partly built form if the designer code throws, then rethrows so the
				// caller sees the original error.
				base.Dispose(true);
				throw;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
					// Clearing the static makes the next GetSingletonDialog call build a new form
					// instead of handing back this disposed one.
					m_SingletonInstance = null;         
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
		}

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.LinkLabel DownlaodNow;
		private System.Windows.Forms.Label Message1HowBigIsRelease;
		private System.Windows.Forms.Label Message2YourVersionIs;
		private System.Windows.Forms.Label Message3LatestVersionIS;

		private string m_DownloadURL;
		private System.Windows.Forms.LinkLabel linkToChangeLog;
		private System.Windows.Forms.LinkLabel linktoBlog;
		private string m_Message;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMWAutoUpdateDialog));
			this.DownlaodNow = new System.Windows.Forms.LinkLabel();
			this.Message2YourVersionIs = new System.Windows.Forms.Label();
			this.Message3LatestVersionIS = new System.Windows.Forms.Label();
			this.Message1HowBigIsRelease = new System.Windows.Forms.Label();
			this.linkToChangeLog = new System.Windows.Forms.LinkLabel();
			this.linktoBlog = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// DownlaodNow
			// 
			this.DownlaodNow.AutoSize = true;
			this.DownlaodNow.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DownlaodNow.Location = new System.Drawing.Point(93, 198);
			this.DownlaodNow.Name = "DownlaodNow";
			this.DownlaodNow.Size = new System.Drawing.Size(118, 16);
			this.DownlaodNow.TabIndex = 0;
			this.DownlaodNow.TabStop = true;
			this.DownlaodNow.Text = "PMW Home page";
			this.DownlaodNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DownlaodNow_LinkClicked);
			// 
			// Message2YourVersionIs
			// 
			this.Message2YourVersionIs.AutoSize = true;
			this.Message2YourVersionIs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Message2YourVersionIs.Location = new System.Drawing.Point(8, 103);
			this.Message2YourVersionIs.Name = "Message2YourVersionIs";
			this.Message2YourVersionIs.Size = new System.Drawing.Size(271, 13);
			this.Message2YourVersionIs.TabIndex = 2;
			this.Message2YourVersionIs.Text = "If you want to see some enahcements in PMW";
			this.Message2YourVersionIs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Message3LatestVersionIS
			// 
			this.Message3LatestVersionIS.AutoSize = true;
			this.Message3LatestVersionIS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Message3LatestVersionIS.Location = new System.Drawing.Point(9, 129);
			this.Message3LatestVersionIS.Name = "Message3LatestVersionIS";
			this.Message3LatestVersionIS.Size = new System.Drawing.Size(258, 13);
			this.Message3LatestVersionIS.TabIndex = 3;
			this.Message3LatestVersionIS.Text = "You can always sbumit them from Tray icon";
			this.Message3LatestVersionIS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Message1HowBigIsRelease
			// 
			this.Message1HowBigIsRelease.AutoSize = true;
			this.Message1HowBigIsRelease.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Message1HowBigIsRelease.Location = new System.Drawing.Point(72, 18);
			this.Message1HowBigIsRelease.Name = "Message1HowBigIsRelease";
			this.Message1HowBigIsRelease.Size = new System.Drawing.Size(149, 13);
			this.Message1HowBigIsRelease.TabIndex = 4;
			this.Message1HowBigIsRelease.Text = "Thanking you using PMW";
			this.Message1HowBigIsRelease.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// linkToChangeLog
			// 
			this.linkToChangeLog.AutoSize = true;
			this.linkToChangeLog.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkToChangeLog.Location = new System.Drawing.Point(103, 161);
			this.linkToChangeLog.Name = "linkToChangeLog";
			this.linkToChangeLog.Size = new System.Drawing.Size(81, 16);
			this.linkToChangeLog.TabIndex = 5;
			this.linkToChangeLog.TabStop = true;
			this.linkToChangeLog.Text = "Change log";
			this.linkToChangeLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkToChangeLog_LinkClicked);
			// 
			// linktoBlog
			// 
			this.linktoBlog.AutoSize = true;
			this.linktoBlog.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linktoBlog.Location = new System.Drawing.Point(9, 161);
			this.linktoBlog.Name = "linktoBlog";
			this.linktoBlog.Size = new System.Drawing.Size(77, 16);
			this.linktoBlog.TabIndex = 6;
			this.linktoBlog.TabStop = true;
			this.linktoBlog.Text = "PMW Blog ";
			this.linktoBlog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linktoBlog_LinkClicked);
			// 
			// PMWAutoUpdateDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(347, 236);
			this.Controls.Add(this.linktoBlog);
			this.Controls.Add(this.linkToChangeLog);
			this.Controls.Add(this.Message1HowBigIsRelease);
			this.Controls.Add(this.Message3LatestVersionIS);
			this.Controls.Add(this.Message2YourVersionIs);
			this.Controls.Add(this.DownlaodNow);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(550, 400);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(350, 250);
			this.Name = "PMWAutoUpdateDialog";
			this.Opacity = 0.9;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PMW AutoUpdate";
			this.Shown += new System.EventHandler(OnShow);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Starts the URL or file that the host gave; before the host gave one, the link still reads
		/// the designer's "PMW Home page" and opens the product home page.
		/// </summary>
		private void DownlaodNow_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			String downloadLink = m_DownloadURL;
			if (String.IsNullOrEmpty(downloadLink))
			{
				downloadLink = "http://product-home.example/";
			}
			PMWFileLauncher.Launch("open", downloadLink, false, 1);
		}

		private void linkToChangeLog_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			PMWFileLauncher.Launch("open", "http://product-home.example/changelog/", false, 1);
		}

		private void linktoBlog_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			PMWFileLauncher.Launch("open", "http://product-blog.example/", false, 1);
		}

		/// <summary>
		/// Shows the host's note, if it gave one, once the dialog is on the screen.
		/// </summary>
		private void OnShow(object sender, System.EventArgs e)
		{
			if (String.IsNullOrEmpty(m_Message) == false)
			{
				// The box is owned by this dialog and titled with its Text, which is the caller's
				// DialogTitle once UpdateLocalizedStrings has run.
				MessageBox.Show(this, m_Message, this.Text);
			}
		}
	}
}
