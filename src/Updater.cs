using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace JalveZo
{
    /// <summary>
    /// Shows the launcher version that UpdateVersion.ini names, downloads the launcher setup it names
    /// into the Setup folder with a progress bar, starts the setup and closes.
    /// </summary>
    public class Updater : Form
    {
        private IniFile ini;
        private WebClient Client = new WebClient();
        private string setupPfad;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.ProgressBar updateProgressBar;

        public Updater()
        {
            ini = new IniFile(JalveZo.ESTempPfad + @"\Data\UpdateVersion.ini");
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblVersion = new System.Windows.Forms.Label();
            this.updateProgressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(15, 15);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "Neue Version:";
            // 
            // updateProgressBar
            // 
            this.updateProgressBar.Location = new System.Drawing.Point(15, 45);
            this.updateProgressBar.Name = "updateProgressBar";
            this.updateProgressBar.Size = new System.Drawing.Size(350, 23);
            // 
            // Updater
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.ClientSize = new System.Drawing.Size(380, 85);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.updateProgressBar);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Updater";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JalveZo Update";
            this.Load += new System.EventHandler(this.Updater_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Updater_Load(object sender, EventArgs e)
        {
            lblVersion.Text = "Neue Version: " + ini.IniReadValue("LauncherParameter", "LauncherVersion");
            Uri setup = new Uri(ini.IniReadValue("LauncherParameter", "LauncherSetup"));
            setupPfad = JalveZo.ESTempPfad + @"\Setup\" + Path.GetFileName(setup.LocalPath);
            Client.DownloadProgressChanged += Client_DownloadProgressChanged;
            Client.DownloadFileCompleted += Client_DownloadFileCompleted;
            Client.DownloadFileAsync(setup, setupPfad);
        }

        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            updateProgressBar.Value = e.ProgressPercentage;
        }

        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                Process.Start(setupPfad);
            }
            Close();
        }
    }
}
