/*
 * Downloads and checks the mod files listed in ESModServer.ini for the launcher form. Each list
 * line is a relative path and a byte size joined by '*'. The click handler of modownloadbutton
 * deletes local files under the @Lansanex folder that the list does not mention, then downloads
 * each listed file that is missing or whose size differs. The same button starts, pauses and
 * resumes, and its caption picks the mode: a pause click sets breakDownload, the running pass
 * reads it after its current file, and ModStatus then restores the buttons on its own thread.
 * After a full pass, the total size on disk is compared with the listed total; a mismatch causes
 * one re-check through a second click with downloadAustralia2 set, and a second mismatch shows an
 * error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CircularProgressBar;
using Microsoft.Win32;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Threading;
using WinFormAnimation;
using Socket;

namespace JalveZo
{
    public partial class JalveZo : Form
    {
        #region ModTeil
        /// <summary>
        /// Its caption selects the mode: HERUNTERLADEN asks for confirmation first, PAUSIEREN only
        /// raises breakDownload and returns, FORTSETZEN clears it and runs a new pass, and any
        /// other caption (such as ÜBERPRÜFEN) goes straight to the pass. A resumed pass starts
        /// again at the first list line, but files whose local size already matches are not
        /// downloaded again.
        /// </summary>
        async void modownloadbutton_Click(object sender, EventArgs e)
        {
            // The re-check below sets modCooldown to false before it clicks the button itself, so
            // that repeated call gets past this guard.
            if (modCooldown == true)
            {
                return;
            }

            // Each click that passes the guard starts UpdatemodCooldown on a new STA thread, pause
            // clicks included.
            modCooldown1 = new Thread(UpdatemodCooldown);
            modCooldown1.SetApartmentState(ApartmentState.STA); //Set the thread to STA
            modCooldown1.Start();

            // Sums the second '*'-separated field of every line into count33, the expected byte
            // total that the end of the pass compares with the disk. Example: 'addons/a.pbo*1000'
            // and 'addons/b.pbo*2000' give 3000. A line without a second field throws an
            // IndexOutOfRangeException here.
            StreamReader r = new StreamReader(ESDataPfad + "\\ESModServer.ini");
            long count33 = 0;
            string lbPlayer;
            while ((lbPlayer = r.ReadLine()) != null)
            {
                string[] tmpgPlayer = lbPlayer.Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
                count33 += System.Convert.ToInt64(tmpgPlayer[1]);
            }

            r.Close();
            if (modownloadbutton.Text == "HERUNTERLADEN")
            {
                // Builds the same total again to show the required space in gigabytes. modOffen is
                // rewritten after every line, so the dialog shows the full sum. Example:
                // 1610612736 bytes / 1024 / 1024 / 1024 = 1.50 GB.
                string modOffen = "";
                long tmpFilesLenghtOf2 = 00;
                StreamReader r7 = new StreamReader(ESDataPfad + "\\ESModServer.ini");
                string lbPlayer7;
                while ((lbPlayer7 = r7.ReadLine()) != null)
                {
                    string[] tmpgPlayer2 = lbPlayer7.Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
                    tmpFilesLenghtOf2 += System.Convert.ToInt64(tmpgPlayer2[1]);
                    double test = tmpFilesLenghtOf2 / 1024d / 1024d / 1024d;
                    modOffen = test.ToString("0.00 GB");
                }
                r7.Close();


                DialogResult result1 = MessageBox.Show("Möchtest Du die denn Lansanex-AustraliaLife Mod downloaden? \n\nAchte darauf, dass Du den richtigen ArmA3 Pfad hinterlegt hast\n\nDu brauchst mindestens " + modOffen + " freien Festplattenspeicher!", "AustraliaLife", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                // Answering No ends the click with nothing changed. Yes sends a notification and
                // then falls through to the pass.
                if (result1 == DialogResult.Yes)
                {
                    // Any exception from the notification is swallowed, so the download goes on.
                    try
                    {
                        Socket.SendMessageToHost(Environment.UserName + ": Ladet Australia zum ersten mal Runter");
                    }
                    catch
                    {

                    }
                }
                else if (result1 == DialogResult.No)
                {
                    return;

                }
            }

            // Pausing disables the button and returns at once. The pass that is still running
            // finishes its current file before it reads the flag.
            if (modownloadbutton.Text == "PAUSIEREN")
            {
                breakDownload = true;
                modownloadbutton.Text = "BITTE WARTEN";
                modownloadbutton.ForeColor = System.Drawing.Color.Orange;
                modownloadbutton.Enabled = false;
                return;
            }


            // Resuming shows PAUSIEREN but leaves the button disabled until the pass re-enables it
            // after creating the folders.
            if (modownloadbutton.Text == "FORTSETZEN")
            {
                breakDownload = false;
                modownloadbutton.Text = "PAUSIEREN";
                modownloadbutton.ForeColor = System.Drawing.Color.Red;
                modownloadbutton.Enabled = false;
                await System.Threading.Tasks.Task.Delay(500);
                button1.Enabled = false;
                btnWasteland.Enabled = false;
                btnClose.Enabled = false;
                btnRust.Enabled = false;
                btnDownload.Enabled = false;
                btnNews.Enabled = false;
                buttonAustralia.Enabled = false;
                btnSettings.Enabled = false;
            }

            // Derives the install folder from the default value of the ts3server protocol command.
            // Example: "C:\Apps\Client\ts3client_win64.exe" "%1" gets a '\' appended and its
            // quotes removed, "Client\" becomes "Client", and dropping "ts3client_win64.exe %1"
            // leaves C:\Apps\Client\. Without the key, installDir stays empty.
            RegistryKey rk2 = Registry.ClassesRoot;
            rk2 = rk2.OpenSubKey("ts3server\\shell\\open\\command");
            string installDir = "";
            if (rk2 != null)
            {
                StringBuilder sb = new StringBuilder(rk2.GetValue("").ToString() + "/");
                sb.Replace("/", "\\");
                sb.Replace("\"", "");
                sb.Replace("Client\\", "Client");
                sb.Replace("ts3client_win64.exe %1", "");
                sb.Replace("ts3client_win32.exe %1", "");
                installDir = sb.ToString();
            }

            // With an empty installDir, this path is relative to the current working directory.
            if (!File.Exists(installDir + "plugins\\task_force_radio_win64.dll"))
            {
                DialogResult result3 = MessageBox.Show("Du benötigst TaskForceRadio\n\nDein TeamSpeak 3 wird geschlossen!\n\nInstallieren? ", "AustraliaLife", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                // No ends the click. Yes ends every ts3client_win64 and ts3client_win32 process
                // before the plugin DLLs are written into the plugins folder.
                if (result3 == DialogResult.Yes)
                {
                    foreach (Process game in Process.GetProcessesByName("ts3client_win64"))
                    {
                        game.Kill();
                    }
                    foreach (Process game in Process.GetProcessesByName("ts3client_win32"))
                    {
                        game.Kill();
                    }
                    // Both branches download the same two DLLs, and the first also creates the
                    // plugins folder. A failed download only shows an error; the ts3server link is
                    // opened either way.
                    try
                    {
                        if (!Directory.Exists(installDir + "plugins"))
                        {
                            Directory.CreateDirectory(installDir + "plugins");
                            Client.DownloadFile("http://launcher.modhub.example/JalveZo/TaskForceRadio/task_force_radio_win32.dll", installDir + "\\plugins\\task_force_radio_win32.dll");
                            Client.DownloadFile("http://launcher.modhub.example/JalveZo/TaskForceRadio/task_force_radio_win64.dll", installDir + "\\plugins\\task_force_radio_win64.dll");

                        }
                        else
                        {
                            Client.DownloadFile("http://launcher.modhub.example/JalveZo/TaskForceRadio/task_force_radio_win32.dll", installDir + "\\plugins\\task_force_radio_win32.dll");
                            Client.DownloadFile("http://launcher.modhub.example/JalveZo/TaskForceRadio/task_force_radio_win64.dll", installDir + "\\plugins\\task_force_radio_win64.dll");
                        }
                    }
                    catch
                    {
                        MessageBox.Show("TaskForceRadio konnte nicht installiert werden!", "AustraliaLife", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    Process.Start("ts3server://ts.modhub.example");
                }
                else if (result3 == DialogResult.No)
                {
                    return;

                }
            }

            updateMission.PerformClick();

            // The navigation buttons stay disabled for the whole pass. They are enabled again when
            // the last list line is reached, at the end of the pass, or by ModStatus after a
            // pause.
            modownloadbutton.Enabled = false;
            button1.Enabled = false;
            btnWasteland.Enabled = false;
            btnClose.Enabled = false;
            btnRust.Enabled = false;
            btnDownload.Enabled = false;
            btnNews.Enabled = false;
            buttonAustralia.Enabled = false;
            btnSettings.Enabled = false;
            // Whether this pass re-checks after a pass that missed the listed size.
            bool wiederholung = downloadAustralia2;
            // A re-check pass waits one second before it starts.
            if (downloadAustralia2 == true)
            {
                await System.Threading.Tasks.Task.Delay(1000);
            }
            
            Thread.Sleep(50);
            // lineCount counts every line, blank ones included, and becomes the maximum of the
            // list progress bar. count rises by one per line read, so the bar is full when the
            // list is used up.
            var lineCount = File.ReadLines(ESDataPfad + "\\ESModServer.ini").Count();
            downloadFile1.Text = string.Format("{0}", lineCount);
            StreamReader file = new StreamReader(ESDataPfad + "\\ESModServer.ini");
            sw.Start();
            long count = 0;
            // Creates @Lansanex and its fixed subfolders under the ArmAPfad setting. The setting
            // is joined without a separator, so it has to end with a backslash.
            if (!System.IO.Directory.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex"))
            {
                System.IO.Directory.CreateDirectory(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex");
            }
            if (!System.IO.Directory.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\addons"))
            {
                System.IO.Directory.CreateDirectory(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\addons");
            }
            if (!System.IO.Directory.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\userconfig"))
            {
                System.IO.Directory.CreateDirectory(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\userconfig");
            }
            if (!System.IO.Directory.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\userconfig" + "\\ace"))
            {
                System.IO.Directory.CreateDirectory(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\userconfig" + "\\ace");
            }
            if (!System.IO.Directory.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\userconfig" + "\\task_force_radio"))
            {
                System.IO.Directory.CreateDirectory(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\userconfig" + "\\task_force_radio");
            }


            modownloadbutton.Enabled = true;
            modownloadbutton.Text = "PAUSIEREN";
            modownloadbutton.ForeColor = System.Drawing.Color.Red;
            downloadProgressBar1.Maximum = lineCount;
            downloadFile1.Text = string.Format("{0}/{1}", count, lineCount);

            // Deletes every file under the mod folder whose relative path, with '/' separators, is
            // not found anywhere in the list text. Example: ...\@Lansanex\addons\old.pbo becomes
            // addons/old.pbo and is deleted unless that text occurs in the list. Because the test
            // looks for a substring, a path that is part of a longer listed path is kept. The list
            // file is read again for every file.
            var dir10 = new DirectoryInfo(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\");
            if (dir10 != null)
            {
                FileInfo[] files10 = dir10.GetFiles("*", SearchOption.AllDirectories);
                if (files10.Length != 0)
                {
                    foreach (var file10 in files10)
                    {
                        StringBuilder zeilea = new StringBuilder(file10.FullName);
                        zeilea.Replace(dir10.FullName, "");
                        zeilea.Replace("\\", "/");
                        if (!System.IO.File.ReadAllText(ESDataPfad + "\\ESModServer.ini").Contains(zeilea.ToString()))
                        {
                            System.IO.File.Delete(file10.FullName);
                            del += 1;
                            geloescht1.Text = "" + del;
                            if (del == 0)
                            {
                                geloescht1.Text = "0";
                            }
                            if (geae == 0)
                            {
                                geaendert1.Text = "0";
                            }
                            if (gedoe == 0)
                            {
                                gedownloaded1.Text = "0";
                            }
                        }
                    }
                }

            }


            // Each line goes one of two ways. If the local file exists but its size differs, it is
            // downloaded again and counted in geae. If reading its size throws, for example
            // because the file is missing, it goes to the c == 1 branch and is counted in gedoe.
            while (file.ReadLine() is string downloadfiles)
            {

                string[] splitedNames = downloadfiles.Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
                count += 1;
                downloadProgressBar1.Value = int.Parse(count.ToString());

                int c = 0;
                try
                {
                    StringBuilder newdownloadName = new StringBuilder(splitedNames[0]);
                    newdownloadName.Replace("/", "\\");
                    long filesInfo1 = new System.IO.FileInfo(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\" + newdownloadName).Length;
                    // Sizes are compared as text, so the listed field must be the plain decimal
                    // length: '2048' matches a 2048-byte file.
                    if (splitedNames[1] != filesInfo1.ToString())
                    {
                        StringBuilder zeile = new StringBuilder(splitedNames[0]);
                        zeile.Replace("addons/", "");
                        zeile.Replace("userconfig/ace/", "");
                        zeile.Replace("userconfig/task_force_radio/", "");
                        downloadStatus1.Text = zeile.ToString();

                        try
                        {
                            // A path that would leave the mod folder throws into the empty catch
                            // below, so that file is neither downloaded nor counted.
                            if (!LiegtImModOrdner(splitedNames[0]))
                            {
                                throw new IOException("Pfad liegt außerhalb des Mod-Ordners: " + splitedNames[0]);
                            }

                            // Removing each handler before adding it keeps it attached exactly
                            // once to the shared Client, however many files follow. Restarting sw
                            // makes the shown speed per file.
                            Client.DownloadProgressChanged -= Client_DownloadProgressChanged_Mod;
                            Client.DownloadFileCompleted -= Client_DownloadFileCompleted_Mod;
                            Client.DownloadProgressChanged += Client_DownloadProgressChanged_Mod;
                            Client.DownloadFileCompleted += Client_DownloadFileCompleted_Mod;
                            sw.Restart();
                            // The source is the ModPfadServer setting, then
                            // LansanexMods/@Lansanex/, then the listed path. The target keeps the
                            // forward slashes, which Windows accepts as separators.
                            await Client.DownloadFileTaskAsync(new Uri(ini.IniReadValue("ESModConfig", "ModPfadServer") + "LansanexMods/@Lansanex/" + splitedNames[0]), settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\" + splitedNames[0]);

                            var file2Info = new FileInfo(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\" + splitedNames[0]);

                            while (file2Info.Length.ToString() == splitedNames[1])
                            {
                                await System.Threading.Tasks.Task.Delay(300);
                                break;
                            }
                            // geae counts replaced files for geaendert1; del and gedoe do the same
                            // for deleted files and new files.
                            geae += 1;
                            geaendert1.Text = geae.ToString();
                            if (del == 0)
                            {
                                geloescht1.Text = "0";
                            }
                            if (geae == 0)
                            {
                                geaendert1.Text = "0";
                            }
                            if (gedoe == 0)
                            {
                                gedownloaded1.Text = "0";
                            }
                        }
                        catch
                        {

                        }
                        await System.Threading.Tasks.Task.Delay(300);
                    }
                }
                catch
                {
                    // Any exception in the size test or the path building sends the line to the
                    // new-file branch. Exceptions from the download itself are caught by the inner
                    // catch and do not.
                    c = 1;
                }

                // The new-file branch repeats the download steps above but counts into gedoe. If
                // the line has no fields at all, this branch throws on splitedNames[0].
                if (c == 1)
                {
                    StringBuilder zeile = new StringBuilder(splitedNames[0]);
                    zeile.Replace("addons/", "");
                    zeile.Replace("userconfig/ace/", "");
                    zeile.Replace("userconfig/task_force_radio/", "");
                    downloadStatus1.Text = zeile.ToString();

                    try
                    {
                        if (!LiegtImModOrdner(splitedNames[0]))
                        {
                            throw new IOException("Pfad liegt außerhalb des Mod-Ordners: " + splitedNames[0]);
                        }
                        Client.DownloadProgressChanged -= Client_DownloadProgressChanged_Mod;
                        Client.DownloadFileCompleted -= Client_DownloadFileCompleted_Mod;
                        Client.DownloadProgressChanged += Client_DownloadProgressChanged_Mod;
                        Client.DownloadFileCompleted += Client_DownloadFileCompleted_Mod;
                        sw.Restart();
                        await Client.DownloadFileTaskAsync(new Uri(ini.IniReadValue("ESModConfig", "ModPfadServer") + "LansanexMods/@Lansanex/" + splitedNames[0]), settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\" + splitedNames[0]);

                        var file2Info = new FileInfo(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\" + splitedNames[0]);

                        while (file2Info.Length.ToString() == splitedNames[1])
                        {
                            await System.Threading.Tasks.Task.Delay(300);
                            break;
                        }
                        gedoe += 1;
                        this.BeginInvoke(new MethodInvoker(() => gedownloaded1.Text = gedoe.ToString()));
                        if (del == 0)
                        {
                            geloescht1.Text = "0";
                        }
                        if (geae == 0)
                        {
                            geaendert1.Text = "0";
                        }
                        if (gedoe == 0)
                        {
                            gedownloaded1.Text = "0";
                        }
                    }
                    catch
                    {

                    }
                    await System.Threading.Tasks.Task.Delay(300);

                    // downloadAustralia is set by the completed handler and is cleared here after
                    // each new-file download.
                    while (downloadAustralia == true)
                    {
                        await System.Threading.Tasks.Task.Delay(300);
                        break;
                    }
                    downloadAustralia = false;
                }

                downloadFile1.Text = string.Format("{0}/{1}", count, lineCount);
                // Waits 3 s when a counter equals a multiple of 25 from 25 to 1000. The test only
                // looks at the counter's value, so it also matches on later lines while the
                // counter stays at that multiple.
                if (geae == 25||geae == 50||geae == 75||geae == 100||geae == 125||geae == 150||geae == 175||geae == 200||geae == 225||geae == 250||geae == 275||geae == 300 ||geae == 325 ||geae == 350 ||geae == 375 ||geae == 400 ||geae == 425 ||geae == 450 ||geae == 475 ||geae == 500 ||geae == 525 ||geae == 550 ||geae == 575 ||geae == 600 ||geae == 625 ||geae == 650 ||geae == 675 ||geae == 700 ||geae == 725 ||geae == 750 ||geae == 775 ||geae == 800 ||geae == 825 ||geae == 850||geae == 875||geae == 900||geae == 925||geae == 950 ||geae == 975 ||geae == 1000)
                {
                    await System.Threading.Tasks.Task.Delay(3000);
                }

                if (gedoe == 25 || gedoe == 50 || gedoe == 75 || gedoe == 100 || gedoe == 125 || gedoe == 150 || gedoe == 175 || gedoe == 200 || gedoe == 225 || gedoe == 250 || gedoe == 275 || gedoe == 300 || gedoe == 325 || gedoe == 350 || gedoe == 375 || gedoe == 400 || gedoe == 425 || gedoe == 450 || gedoe == 475 || gedoe == 500 || gedoe == 525 || gedoe == 550 || gedoe == 575 || gedoe == 600 || gedoe == 625 || gedoe == 650 || gedoe == 675 || gedoe == 700 || gedoe == 725 || gedoe == 750 || gedoe == 775 || gedoe == 800 || gedoe == 825 || gedoe == 850 || gedoe == 875 || gedoe == 900 || gedoe == 925 || gedoe == 950 || gedoe == 975 || gedoe == 1000)
                {
                    await System.Threading.Tasks.Task.Delay(3000);
                }

                // On the last line the display and buttons are reset here. The loop still runs the
                // pause check below before it ends.
                if (count == lineCount)
                {
                    sw.Reset();
                    downloadFile1.Text = "Aktuell";
                    downloadSpeed1.Text = "-/-";
                    downloadSize1.Text = "-/-";
                    downloadStatus1.Text = "-/-";
                    modownloadbutton.Enabled = true;
                    modownloadbutton.Text = "ÜBERPRÜFEN";
                    modownloadbutton.ForeColor = System.Drawing.Color.Transparent;
                    button1.Enabled = true;
                    btnWasteland.Enabled = true;
                    btnClose.Enabled = true;
                    btnRust.Enabled = true;
                    btnDownload.Enabled = true;
                    btnNews.Enabled = true;
                    buttonAustralia.Enabled = true;
                    btnSettings.Enabled = true;
                    downloadAustralia2 = false;
                    downloadAustralia2 = false;


                    // When viaVerbindugAustralia is set, startLansanexAustralia runs 0.7 s after
                    // the finished pass. The flag is cleared first, so this happens once.
                    if (viaVerbindugAustralia == true)
                    {
                        await System.Threading.Tasks.Task.Delay(700);
                        viaVerbindugAustralia = false;
                        startLansanexAustralia();
                    }
                }

                // A pause takes effect only here, after the current line. ModStatus then runs on a
                // new STA thread to restore the buttons.
                if (breakDownload)
                {
                    if (downloadProgressBar.Value == 100)
                    {
                        StartModStatus = new Thread(ModStatus);
                        StartModStatus.SetApartmentState(ApartmentState.STA); //Set the thread to STA
                        StartModStatus.Start();
                    }
                    file.Close();
                    break;
                }

            }
            file.Close();

            if (breakDownload)
            {
                // A pause before any download reached full progress shows FORTSETZEN as well.
                StartModStatus = new Thread(ModStatus);
                StartModStatus.SetApartmentState(ApartmentState.STA); //Set the thread to STA
                StartModStatus.Start();
                file.Close();
                return;
            }
            // Sums the sizes of all files now under the mod folder. Example: a list total of 3000
            // and 2990 bytes on disk count as a mismatch.
            var dir= new DirectoryInfo(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\");
            long tmpmodFilesLenght56 = 0;
            if (dir != null)
            {
                FileInfo[] files = dir.GetFiles("*", SearchOption.AllDirectories);
                if (files.Length != 0)
                {
                    foreach (var modFile in files)
                    {
                        tmpmodFilesLenght56 = tmpmodFilesLenght56 + System.Convert.ToInt64(modFile.Length);
                    }
                }
            }
            // wiederholung holds the downloadAustralia2 value from the start of this click. So the
            // first mismatch starts exactly one re-check through a new click, and a mismatch in
            // that re-check goes to the error below.
            if (count33 != tmpmodFilesLenght56 && !wiederholung)
            {
                await System.Threading.Tasks.Task.Delay(500);
                downloadAustralia2 = true;
                modCooldown = false;
                modownloadbutton.PerformClick();
            }
            else
            {
                // The re-check missed the size as well: it ends here instead of starting again.
                if (count33 != tmpmodFilesLenght56)
                {
                    MessageBox.Show("Die Mod konnte nicht vollständig heruntergeladen werden!\n\nVersuche es später noch einmal.", "AustraliaLife", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                downloadFile1.Text = count33 == tmpmodFilesLenght56 ? "Aktuell" : "Unvollständig";
                downloadSpeed1.Text = "-/-";
                downloadSize1.Text = "-/-";
                downloadStatus1.Text = "-/-";
                modownloadbutton.Enabled = true;
                modownloadbutton.Text = "ÜBERPRÜFEN";
                modownloadbutton.ForeColor = System.Drawing.Color.Transparent;
                button1.Enabled = true;
                btnWasteland.Enabled = true;
                btnClose.Enabled = true;
                btnRust.Enabled = true;
                btnDownload.Enabled = true;
                btnNews.Enabled = true;
                buttonAustralia.Enabled = true;
                btnSettings.Enabled = true;
                downloadAustralia2 = false;
                // The counters are reset only here, so a first pass and its re-check add to the
                // same totals.
                del= 0;
                geae = 0;
                gedoe = 0;

                if (viaVerbindugAustralia == true)
                {
                    await System.Threading.Tasks.Task.Delay(700);
                    viaVerbindugAustralia = false;
                    startLansanexAustralia();
                }
            }

        }

        /// <summary>
        /// Only acts if breakDownload is set when it starts. It then waits 1.5 s and sets the
        /// button to FORTSETZEN, green and enabled, and enables the other navigation buttons.
        /// </summary>
        async void ModStatus(object obj)
        {

            if (breakDownload)
            {
                await System.Threading.Tasks.Task.Delay(1500);

                // ModStatus runs on a thread that does not own these controls, so each change is
                // sent to the owning thread through Invoke.
                modownloadbutton.Invoke(new MethodInvoker(() => modownloadbutton.Text = "FORTSETZEN"));
                modownloadbutton.Invoke(new MethodInvoker(() => modownloadbutton.ForeColor = System.Drawing.Color.LawnGreen));
                modownloadbutton.Invoke(new MethodInvoker(() => modownloadbutton.Enabled = true));
                button1.Invoke(new MethodInvoker(() => button1.Enabled = true));
                btnWasteland.Invoke(new MethodInvoker(() => btnWasteland.Enabled = true));
                btnClose.Invoke(new MethodInvoker(() => btnClose.Enabled = true));
                btnRust.Invoke(new MethodInvoker(() => btnRust.Enabled = true));
                btnDownload.Invoke(new MethodInvoker(() => btnDownload.Enabled = true));
                btnNews.Invoke(new MethodInvoker(() => btnNews.Enabled = true));
                buttonAustralia.Invoke(new MethodInvoker(() => buttonAustralia.Enabled = true));
                btnSettings.Invoke(new MethodInvoker(() => btnSettings.Enabled = true));
                return;
            }
        }
        /// <summary>
        /// Shows the progress of the current file only; the list progress is on
        /// downloadProgressBar1. Example: 5 MB of 20 MB sets the bar to 25. 10 MB after 4 s on sw
        /// shows 2.50 MB/s. When the total is unknown (not above zero), the bar is left unchanged.
        /// BeginInvoke moves the updates onto the form's thread.
        /// </summary>
        void Client_DownloadProgressChanged_Mod(object sender, DownloadProgressChangedEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                double receive = double.Parse(e.BytesReceived.ToString());
                double total = double.Parse(e.TotalBytesToReceive.ToString());
                double percentage = (receive / total) * 100;
                downloadSize1.Text = (e.BytesReceived / 1024d / 1024d).ToString("0.00 MB") + " / " + (e.TotalBytesToReceive / 1024d / 1024d).ToString("0.00 MB");
                if (total > 0) downloadProgressBar.Value = int.Parse(Math.Truncate(percentage).ToString());
                downloadSpeed1.Text = ((receive / 1024 / 1024) / sw.Elapsed.TotalSeconds).ToString("0.00 MB/s");
            }
            )
            );
        }

        /// <summary>
        /// Sets downloadAustralia on the form's thread once a file finishes. The new-file branch
        /// clears it again.
        /// </summary>
        void Client_DownloadFileCompleted_Mod(object sender, AsyncCompletedEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            downloadAustralia = true)
            );
        }

        private bool LiegtImModOrdner(string relativerPfad)
        {
            try
            {
                string basis = Path.GetFullPath(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex" + "\\");
                string ziel = Path.GetFullPath(basis + relativerPfad);
                return ziel.StartsWith(basis, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }
        #endregion ModTeil


        private void lbPlayers_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the homepage address to Process.Start. The three handlers above have empty
        /// bodies.
        /// </summary>
        private void homePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.modhub.example");
        }
    }
}
