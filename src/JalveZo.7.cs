/*
 * Drives the launcher's main window: the start-up sequence, the menu buttons that swap one set of
 * widgets for another in the shared panel, and the Sync and connect buttons. Each server view
 * first stores its host name in selHive, and btnSync_Click and button4_Click later dispatch on
 * that value, so they do nothing until a server view has been shown. Views switch by hiding and
 * showing fixed lists of controls and rewriting shared labels such as label1, so a control added
 * to one view must also be hidden in the lists of the others. Link and version data come from
 * UpdateVersion.ini, read afresh on each lookup.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace JalveZo
{
    public partial class JalveZo : Form
    {
        private void Form1_Load(object sender, EventArgs e)
        {
            CheckLocalFiles();
            // A start that CheckLocalFiles ended (no connection, no Steam) goes no further.
            if (IsDisposed)
            {
                return;
            }
            // A launcher version other than this one starts the updater beside the main window.
            if (ini.IniReadValue("LauncherParameter", "LauncherVersion") != typeof(JalveZo).Assembly.GetName().Version.ToString())
            {
                Thread updater = new Thread(OpenUpdater);
                // SetApartmentState throws once a thread has started, so it must come before
                // Start; without it a new Thread runs as MTA, while Windows Forms code expects
                // STA.
                updater.SetApartmentState(ApartmentState.STA); //Set the thread to STA
                // The updater runs beside the UI thread; Form1_Load goes on without waiting for
                // it.
                updater.Start();
            }
            CountAll();
            // PerformClick runs button1's Click handler as a user click would, so the window opens
            // on that button's view.
            button1.PerformClick();
        }

        private void JalveZo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The tray icon is hidden before the window goes, so it does not linger in the
            // notification area after the process ends.
            ESnotifyIcon.Visible = false;
        }

        private void JalveZo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Application.Exit ends the message loops on all threads, so closing the main window
            // ends the whole launcher, the updater thread's loop included.
            Application.Exit();
        }

        /// <summary>Whether a form of the same kind is open already.</summary>
        private bool CheckForm(Form form)
        {
            // Only the argument's runtime type counts, so a fresh, unshown instance works as a
            // probe: CheckForm(new Settings()) is true once any Settings window is open.
            foreach (Form open in Application.OpenForms)
            {
                if (open.GetType() == form.GetType())
                {
                    return true;
                }
            }
            return false;
        }

        private void UpdatemodCooldown()
        {
            // The flag stays true for one second; Thread.Sleep blocks the calling thread, so on
            // the UI thread the window would freeze for that second.
            modCooldown = true;
            Thread.Sleep(1000);
            modCooldown = false;
        }

        private void btnWasteland_Click(object sender, EventArgs e)
        {
            // The view is reset first and filled after, so wasteland_fill overwrites the "-/-"
            // placeholders that ShowSingleServer puts in.
            ShowSingleServer(btnWasteland, "WASTELAND", wasteland_ip);
            wasteland_fill();
        }

        private void btnRust_Click(object sender, EventArgs e)
        {
            ShowSingleServer(btnRust, "RUST", rust_ip);
            rust_fill();
        }

        /// <summary>
        /// The view of a server without sub-buttons, as buttonAustralia_Click shows Australia: its menu
        /// button highlighted, its title, the info widgets shown and the Altis sub-buttons hidden.
        /// </summary>
        private void ShowSingleServer(Button menuButton, string title, string host)
        {
            // selHive is set before anything else, because btnSync_Click and button4_Click choose
            // their server from it.
            selHive = host;
            Highlight(menuButton);
            label10.Text = "Allgemeine Informationen";
            label1.Text = "SERVER:";
            label3.Text = "KARTE:";
            label5.Text = "SPIELVERSION:";
            label7.Text = "SERVERADRESSE:";
            label8.Text = "PORT:";
            // Each value label shows an orange "-/-" until a fill or info method replaces it;
            // lbPlayers is shown but not cleared here.
            foreach (Label value in new Label[] { txtName, txtMap, txtDomain, txtPort, txtVersion })
            {
                value.Text = "-/-";
                value.ForeColor = Color.Orange;
            }
            richTextBox1.Visible = false;
            button4.Text = "VERBINDEN";
            label2.Visible = true;
            label11.Visible = true;
            // Hides the mod download widgets and the other servers' sub-buttons and panels, in
            // case the previous view showed them.
            foreach (Control control in new Control[] { pnLTanoa2, btnTanoa2, downloadServer, downloadServer1, downloadFile, downloadFile1, downloadSize, downloadSize1, downloadSpeed, downloadSpeed1, downloadStatus, downloadStatus1, gedownloaded, gedownloaded1, geaendert, geaendert1, geloescht, geloescht1, downloadProgressBar1, downloadProgressBar, modownloadbutton, downloadpanel, pnlDownload, updateMission, pnLTanoa, pnlHive1, pnlHive2, pnlRules, btnRules, btnHive1, btnHive2, btnTanoa })
            {
                control.Hide();
            }
            txtWastelandTitle.Text = title;
            groupBox1.Text = "Spieler Übersicht";
            foreach (Control control in new Control[] { txtWastelandTitle, lblStatusTitle, btnForum, pnlForum, groupBox1, label1, label3, label4, label5, label6, label7, label8, label9, txtCountPlayers, txtDomain, txtMap, txtName, txtPing, txtPort, txtStatus, txtVersion, lbPlayers, btnSync, button4, pnlLeft, pnlRight, pnlBottom, pnlUpper, label10 })
            {
                control.Show();
            }
        }

        /// <summary>The menu button of the open view in orange, the others transparent.</summary>
        private void Highlight(Button menuButton)
        {
            // Buttons are compared by reference, so a button outside this list leaves all six
            // transparent.
            foreach (Button button in new Button[] { button1, buttonAustralia, btnWasteland, btnRust, btnDownload, btnNews })
            {
                button.BackColor = button == menuButton ? Color.Orange : Color.Transparent;
            }
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                // Hosts are tested in this order and the first match wins; a selHive of "", before
                // any server view is opened, matches none and does nothing. Only a WebException
                // leads to ServerNixOnline; any other exception leaves the handler.
                if (selHive == hive1_ip) hive1_info();
                else if (selHive == hive2_ip) hive2_info();
                else if (selHive == hive3_ip) hive3_info();
                else if (selHive == hive4_ip) hive4_info();
                else if (selHive == australia_ip) australia_info();
                else if (selHive == wasteland_ip) wasteland_fill();
                else if (selHive == rust_ip) rust_fill();
            }
            catch (WebException)
            {
                ServerNixOnline();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Connecting goes through the tray menu handlers, so the button and the menu share one
            // path; hive3 maps to the Tanoa item and hive4 to toolStripMenuItem1.
            if (selHive == hive1_ip) lansanexHive1ToolStripMenuItem_Click(sender, e);
            else if (selHive == hive2_ip) lansanexHive2ToolStripMenuItem_Click(sender, e);
            else if (selHive == hive3_ip) lansanexTanoaToolStripMenuItem_Click(sender, e);
            else if (selHive == hive4_ip) toolStripMenuItem1_Click(sender, e);
            else if (selHive == australia_ip) lansanexAustraliaToolStripMenuItem_Click(sender, e);
            else if (selHive == wasteland_ip) lansanexWastelandToolStripMenuItem_Click(sender, e);
            else if (selHive == rust_ip) lansanexRustToolStripMenuItem_Click(sender, e);
        }

        private void btnNews_Click(object sender, EventArgs e)
        {
            Highlight(btnNews);
            label2.Visible = false;
            label11.Visible = false;
            // Hides the server-info controls, sub-buttons and panels before richTextBox1 is shown.
            foreach (Control control in new Control[] { groupBox1, label1, label3, label4, label5, label7, label8, label9, label10, lblStatusTitle, txtCountPlayers, txtDomain, txtMap, txtName, txtPing, txtPort, txtStatus, txtVersion, txtWastelandTitle, btnSync, button4, pnlLeft, pnlRight, pnlBottom, pnlUpper, btnHive1, btnHive2, btnTanoa, btnTanoa2, pnlHive1, pnlHive2, pnLTanoa, pnLTanoa2, btnRules, btnForum, pnlRules, pnlForum, pnlDownload, updateMission })
            {
                control.Hide();
            }
            // News.txt is downloaded into the Data folder, replacing any earlier copy, and then
            // read back, so the box shows the copy just fetched; the download runs on the UI
            // thread and the window waits for it.
            Client.DownloadFile("http://files.clanhost.example/JalveZo/Data/News.txt", ESDataPfad + @"\News.txt");
            richTextBox1.Text = File.ReadAllText(ESDataPfad + @"\News.txt");
            richTextBox1.Visible = true;
        }

        private void btnDownload_Click_1(object sender, EventArgs e)
        {
            Highlight(btnDownload);
            richTextBox1.Visible = false;
            // Hides the status, player and connect widgets of the server views; the shared labels
            // and value fields stay visible and are reused for the download.
            foreach (Control control in new Control[] { btnHive1, btnHive2, btnTanoa, btnTanoa2, pnlHive1, pnlHive2, pnLTanoa, pnLTanoa2, btnForum, btnRules, pnlForum, pnlRules, txtWastelandTitle, lblStatusTitle, txtStatus, label4, txtCountPlayers, label9, txtPing, label6, lbPlayers, btnSync, button4 })
            {
                control.Hide();
            }
            groupBox1.Text = "Mod Download";
            foreach (Control control in new Control[] { groupBox1, downloadServer, downloadServer1, downloadFile, downloadFile1, downloadSize, downloadSize1, downloadSpeed, downloadSpeed1, downloadStatus, downloadStatus1, gedownloaded, gedownloaded1, geaendert, geaendert1, geloescht, geloescht1, downloadProgressBar, downloadProgressBar1, modownloadbutton, downloadpanel, label1, label3, label5, label7, label8, label10, txtName, txtMap, txtVersion, txtDomain, txtPort, pnlLeft, pnlRight, pnlBottom, pnlUpper })
            {
                control.Show();
            }
            // A paused mod download keeps its FORTSETZEN.
            if (modownloadbutton.Text != "FORTSETZEN")
            {
                // The button offers a check when the mod folder exists and a download otherwise.
                // With ArmAPfad saved by Settings as "D:\Arma 3\", the folder tested is "D:\Arma
                // 3\@Lansanex"; an empty ArmAPfad makes it the relative "@Lansanex" under the
                // current directory.
                modownloadbutton.Text = Directory.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex") ? "ÜBERPRÜFEN" : "HERUNTERLADEN";
            }
            // label1 is shared with the server views, which set it to "SERVER:", so each view has
            // to set it again.
            label1.Text = "Download Server:";
            CheckDownload_Tick(sender, e);
        }

        /// <summary>
        /// These three buttons forward to the tray menu handlers, so each action has one
        /// implementation.
        /// </summary>
        private void btnTeamspeak_Click(object sender, EventArgs e)
        {
            teamSpeakToolStripMenuItem_Click(sender, e);
        }

        private void btnHomepage_Click(object sender, EventArgs e)
        {
            homePageToolStripMenuItem_Click(sender, e);
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            settingsToolStripMenuItem_Click(sender, e);
        }

        private void btnRules_Click(object sender, EventArgs e)
        {
            OpenLink("Rules");
        }

        private void btnForum_Click(object sender, EventArgs e)
        {
            OpenLink("Forum");
        }

        /// <summary>Opens the web address that UpdateVersion.ini's [ESLinks] holds under the key.</summary>
        private void OpenLink(string key)
        {
            Uri linkUri;
            if (Uri.TryCreate(ini.IniReadValue("ESLinks", key), UriKind.Absolute, out linkUri)
                && (linkUri.Scheme == Uri.UriSchemeHttp || linkUri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(linkUri.AbsoluteUri);
            }
        }
    }
}
