/*
 * Event handlers and helpers of the launcher's main window. Two methods read the game options from
 * `settings` and build one command line from them, then start the game elevated and connected to a
 * fixed host. A timer handler downloads a version file, pings a download server and counts which
 * of four mission files exist in the local missions cache; from that it shows the download panel,
 * or stops itself and shows a tray notification. A second timer counts down to a date read from
 * settings. `selHive` records the chosen server address, and `TogMov`, `MValX` and `MValY` carry
 * drag state across the three panel1 mouse handlers, which work only in the order down, move, up.
 */
namespace JalveZo
{
    using CircularProgressBar;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Windows.Forms;

    public partial class JalveZo : Form
    {
        /// <summary>
        /// Checks that both SteamPfad and ArmAPfad are set, then builds an argument string from the
        /// ArmAParameter keys and starts an elevated game process connected to the Australia host.
        /// Only an exactly empty value counts as unset and shows the hint. A path that is set but
        /// wrong still reaches Process.Start and ends up in the Win32Exception handler below.
        /// </summary>
        private void startLansanexAustralia()
        {
            if (settings.IniReadValue("SteamSettings", "SteamPfad") == "")
            {
                MessageBox.Show("Gebe bitte erst deinen Steam Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (settings.IniReadValue("ArmASettings", "ArmAPfad") == "")
            {
                MessageBox.Show("Gebe bitte erst deinen Arma 3 Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Every option below starts as an empty string, so an option that is switched off
                // leaves only extra spaces in the formatted arguments and never shifts a
                // placeholder.
                ProcessStartInfo info = new ProcessStartInfo();
                string str = "";
                string str2 = "";
                string str3 = "";
                string str4 = "";
                string str5 = "";
                string str6 = "";
                string str7 = "";
                string str8 = "";
                string str9 = "";
                string str10 = "";
                string str11 = "";
                string str13 = "";
                // selHive changes before any file check or launch attempt, so the selection holds
                // even if the launch later fails.
                selHive = australia_ip;
                // str11 becomes a single quoted -mod= argument that lists folders separated by
                // semicolons. The opening quote here is closed by the trailing `;"` that every
                // branch below appends.
                if (settings.IniReadValue("ArmAParameter", "Mods") == "true")
                {
                    // ModsPfad is appended straight after @Lansanex with no separator, so its
                    // value must supply one itself; for example ModsPfad ";@X" gives
                    // "-mod=@Lansanex;@X.
                    str11 = "\"-mod=@Lansanex" + settings.IniReadValue("ArmAParameter", "ModsPfad");
                    // ArmAPfad is concatenated without an added backslash, so the path is correct
                    // only if the setting ends in one. The workshop folder joins the list only
                    // when the .pbo inside it exists.
                    if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + @"!Workshop\@LansanexArtemTool\Addons\LansanexArtemTool.pbo"))
                    {
                        str11 = str11 + ";" + settings.IniReadValue("ArmASettings", "ArmAPfad") + @"!Workshop\@LansanexArtemTool";
                        // The @Lansanex-Gaming folder is added, relative to the game folder, only
                        // when both .pbo files exist. In this Mods-on branch the launcher's own
                        // mod folder then comes from ESModsPfad instead of the temp path.
                        if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + @"@Lansanex-Gaming\Addons\LansanexServerTest.pbo"))
                        {
                            str11 = str11 + ";@Lansanex-Gaming;" + ESModsPfad + @"\@JalveZo;""";
                        }
                        else
                        {
                            // Fallback: the launcher's mod folder under
                            // LocalApplicationData\Temp\JalveZo\Mods, followed by the closing
                            // `;"`.
                            str11 = str11 + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Temp\JalveZo\Mods\@JalveZo;""";
                        }
                    }
                    else
                    {
                        str11 = str11 + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Temp\JalveZo\Mods\@JalveZo;""";
                    }
                }
                else
                {
                    // Without custom mods the list starts from @Lansanex alone. The nested checks
                    // match the branch above, except that the temp mod folder is used even when
                    // @Lansanex-Gaming is present.
                    str11 = "\"-mod=@Lansanex";
                    if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + @"!Workshop\@LansanexArtemTool\Addons\LansanexArtemTool.pbo"))
                    {
                        str11 = str11 + ";" + settings.IniReadValue("ArmASettings", "ArmAPfad") + @"!Workshop\@LansanexArtemTool";
                        if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + @"@Lansanex-Gaming\Addons\LansanexServerTest.pbo"))
                        {
                            str11 = str11 + ";@Lansanex-Gaming;" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Temp\JalveZo\Mods\@JalveZo;""";
                        }
                        else
                        {
                            str11 = str11 + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Temp\JalveZo\Mods\@JalveZo;""";
                        }
                    }
                    else
                    {
                        str11 = str11 + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Temp\JalveZo\Mods\@JalveZo;""";
                    }
                }
                // Any value other than exactly "32-bit", including an empty or missing key,
                // selects the 64-bit executable.
                if (settings.IniReadValue("ArmAParameter", "ArmaVersion") == "32-bit")
                {
                    str = "Arma3.exe";
                }
                else
                {
                    str = "Arma3_x64.exe";
                }
                // Each boolean option is enabled only by the exact string "true". Values such as
                // "True" or "1" leave the flag empty.
                if (settings.IniReadValue("ArmAParameter", "SkipIntro") == "true")
                {
                    str5 = "-skipIntro";
                }
                if (settings.IniReadValue("ArmAParameter", "NoSplash") == "true")
                {
                    str6 = "-noSplash";
                }
                if (settings.IniReadValue("ArmAParameter", "Fenstermodus") == "true")
                {
                    str7 = "-window";
                }
                if (settings.IniReadValue("ArmAParameter", "Hyper") == "true")
                {
                    str9 = "-enableHT";
                }
                if (settings.IniReadValue("ArmAParameter", "hugePages") == "true")
                {
                    str8 = "-hugePages";
                }
                // The profile argument is always emitted and wrapped in quotes, so a name with
                // spaces stays one argument. An empty Profil still yields "-name=".
                str10 = "\"-name=" + settings.IniReadValue("ArmAParameter", "Profil") + "\"";
                if (settings.IniReadValue("ArmAParameter", "Malloc") == "true")
                {
                    // MallocStatus is passed through as stored with no validation. An empty value
                    // gives a bare "-malloc=".
                    str2 = "-malloc=" + settings.IniReadValue("ArmAParameter", "MallocStatus");
                }
                // The RAMStauts key (spelled as stored) maps a label to megabytes at 1024 per GB.
                // For example "16 GB" gives 16 × 1024 = 16384, so "-maxmem=16384". Any label
                // outside the five listed leaves -maxmem out.
                if (settings.IniReadValue("ArmAParameter", "RAM") == "true")
                {
                    string str14 = settings.IniReadValue("ArmAParameter", "RAMStauts");
                    // The null check only protects the comparisons. An empty string falls through
                    // every case and leaves str3 empty.
                    if (str14 != null)
                    {
                        if (!(str14 == "64 GB"))
                        {
                            if (str14 == "32 GB")
                            {
                                str3 = "-maxmem=32768";
                            }
                            else if (str14 == "16 GB")
                            {
                                str3 = "-maxmem=16384";
                            }
                            else if (str14 == "8 GB")
                            {
                                str3 = "-maxmem=8192";
                            }
                            else if (str14 == "4 GB")
                            {
                                str3 = "-maxmem=4096";
                            }
                        }
                        else
                        {
                            str3 = "-maxmem=65536";
                        }
                    }
                }
                // WeltStatus maps one of four labels to a -world value. An unrecognised label
                // leaves the argument out, just as when WELT is off.
                if (settings.IniReadValue("ArmAParameter", "WELT") == "true")
                {
                    string str15 = settings.IniReadValue("ArmAParameter", "WeltStatus");
                    if (str15 != null)
                    {
                        if (!(str15 == "Altis Island"))
                        {
                            if (str15 == "Empty World")
                            {
                                str4 = "-world=empty";
                            }
                            else if (str15 == "Stratis Island")
                            {
                                str4 = "-world=stratis";
                            }
                            else if (str15 == "Virtual Reality")
                            {
                                str4 = "-world=VR";
                            }
                        }
                        else
                        {
                            str4 = "-world=altis";
                        }
                    }
                }
                // Fixed host for this server. The port and a fixed password argument are part of
                // the format string below.
                str13 = "australia.gameserver.example";
                // The launcher executable sits directly in ArmAPfad. Because no separator is
                // added, the setting must end in a backslash for Process.Start to find it.
                info.FileName = settings.IniReadValue("ArmASettings", "ArmAPfad") + "arma3battleye.exe";
                // Placeholders follow the array order, not the variable numbers: {0} is the game
                // exe passed after -exe, {3} is str2 (malloc), {5} is str10 (profile), {9} is str3
                // (maxmem), {10} is the host and {11} the mod list.
                info.Arguments = string.Format("-exe {0} {1} {2} {3} {4} {5} {6} {7} {8} {9} -connect={10} {11} -port=2302 -password=SERVER_PASSWORD ", new object[] { str, str5, str6, str2, str7, str10, str8, str9, str4, str3, str13, str11 });
                // The runas verb, which requests an elevated start, takes effect only when
                // UseShellExecute is true.
                info.UseShellExecute = true;
                info.Verb = "runas";
                try
                {
                    // The window minimises only if Process.Start returns without throwing. A
                    // failed start keeps the launcher visible.
                    Process.Start(info);
                    base.WindowState = FormWindowState.Minimized;
                    try
                    {
                        // Notifying the host is best effort. The empty catch means a failed
                        // message never undoes or reports on the launch that already happened.
                        this.Socket.SendMessageToHost(System.Environment.UserName + ": Verbindet auf Australia");
                    }
                    catch { }
                }
                catch (Win32Exception exception)
                {
                    // 0x4c7 (1223) is the only native code given the "cancelled" message. Every
                    // other Win32Exception, for example a missing executable, is reported as an
                    // unset game folder. Both paths restore the window from the minimised state.
                    if (exception.NativeErrorCode == 0x4c7)
                    {
                        MessageBox.Show("Verbindung abgebrochen.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        base.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        MessageBox.Show("Gebe bitte erst deinen Arma 3 Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        base.WindowState = FormWindowState.Normal;
                    }
                }
            }
        }


        private void ESnotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Hides the tray icon, then kills every process named JalveZo. That includes other running
        /// launcher instances, and this one too when it runs under that name.
        /// </summary>
        private void verlassenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ESnotifyIcon.Visible = false;
            foreach (Process process in Process.GetProcessesByName("JalveZo"))
            {
                process.Kill();
            }
        }

        /// <summary>
        /// A Settings form is created first so its Name can be passed to CheckForm. If CheckForm
        /// returns true, the already open form with that Name is taken from Application.OpenForms,
        /// restored and focused, and the new instance is never shown.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings settings = new Settings();
            if (!this.CheckForm(settings))
            {
                settings.Show();
            }
            else
            {
                settings = (Settings)Application.OpenForms[settings.Name];
                settings.WindowState = FormWindowState.Normal;
                settings.BringToFront();
                settings.Activate();
            }
        }

        /// <summary>
        /// Only a left click restores the window. The three steps undo hiding, minimising and
        /// taskbar removal one by one.
        /// </summary>
        private void ESnotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                base.Show();
                base.WindowState = FormWindowState.Normal;
                base.ShowInTaskbar = true;
            }
        }

        /// <summary>
        /// Drag-to-move: while TogMov is 1, the form's top-left corner is the cursor position minus
        /// the offset saved on MouseDown. For example, cursor (500,300) with offset (20,10) moves
        /// the form to (480,290).
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.TogMov == 1)
            {
                this.MValX2 = Control.MousePosition.X - this.MValX;
                this.MValY2 = Control.MousePosition.Y - this.MValY;
                base.SetDesktopLocation(this.MValX2, this.MValY2);
            }
        }

        /// <summary>
        /// Stores the cursor's offset from the form's top-left corner in screen coordinates, so the
        /// point that was grabbed stays under the cursor while moving.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            this.TogMov = 1;
            this.MValX = Control.MousePosition.X - base.Bounds.X;
            this.MValY = Control.MousePosition.Y - base.Bounds.Y;
        }

        /// <summary>
        /// Resetting TogMov to 0 makes panel1_MouseMove ignore later mouse movement.
        /// </summary>
        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            this.TogMov = 0;
        }

        /// <summary>
        /// The tray icon is hidden before Close so it does not remain in the notification area.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.ESnotifyIcon.Visible = false;
            base.Close();
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Minimized;
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recomputes the time left on every tick from the CountdownDate setting and renders it in
        /// German with singular or plural unit words. When the target is reached, it swaps in the
        /// finish texts and stops its own timer.
        /// </summary>
        private void Countdown_Tick(object sender, EventArgs e)
        {
            // DateTime.Parse throws on a missing or malformed date, and nothing in this handler
            // catches it.
            DateTime time = DateTime.Parse(this.settings.IniReadValue("Countdown", "CountdownDate"));
            DateTime now = DateTime.Now;
            TimeSpan span = time - now;
            string str = "Tage";
            string str2 = "Stunden";
            string str3 = "Minuten";
            string str4 = "Sekunden";
            // A singular unit word is used only when that component is exactly 1. For example 1
            // day and 5 hours gives "1 Tag, 5 Stunden, …".
            if (span.Days == 1)
            {
                str = "Tag";
            }
            if (span.Hours == 1)
            {
                str2 = "Stunde";
            }
            if (span.Minutes == 1)
            {
                str3 = "Minute";
            }
            if (span.Seconds == 1)
            {
                str4 = "Sekunde";
            }
            // {0}–{3} are the numbers and {4}–{7} their unit words, so each number is followed by
            // its own unit.
            string str5 = string.Format("{0} {4}, {1} {5}, {2} {6}, {3} {7}", new object[] { span.Days, span.Hours, span.Minutes, span.Seconds, str, str2, str3, str4 });
            this.label11.Text = str5;
            this.label11.ForeColor = Color.Orange;
            // Finish requires all four components to be at most 0. Since a TimeSpan's components
            // share its sign, this holds once the target time has been reached or passed. The
            // header comes from settings and the finish text from ini, and the timer is stopped so
            // the finish text stays.
            if (((span.Days <= 0) && (span.Hours <= 0)) && ((span.Minutes <= 0) && (span.Seconds <= 0)))
            {
                this.label2.Text = this.settings.IniReadValue("Countdown", "CountdownFinishHeader");
                this.label2.ForeColor = Color.Orange;
                this.label11.Text = this.ini.IniReadValue("Countdown", "CountdownFinish");
                this.label11.ForeColor = Color.LawnGreen;
                this.Countdown.Stop();
            }
        }

        private void teamSpeakToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("ts3server://ts.gameserver.example");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on a timer. It first checks that the launcher host resolves, then downloads
        /// UpdateVersion.ini into ESDataPfad again; either failure ends this tick silently and the
        /// next tick retries. Then it checks four mission files in the local MPMissionsCache, once
        /// for the download view's labels and once to decide whether to stop polling.
        /// </summary>
        private void CheckDownload_Tick(object sender, EventArgs e)
        {
            try
            {
                // Only name resolution is tested and its result is discarded. A DNS failure
                // returns before any file is deleted or downloaded.
                Dns.GetHostEntry("launcher.gameserver.example");
            }
            catch
            {
                return;
            }
            try
            {
                // The old file is deleted before the download starts. If the download then fails,
                // the catch returns and no UpdateVersion.ini is left in ESDataPfad.
                if (File.Exists(this.ESDataPfad + "\\UpdateVersion.ini"))
                {
                    File.Delete(this.ESDataPfad + "\\UpdateVersion.ini");
                    this.Client.DownloadFile("http://launcher.gameserver.example/JalveZo/Data/UpdateVersion.ini", this.ESDataPfad + "\\UpdateVersion.ini");
                }
                else
                {
                    this.Client.DownloadFile("http://launcher.gameserver.example/JalveZo/Data/UpdateVersion.ini", this.ESDataPfad + "\\UpdateVersion.ini");
                }
            }
            catch
            {
                return;
            }
            // The label text serves as view state. This block runs only while label1 reads
            // "Download Server:"; other views replace that caption, for example
            // buttonAustralia_Click sets "SERVER:".
            if (this.label1.Text == "Download Server:")
            {
                // num counts the mission files found for the on-screen pass. flag records whether
                // the download server answered the ping.
                int num = 0;
                bool flag = false;
                this.label1.Text = "Download Server:";
                this.label10.Text = " Download Informationen";
                Ping ping = new Ping();
                try
                {
                    // Ping.Send can throw, for example for an unresolvable address. The empty
                    // catch then leaves flag false and the status labels unchanged.
                    if (ping.Send(downloader_ip).Status == IPStatus.Success)
                    {
                        this.txtName.Text = "ONLINE";
                        this.txtName.ForeColor = Color.LawnGreen;
                        this.downloadServer1.Text = "ONLINE";
                        this.downloadServer1.ForeColor = Color.LawnGreen;
                        flag = true;
                    }
                    else
                    {
                        this.txtName.Text = "OFFLINE";
                        this.txtName.ForeColor = Color.Red;
                        this.downloadServer1.Text = "OFFLINE";
                        this.downloadServer1.ForeColor = Color.Red;
                    }
                }
                catch
                {
                }
                // Dispose runs after the try/catch, so the Ping is released whether or not Send
                // threw.
                ping.Dispose();
                this.label3.Text = "ALTISLIFE MISSION:";
                // The block is entered unless the stored value already equals the full cache path
                // built from it. File.Exists then decides between "Aktuell" (counted) and
                // "UPDATE". The Altis result is shown in txtMap.
                if (this.ini.IniReadValue("ArmA3", "AltisLifeVersion") != (Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "AltisLifeVersion")))
                {
                    try
                    {
                        // An exception here returns from the whole tick. The remaining missions,
                        // the panel update and the second pass are all skipped.
                        if (File.Exists(Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "AltisLifeVersion")))
                        {
                            this.txtMap.Text = "Aktuell";
                            this.txtMap.ForeColor = Color.LawnGreen;
                            num++;
                        }
                        else
                        {
                            this.txtMap.Text = "UPDATE";
                            this.txtMap.ForeColor = Color.Red;
                        }
                    }
                    catch
                    {
                        return;
                    }
                }
                // Same check for the TanoaLifeVersion file, shown in txtVersion under the label5
                // caption.
                this.label5.Text = "TANOALIFE MISSION:";
                if (this.ini.IniReadValue("ArmA3", "TanoaLifeVersion") != (Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "TanoaLifeVersion")))
                {
                    try
                    {
                        if (File.Exists(Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "TanoaLifeVersion")))
                        {
                            this.txtVersion.Text = "Aktuell";
                            this.txtVersion.ForeColor = Color.LawnGreen;
                            num++;
                        }
                        else
                        {
                            this.txtVersion.Text = "UPDATE";
                            this.txtVersion.ForeColor = Color.Red;
                        }
                    }
                    catch
                    {
                        return;
                    }
                }
                // Same check for the AustraliaLifeVersion file, shown in txtDomain under label7.
                this.label7.Text = "AUSTRALIALIFE MISSION:";
                if (this.ini.IniReadValue("ArmA3", "AustraliaLifeVersion") != (Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "AustraliaLifeVersion")))
                {
                    try
                    {
                        if (File.Exists(Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "AustraliaLifeVersion")))
                        {
                            this.txtDomain.Text = "Aktuell";
                            this.txtDomain.ForeColor = Color.LawnGreen;
                            num++;
                        }
                        else
                        {
                            this.txtDomain.Text = "UPDATE";
                            this.txtDomain.ForeColor = Color.Red;
                        }
                    }
                    catch
                    {
                        return;
                    }
                }
                // Same check for the WastelandVersion file, shown in txtPort under label8.
                this.label8.Text = "WASTELAND MISSION:";
                if (this.ini.IniReadValue("ArmA3", "WastelandVersion") != (Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "WastelandVersion")))
                {
                    try
                    {
                        if (File.Exists(Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "WastelandVersion")))
                        {
                            this.txtPort.Text = "Aktuell";
                            this.txtPort.ForeColor = Color.LawnGreen;
                            num++;
                        }
                        else
                        {
                            this.txtPort.Text = "UPDATE";
                            this.txtPort.ForeColor = Color.Red;
                        }
                    }
                    catch
                    {
                        return;
                    }
                }
                // Controls change only when the server answered. Fewer than all 4 files shows the
                // download panel and re-enables the navigation buttons; all 4 hides it. When the
                // server is offline the labels still update, but the panel stays as it was.
                if (flag)
                {
                    if (num != 4)
                    {
                        this.pnlDownload.Show();
                        this.updateMission.Show();
                        this.btnDownload.ForeColor = Color.Red;
                        this.button1.Enabled = true;
                        this.btnWasteland.Enabled = true;
                        this.btnRust.Enabled = true;
                        this.btnDownload.Enabled = true;
                        this.btnClose.Enabled = true;
                        this.btnSettings.Enabled = true;
                    }
                    else
                    {
                        this.btnDownload.ForeColor = Color.White;
                        this.pnlDownload.Hide();
                        this.updateMission.Hide();
                    }
                }
            }
            // Second pass: it runs on every tick that got past the download, whatever the current
            // view, and repeats the four checks without touching labels. num2 decides whether
            // polling continues.
            int num2 = 0;
            if (this.ini.IniReadValue("ArmA3", "AltisLifeVersion") != (Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "AltisLifeVersion")))
            {
                try
                {
                    if (File.Exists(Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "AltisLifeVersion")))
                    {
                        num2++;
                    }
                }
                catch
                {
                    return;
                }
            }
            if (this.ini.IniReadValue("ArmA3", "TanoaLifeVersion") != (Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "TanoaLifeVersion")))
            {
                try
                {
                    if (File.Exists(Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "TanoaLifeVersion")))
                    {
                        num2++;
                    }
                }
                catch
                {
                    return;
                }
            }
            if (this.ini.IniReadValue("ArmA3", "AustraliaLifeVersion") != (Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "AustraliaLifeVersion")))
            {
                try
                {
                    if (File.Exists(Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "AustraliaLifeVersion")))
                    {
                        num2++;
                    }
                }
                catch
                {
                    return;
                }
            }
            if (this.ini.IniReadValue("ArmA3", "WastelandVersion") != (Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "WastelandVersion")))
            {
                try
                {
                    if (File.Exists(Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + this.ini.IniReadValue("ArmA3", "WastelandVersion")))
                    {
                        num2++;
                    }
                }
                catch
                {
                    return;
                }
            }
            // If any of the four files is missing, the timer stops, a balloon tip shows for 0x1388
            // = 5000 ms and CheckLocalFiles runs. Nothing here restarts the timer, so the notice
            // comes once per timer start. When all four are present the button turns white and
            // polling goes on.
            if (num2 != 4)
            {
                this.btnDownload.ForeColor = Color.Red;
                this.CheckDownload.Stop();
                this.ESnotifyIcon.ShowBalloonTip(0x1388, "", "Mission's Update vorhanden", ToolTipIcon.Info);
                this.CheckLocalFiles();
            }
            else
            {
                this.btnDownload.ForeColor = Color.White;
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Switches the main view to the Australia server. It sets selHive, highlights only this
        /// button, resets the five info rows to orange "-/-" with server captions, hides all
        /// download controls and the other server panels, shows the info widgets and then calls
        /// australia_info.
        /// </summary>
        private void buttonAustralia_Click(object sender, EventArgs e)
        {
            this.selHive = this.australia_ip;
            this.btnWasteland.BackColor = Color.Transparent;
            this.button1.BackColor = Color.Transparent;
            this.btnRust.BackColor = Color.Transparent;
            this.btnDownload.BackColor = Color.Transparent;
            this.btnNews.BackColor = Color.Transparent;
            this.buttonAustralia.BackColor = Color.Orange;
            this.label10.Text = "Allgemeine Informationen";
            // Changing label1 away from "Download Server:" is what stops CheckDownload_Tick from
            // writing mission status into these shared rows.
            this.label1.Text = "SERVER:";
            this.txtName.Text = "-/-";
            this.txtName.ForeColor = Color.Orange;
            this.label3.Text = "KARTE:";
            this.txtMap.Text = "-/-";
            this.txtMap.ForeColor = Color.Orange;
            this.label7.Text = "SERVERADRESSE:";
            this.txtDomain.Text = "-/-";
            this.txtDomain.ForeColor = Color.Orange;
            this.label8.Text = "PORT:";
            this.txtPort.Text = "-/-";
            this.txtPort.ForeColor = Color.Orange;
            this.label5.Text = "SPIELVERSION:";
            this.txtVersion.Text = "-/-";
            this.txtVersion.ForeColor = Color.Orange;
            this.richTextBox1.Visible = false;
            this.button4.Text = "VERBINDEN";
            this.label2.Visible = true;
            this.label11.Visible = true;
            this.pnLTanoa2.Visible = false;
            this.btnTanoa2.Hide();
            this.downloadServer.Hide();
            this.downloadServer1.Hide();
            this.downloadFile.Hide();
            this.downloadFile1.Hide();
            this.downloadSize.Hide();
            this.downloadSize1.Hide();
            this.downloadSpeed.Hide();
            this.downloadSpeed1.Hide();
            this.downloadStatus.Hide();
            this.gedownloaded.Hide();
            this.gedownloaded1.Hide();
            this.geaendert.Hide();
            this.geaendert1.Hide();
            this.geloescht.Hide();
            this.geloescht1.Hide();
            this.downloadStatus1.Hide();
            this.downloadProgressBar1.Hide();
            this.downloadProgressBar.Hide();
            this.modownloadbutton.Hide();
            this.downloadpanel.Hide();
            this.pnlDownload.Hide();
            this.updateMission.Hide();
            this.pnLTanoa.Visible = false;
            this.pnlHive1.Visible = false;
            this.pnlHive2.Visible = false;
            this.txtWastelandTitle.Show();
            this.lblStatusTitle.Show();
            this.txtWastelandTitle.Text = "AUSTRALIA";
            this.btnRules.Hide();
            this.btnHive1.Hide();
            this.btnHive2.Hide();
            this.btnTanoa.Hide();
            this.btnForum.Show();
            this.pnlForum.Visible = true;
            this.pnlRules.Visible = false;
            this.groupBox1.Show();
            this.groupBox1.Text = "Spieler Übersicht";
            this.label1.Show();
            this.label3.Show();
            this.label4.Show();
            this.label5.Show();
            this.label6.Show();
            this.label7.Show();
            this.label8.Show();
            this.label9.Show();
            this.txtCountPlayers.Show();
            this.txtDomain.Show();
            this.txtMap.Show();
            this.txtName.Show();
            this.txtPing.Show();
            this.txtPort.Show();
            this.txtStatus.Show();
            this.txtVersion.Show();
            this.txtWastelandTitle.Show();
            this.lbPlayers.Show();
            this.btnSync.Show();
            this.button4.Show();
            this.pnlLeft.Show();
            this.pnlRight.Show();
            this.pnlBottom.Show();
            this.pnlUpper.Show();
            this.label10.Show();
            this.australia_info();
        }

        /// <summary>
        /// Switches to the hive4 server. hive4_info is called before selHive changes, and pnLTanoa2
        /// becomes the only visible server panel. Unlike buttonAustralia_Click, it resets no
        /// captions or placeholder texts and hides the title text.
        /// </summary>
        private void btnTanoa2_Click(object sender, EventArgs e)
        {
            this.hive4_info();
            this.selHive = this.hive4_ip;
            this.pnlHive1.Visible = false;
            this.pnlHive2.Visible = false;
            this.pnLTanoa.Visible = false;
            this.pnLTanoa2.Visible = true;
            this.groupBox1.Show();
            this.groupBox1.Text = "Spieler Übersicht";
            this.label1.Show();
            this.label3.Show();
            this.label4.Show();
            this.label5.Show();
            this.label6.Show();
            this.label7.Show();
            this.label8.Show();
            this.label9.Show();
            this.txtCountPlayers.Show();
            this.txtDomain.Show();
            this.txtMap.Show();
            this.txtName.Show();
            this.txtPing.Show();
            this.txtPort.Show();
            this.txtStatus.Show();
            this.lblStatusTitle.Show();
            this.txtVersion.Show();
            this.txtWastelandTitle.Hide();
            this.lbPlayers.Show();
            this.btnSync.Show();
            this.button4.Show();
            this.pnlLeft.Show();
            this.pnlRight.Show();
            this.pnlBottom.Show();
            this.label10.Show();
            this.pnlUpper.Show();
        }

        /// <summary>
        /// Launches the game connected to the hive4 host. The option mapping is the same as in
        /// startLansanexAustralia, but a single combined check covers both paths with one message.
        /// There is no password argument and no host notification.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if ((this.settings.IniReadValue("ArmASettings", "ArmAPfad") == "") || (this.settings.IniReadValue("SteamSettings", "SteamPfad") == ""))
            {
                MessageBox.Show("Geb bitte erst ein Pfad an!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                ProcessStartInfo info = new ProcessStartInfo();
                string str = "";
                string str2 = "";
                string str3 = "";
                string str4 = "";
                string str6 = "";
                string str7 = "";
                string str8 = "";
                string str9 = "";
                string str10 = "";
                string str11 = "";
                string str12 = "";
                string str13 = "";
                selHive = this.hive4_ip;
                if (this.settings.IniReadValue("ArmAParameter", "Mods") == "true")
                {
                    // Here ModsPfad follows -mod= directly, with no @Lansanex entry in front of
                    // it.
                    str12 = "\"-mod=" + this.settings.IniReadValue("ArmAParameter", "ModsPfad");
                    if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + @"!Workshop\@LansanexArtemTool\Addons\LansanexArtemTool.pbo"))
                    {
                        str12 = str12 + ";" + settings.IniReadValue("ArmASettings", "ArmAPfad") + @"!Workshop\@LansanexArtemTool";
                        if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + @"@Lansanex-Gaming\Addons\LansanexServerTest.pbo"))
                        {
                            str12 = str12 + ";@Lansanex-Gaming;" + ESModsPfad + @"\@JalveZo;""";
                        }
                        else
                        {
                            str12 = str12 + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Temp\JalveZo\Mods\@JalveZo;""";
                        }
                    }
                    else
                    {
                        str12 = str12 + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Temp\JalveZo\Mods\@JalveZo;""";
                    }
                }
                else
                {
                    // Without custom mods the list starts empty, so each branch below begins with
                    // ';'. For example the fallback gives
                    // "-mod=;<LocalAppData>\Temp\JalveZo\Mods\@JalveZo;".
                    str12 = "\"-mod=";
                    if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + @"!Workshop\@LansanexArtemTool\Addons\LansanexArtemTool.pbo"))
                    {
                        str12 = str12 + ";" + settings.IniReadValue("ArmASettings", "ArmAPfad") + @"!Workshop\@LansanexArtemTool";
                        if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + @"@Lansanex-Gaming\Addons\LansanexServerTest.pbo"))
                        {
                            str12 = str12 + ";@Lansanex-Gaming;" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Temp\JalveZo\Mods\@JalveZo;""";
                        }
                        else
                        {
                            str12 = str12 + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Temp\JalveZo\Mods\@JalveZo;""";
                        }
                    }
                    else
                    {
                        str12 = str12 + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Temp\JalveZo\Mods\@JalveZo;""";
                    }
                }
                if (this.settings.IniReadValue("ArmAParameter", "ArmaVersion") == "32-bit")
                {
                    str = "Arma3.exe";
                }
                else
                {
                    str = "Arma3_x64.exe";
                }
                if (this.settings.IniReadValue("ArmAParameter", "SkipIntro") == "true")
                {
                    str6 = "-skipIntro";
                }
                if (this.settings.IniReadValue("ArmAParameter", "NoSplash") == "true")
                {
                    str7 = "-noSplash";
                }
                if (this.settings.IniReadValue("ArmAParameter", "Fenstermodus") == "true")
                {
                    str8 = "-window";
                }
                if (this.settings.IniReadValue("ArmAParameter", "Hyper") == "true")
                {
                    str10 = "-enableHT";
                }
                if (this.settings.IniReadValue("ArmAParameter", "hugePages") == "true")
                {
                    str9 = "-hugePages";
                }
                str11 = "\"-name=" + this.settings.IniReadValue("ArmAParameter", "Profil") + "\"";
                if (this.settings.IniReadValue("ArmAParameter", "Malloc") == "true")
                {
                    str2 = "-malloc=" + this.settings.IniReadValue("ArmAParameter", "MallocStatus");
                }
                if (this.settings.IniReadValue("ArmAParameter", "RAM") == "true")
                {
                    string str14 = this.settings.IniReadValue("ArmAParameter", "RAMStauts");
                    if (str14 != null)
                    {
                        if (!(str14 == "64 GB"))
                        {
                            if (str14 == "32 GB")
                            {
                                str3 = "-maxmem=32768";
                            }
                            else if (str14 == "16 GB")
                            {
                                str3 = "-maxmem=16384";
                            }
                            else if (str14 == "8 GB")
                            {
                                str3 = "-maxmem=8192";
                            }
                            else if (str14 == "4 GB")
                            {
                                str3 = "-maxmem=4096";
                            }
                        }
                        else
                        {
                            str3 = "-maxmem=65536";
                        }
                    }
                }
                if (this.settings.IniReadValue("ArmAParameter", "WELT") == "true")
                {
                    string str15 = this.settings.IniReadValue("ArmAParameter", "WeltStatus");
                    if (str15 != null)
                    {
                        if (!(str15 == "Altis Island"))
                        {
                            if (str15 == "Empty World")
                            {
                                str4 = "-world=empty";
                            }
                            else if (str15 == "Stratis Island")
                            {
                                str4 = "-world=stratis";
                            }
                            else if (str15 == "Virtual Reality")
                            {
                                str4 = "-world=VR";
                            }
                        }
                        else
                        {
                            str4 = "-world=altis";
                        }
                    }
                }
                str13 = "hive4.gameserver.example";
                info.FileName = this.settings.IniReadValue("ArmASettings", "ArmAPfad") + "arma3battleye.exe";
                // Same argument layout as the Australia launch, with different variable names: {1}
                // is str6 (skip intro), {5} str11 (profile), {9} str3 (maxmem) and {11} str12 (mod
                // list).
                info.Arguments = string.Format("-exe {0} {1} {2} {3} {4} {5} {6} {7} {8} {9} -connect={10} {11} -port=2302", new object[] { str, str6, str7, str2, str8, str11, str9, str10, str4, str3, str13, str12 });
                info.UseShellExecute = true;
                info.Verb = "runas";
                try
                {
                    Process.Start(info);
                    base.WindowState = FormWindowState.Minimized;
                }
                catch (Win32Exception exception)
                {
                    // Same error handling as the Australia launch. Cancel code 0x4c7 gets the
                    // cancel message, every other code the folder hint, and the window is restored
                    // in both cases.
                    if (exception.NativeErrorCode == 0x4c7)
                    {
                        MessageBox.Show("Verbindung abgebrochen.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        base.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        MessageBox.Show("Gebe bitte erst deinen Arma 3 Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        base.WindowState = FormWindowState.Normal;
                    }
                }
            }
        }

        private void label13_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the Info link from ini only if it parses as an absolute http or https URI, so
        /// relative values and other schemes never reach the shell. The host notification is sent
        /// either way, and any failure in it is ignored.
        /// </summary>
        private void btnInfo_Click(object sender, EventArgs e)
        {
            Uri infoUri;
            if (Uri.TryCreate(this.ini.IniReadValue("ESLinks", "Info"), UriKind.Absolute, out infoUri)
                && (infoUri.Scheme == Uri.UriSchemeHttp || infoUri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(infoUri.AbsoluteUri);
            }
            try
            {
                this.Socket.SendMessageToHost(System.Environment.UserName + ": Tutorial");
            }
            catch { }
        }
    }
}
