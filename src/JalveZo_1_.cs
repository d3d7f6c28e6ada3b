/*
 * Prepares the launcher at startup and drives its server-selection screen. CheckLocalFiles creates
 * the working folders, fetches missing mod and sound files, and refreshes the version and
 * server-list files. It then finds the install and profile paths, fills the settings file with
 * defaults, syncs the countdown from the server values and colours the download button by how many
 * mission files are cached. The click handlers share the form state: selHive holds the chosen
 * server address, and the per-server panels are toggled so only one is visible. CountAll and the
 * three link handlers read or send over the network.
 */
using System;
using System.Net;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Microsoft.Win32;
using WinFormAnimation;
using System.Media;
using CircularProgressBar;
using System.Text;

namespace JalveZo
{
    public partial class JalveZo : Form

    {
        /// <summary>
        /// Startup routine that must finish its steps in order: folders first, then downloads
        /// (which write into them), then settings (which read the downloaded server file through
        /// ini), then countdown and mission checks. Any early return leaves the later UI state
        /// (labels, timers, button colour) at whatever the designer set.
        /// </summary>
        private void CheckLocalFiles()
        {
            // Each working folder is created only when absent, so repeated starts keep existing
            // content; the downloads below would fail without these folders.
            if (Directory.Exists(ESTempPfad) == false)
            {
                Directory.CreateDirectory(ESTempPfad);
            }
            if (Directory.Exists(ESDataPfad) == false)
            {
                Directory.CreateDirectory(ESDataPfad);
            }
            if (Directory.Exists(ESModsPfad) == false)
            {
                Directory.CreateDirectory(ESModsPfad);
            }

            if (Directory.Exists(ESSetupPfad) == false)
            {
                Directory.CreateDirectory(ESSetupPfad);
            }

            if (Directory.Exists(ESSoundPfad) == false)
            {
                Directory.CreateDirectory(ESSoundPfad);
            }

            if (Directory.Exists(ESSetupPfad) == false)
            {
                Directory.CreateDirectory(ESDataPfad + "\\ESSettings.ini");
            }

            // The mod root and its Addons subfolder are needed before the mod files below can be
            // saved into them.
            if (Directory.Exists(ESModsPfad + @"\@JalveZo") == false)
            {
                Directory.CreateDirectory(ESModsPfad + @"\@JalveZo");
            }

            if (Directory.Exists(ESModsPfad + @"\@JalveZo\Addons") == false)
            {
                Directory.CreateDirectory(ESModsPfad + @"\@JalveZo\Addons");
            }
            // The connection is checked first; a download that fails ends the start with the same message.
            try
            {
                // GetHostEntry throws when the name can't be resolved, which sends control to the
                // catch before any download starts.
                Dns.GetHostEntry("www.google.com");
                // Each mod and sound file is fetched only when it is absent locally; an existing
                // file is not replaced by these checks.
                if (File.Exists(ESSoundPfad + @"\Credits.wav") == false)
                {
                    Client.DownloadFile(@"http://files.clanhost.example/JalveZo/Sound/Credits.wav", ESSoundPfad + @"\Credits.wav");
                }
                if (File.Exists(ESModsPfad + @"\@JalveZo\LansanexLogo.paa") == false)
                {
                    Client.DownloadFile(@"http://files.clanhost.example/JalveZo/Mods/@JalveZo/LansanexLogo.paa", ESModsPfad + @"\@JalveZo\LansanexLogo.paa");
                }
                if (File.Exists(ESModsPfad + @"\@JalveZo\mod.cpp") == false)
                {
                    Client.DownloadFile(@"http://files.clanhost.example/JalveZo/Mods/@JalveZo/mod.cpp", ESModsPfad + @"\@JalveZo\mod.cpp");
                }
                if (File.Exists(ESModsPfad + @"\@JalveZo\Addons\JalveZo.pbo") == false)
                {
                    Client.DownloadFile(@"http://files.clanhost.example/JalveZo/Mods/@JalveZo/Addons/JalveZo.pbo", ESModsPfad + @"\@JalveZo\Addons\JalveZo.pbo");
                }
                if (File.Exists(ESModsPfad + @"\@JalveZo\Addons\JalveZo.pbo.Lansanex-Gaming.bisign") == false)
                {
                    Client.DownloadFile(@"http://files.clanhost.example/JalveZo/Mods/@JalveZo/Addons/JalveZo.pbo.Lansanex-Gaming.bisign", ESModsPfad + @"\@JalveZo\Addons\JalveZo.pbo.Lansanex-Gaming.bisign");
                }
                // The version file is deleted and downloaded again on every start, so the local
                // copy always matches the server's file at launch time.
                if (File.Exists(ESDataPfad + "\\UpdateVersion.ini") == true)
                {
                    File.Delete(ESDataPfad + "\\UpdateVersion.ini");
                    Client.DownloadFile(@"http://files.clanhost.example/JalveZo/Data/UpdateVersion.ini", ESDataPfad + "\\UpdateVersion.ini");
                }
                else { Client.DownloadFile(@"http://files.clanhost.example/JalveZo/Data/UpdateVersion.ini", ESDataPfad + "\\UpdateVersion.ini");  }
                // The server base address comes from the ModPfadServer key and is joined by plain
                // concatenation, so a value such as "base/" gives
                // "base/LansanexMods/ESModServer.ini".
                Client.DownloadFile(ini.IniReadValue("ESModConfig", "ModPfadServer") + @"LansanexMods/ESModServer.ini", ESDataPfad + @"\ESModServer.ini");
            }
            catch
            {

                // On any network or file failure in the block above, the user gets an error box,
                // the tray icon is hidden and the launcher shuts down.
                MessageBox.Show("Um den LansanexLaucher zu nutzen, brauchtst du eine Aktive Internetverbindung", "Kein Internet!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ESnotifyIcon.Visible = false;
                // GetProcessesByName returns every process with this name, the running instance
                // included, so Kill can end the current process before Close is reached.
                foreach (Process proc in Process.GetProcessesByName("JalveZo"))
                {
                    proc.Kill();

                }
                Close();
                return;
            }

            // The install path is read from the current user's registry hive; a missing key means
            // the client is not installed and the start is aborted below.
            RegistryKey newKey = Registry.CurrentUser;
            newKey = newKey.OpenSubKey(@"Software\Valve\Steam");
            string SteamPfad = "";
            string ArmA3Pfad = "";
            if (newKey != null)
            {
                // The stored path uses forward slashes; a slash is appended and all slashes are
                // turned into backslashes, so "c:/games/store" becomes "c:\games\store\" with a
                // trailing separator the later concatenations rely on.
                StringBuilder steamPath = new StringBuilder(newKey.GetValue("SteamPath").ToString() + @"/");
                steamPath.Replace(@"/", @"\");
                SteamPfad = steamPath.ToString();
                newKey.Close();
            }
            else
            {
                // Without the registry key the form closes and no settings are written.
                MessageBox.Show("Du hast Steam nicht installiert!", "Kein Steam", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            // The game path is set only when that manifest file exists; otherwise ArmA3Pfad stays
            // empty and is written as such into the settings.
            if (System.IO.File.Exists(SteamPfad + @"\steamapps\appmanifest_107410.acf") == true)
            {

                ArmA3Pfad = SteamPfad + @"steamapps\common\Arma 3\";
            }

            // Profiles are searched in the game folder under the user's documents, recursively
            // through all subfolders.
            if (Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + @"\Arma 3\"))
            {
                DirectoryInfo di = new DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + @"\Arma 3\");
                if (di != null)
                {
                    FileInfo[] ProfileFiles = di.GetFiles("*.3den.Arma3Profile", SearchOption.AllDirectories);
                    if (ProfileFiles.Length > 0)
                    {
                        // Each match overwrites arma3NameProfil, so the last file found wins. The
                        // folder prefix and the suffix are cut off: "…\G\P1.3den.Arma3Profile"
                        // gives "P1", and "…\G\Other\P2\P2.3den.Arma3Profile" gives "Other\P2\P2".
                        foreach (FileInfo ProfiFiles in ProfileFiles)
                        {
                            StringBuilder Name = new StringBuilder(ProfiFiles.FullName);
                            Name.Replace(di.FullName, "");
                            Name.Replace(".3den.Arma3Profile", "");
                            arma3NameProfil = Name.ToString();
                        }
                    }
                }
            }
            // The settings file is built in one of two ways: a missing file gets every default
            // written, while an existing file only has blank keys filled, so values the user
            // changed are kept.
            try
            {
                // First start: every key is written with its default, and the profile name found
                // above is stored.
                if (File.Exists(ESDataPfad + @"\ESSettings.ini") == false)
                {
                    settings.IniWriteValue(@"SteamSettings", @"SteamPfad", SteamPfad, ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmASettings", @"ArmAPfad", ArmA3Pfad, ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"Mods", "false", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"ModsPfad", "", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"SkipIntro", "true", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"NoSplash", "true", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"Fenstermodus", "false", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"Hyper", "true", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"Malloc", "true", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"MallocStatus", "tbb4malloc_bi_x64", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"RAM", "false", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"RAMStauts", "8 GB", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"WELT", "true", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"WeltStatus", "Empty World", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"PerformanceInstalliert", "false", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"PerformanceVersion", "", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"LauncherParameter", @"SoundVersion", "", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"Profil", arma3NameProfil, ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"ArmaVersion", "64-bit", ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"ArmAParameter", @"hugePages", "false", ESDataPfad + @"\ESSettings.ini");
                    // The countdown values come from the server file (ini), so they must already
                    // be downloaded; CountdownFinish and CountdownFinishHeader are not written
                    // here and are copied by the comparison after this block.
                    settings.IniWriteValue(@"Countdown", @"Countdown", ini.IniReadValue("Countdown", "Countdown"), ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"Countdown", @"CountdownText", ini.IniReadValue("Countdown", "CountdownText"), ESDataPfad + @"\ESSettings.ini");
                    settings.IniWriteValue(@"Countdown", @"CountdownDate", ini.IniReadValue("Countdown", "CountdownDate"), ESDataPfad + @"\ESSettings.ini");
                    // ArmAPfad ends with a backslash, so the mod folder name is appended directly;
                    // its existence decides whether the mod flag starts as "true" or "false".
                    if (Directory.Exists(settings.IniReadValue(@"ArmASettings", @"ArmAPfad") + @"@Lansanex"))
                    {
                        settings.IniWriteValue(@"AustraliaMod", @"Aktiviert", "true", ESDataPfad + @"\ESSettings.ini");
                    }

                    else
                    {
                        settings.IniWriteValue(@"AustraliaMod", @"Aktiviert", "false", ESDataPfad + @"\ESSettings.ini");
                    }
                }
                else
                {
                    // Existing file: a key is treated as missing when its read value is empty, and
                    // only then is its default written.
                    if (settings.IniReadValue(@"SteamSettings", @"SteamPfad") == "")
                    {
                        settings.IniWriteValue(@"SteamSettings", @"SteamPfad", SteamPfad, ESDataPfad + @"\ESSettings.ini");

                    }
                    if (settings.IniReadValue(@"ArmASettings", @"ArmAPfad") == "")
                    {
                        settings.IniWriteValue(@"ArmASettings", @"ArmAPfad", ArmA3Pfad, ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"Mods") == "")
                    {

                        settings.IniWriteValue(@"ArmAParameter", @"Mods", "false", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"ModsPfad") == "")
                    {

                        settings.IniWriteValue(@"ArmAParameter", @"ModsPfad", "", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"SkipIntro") == "")
                    {
                        settings.IniWriteValue(@"ArmAParameter", @"SkipIntro", "true", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"NoSplash") == "")
                    {
                        settings.IniWriteValue(@"ArmAParameter", @"NoSplash", "true", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"Fenstermodus") == "")
                    {
                        settings.IniWriteValue(@"ArmAParameter", @"Fenstermodus", "false", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"Hyper") == "")
                    {
                        settings.IniWriteValue(@"ArmAParameter", @"Hyper", "true", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"Malloc") == "")
                    {
                        settings.IniWriteValue(@"ArmAParameter", @"Malloc", "true", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"MallocStatus") == "")
                    {
                        settings.IniWriteValue(@"ArmAParameter", @"MallocStatus", "tbb4malloc_bi_x64", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"RAM") == "")
                    {
                        settings.IniWriteValue(@"ArmAParameter", @"RAM", "false", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"RAMStauts") == "")
                    {
                        settings.IniWriteValue(@"ArmAParameter", @"RAMStauts", "8 GB", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"WELT") == "")
                    {
                        settings.IniWriteValue(@"ArmAParameter", @"WELT", "true", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"WeltStatus") == "")
                    {
                        settings.IniWriteValue(@"ArmAParameter", @"WeltStatus", "Empty World", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"PerformanceInstalliert") == "")
                    {
                        settings.IniWriteValue(@"ArmAParameter", @"PerformanceInstalliert", "false", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"PerformanceVersion") == "")
                    {
                        settings.IniWriteValue(@"ArmAParameter", @"PerformanceVersion", "", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"Profil") == "")
                    {
                        // The profile name is filled in only when blank, so a profile the user
                        // picked is not replaced by the one found in the scan.
                        settings.IniWriteValue(@"ArmAParameter", @"Profil", arma3NameProfil, ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"ArmaVersion") == "")
                    {
                        settings.IniWriteValue(@"ArmAParameter", @"ArmaVersion", "64-bit", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"ArmAParameter", @"hugePages") == "")
                    {
                        settings.IniWriteValue(@"ArmAParameter", @"hugePages", "false", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"LauncherParameter", @"SoundVersion") == "")
                    {
                        settings.IniWriteValue(@"LauncherParameter", @"SoundVersion", "", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"Countdown", @"Countdown") == "")
                    {
                        settings.IniWriteValue(@"Countdown", @"Countdown", "", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"Countdown", @"CountdownText") == "")
                    {
                        settings.IniWriteValue(@"Countdown", @"CountdownText", "", ESDataPfad + @"\ESSettings.ini");
                    }
                    // The two finish keys get empty placeholders here; the countdown comparison
                    // below then fills them from the server.
                    if (settings.IniReadValue(@"Countdown", @"CountdownFinish") == "")
                    {
                        settings.IniWriteValue(@"Countdown", @"CountdownFinish", "", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"Countdown", @"CountdownFinishHeader") == "")
                    {
                        settings.IniWriteValue(@"Countdown", @"CountdownFinishHeader", "", ESDataPfad + @"\ESSettings.ini");
                    }
                    if (settings.IniReadValue(@"Countdown", @"CountdownDate") == "")
                    {
                        settings.IniWriteValue(@"Countdown", @"CountdownDate", "", ESDataPfad + @"\ESSettings.ini");
                    }
                    // The mod flag follows the folder only when it is still blank; an existing
                    // "true" or "false" stays even if the folder has since appeared or
                    // disappeared.
                    if (Directory.Exists(settings.IniReadValue(@"ArmASettings", @"ArmAPfad") + @"@Lansanex"))
                    {
                        if (settings.IniReadValue(@"AustraliaMod", @"Aktiviert") == "")
                        {
                            settings.IniWriteValue(@"AustraliaMod", @"Aktiviert", "true", ESDataPfad + @"\ESSettings.ini");
                        }
                    }

                    else
                    {
                        if (settings.IniReadValue(@"AustraliaMod", @"Aktiviert") == "")
                        {
                            settings.IniWriteValue(@"AustraliaMod", @"Aktiviert", "false", ESDataPfad + @"\ESSettings.ini");
                        }
                    }
                }
            }
            catch { return; }
            Thread.Sleep(50);
            //JalveZo-Sound
            if (settings.IniReadValue("LauncherParameter", "SoundVersion") != ini.IniReadValue("LauncherParameter", "SoundVersion"))
            {
                //Sound-Datei im Update laden
               Client.DownloadFile(@"http://files.clanhost.example/JalveZo/Sound/Credits.wav", ESSoundPfad + @"\Credits.wav");

                // Storing the server's sound version means the sound is downloaded again only
                // after the server value changes.
                settings.IniWriteValue(@"LauncherParameter", @"SoundVersion", ini.IniReadValue("LauncherParameter", "SoundVersion"), ESDataPfad + @"\ESSettings.ini");

            }
            // If any of the five countdown keys differs from the server, all five are copied, so
            // the local set never mixes old and new values; for example, a changed CountdownDate
            // alone rewrites every key.
            if (settings.IniReadValue("Countdown", "Countdown") != ini.IniReadValue("Countdown", "Countdown") || settings.IniReadValue("Countdown", "CountdownText") != ini.IniReadValue("Countdown", "CountdownText") || settings.IniReadValue("Countdown", "CountdownDate") != ini.IniReadValue("Countdown", "CountdownDate") || settings.IniReadValue("Countdown", "CountdownFinish") != ini.IniReadValue("Countdown", "CountdownFinish") || settings.IniReadValue("Countdown", "CountdownFinishHeader") != ini.IniReadValue("Countdown", "CountdownFinishHeader"))
            {
                settings.IniWriteValue(@"Countdown", @"Countdown", ini.IniReadValue("Countdown", "Countdown"), ESDataPfad + @"\ESSettings.ini");
                settings.IniWriteValue(@"Countdown", @"CountdownText", ini.IniReadValue("Countdown", "CountdownText"), ESDataPfad + @"\ESSettings.ini");
                settings.IniWriteValue(@"Countdown", @"CountdownFinish", ini.IniReadValue("Countdown", "CountdownFinish"), ESDataPfad + @"\ESSettings.ini");
                settings.IniWriteValue(@"Countdown", @"CountdownFinishHeader", ini.IniReadValue("Countdown", "CountdownFinishHeader"), ESDataPfad + @"\ESSettings.ini");
                settings.IniWriteValue(@"Countdown", @"CountdownDate", ini.IniReadValue("Countdown", "CountdownDate"), ESDataPfad + @"\ESSettings.ini");
            }
            // Zieldatum setzen; ein Datum, das nicht zu lesen ist, schaltet den Countdown aus
            if (settings.IniReadValue("Countdown", "Countdown") == "true" && DateTime.TryParse(settings.IniReadValue("Countdown", "CountdownDate"), out DateTime countdownDate))
            {
                // Akuelles Datum holen 
                DateTime currentDate = DateTime.Now;

                // Differenz berechnen 
                TimeSpan ts = countdownDate - currentDate;
                // TimeSpan components share one sign, so all four are at most zero only when the
                // target is now or past. A target two hours ahead gives Hours = 2 and counts as
                // pending; one ten minutes ago gives Minutes = -10 with the rest at zero or below,
                // so it counts as finished.
                if (ts.Days <= 0 && ts.Hours <= 0 && ts.Minutes <= 0 && ts.Seconds <= 0)
                {
                    // Finished: header and finish text are shown at once and the countdown timer
                    // is not started.
                    label2.Text = settings.IniReadValue("Countdown", "CountdownFinishHeader");
                    label2.ForeColor = Color.Orange;
                    label11.Text = ini.IniReadValue("Countdown", "CountdownFinish");
                    label11.ForeColor = Color.LawnGreen;
                }
                else
                {
                    // Pending: the countdown heading is shown and the Countdown timer is started
                    // to keep the display updated.
                    label2.Text = settings.IniReadValue("Countdown", "CountdownText");
                    label2.ForeColor = Color.Orange;
                    Countdown.Start();
                }
            }
            else
            {
                // Countdown switched off or date unreadable: both labels are cleared and the timer
                // is stopped.
                label2.Text = "";
                label11.Text = "";
                Countdown.Stop();
            }


            // Counts how many of the four mission files named in the server file already exist in
            // the local mission cache.
            int i = 0;
            //LansanexAltis
            if (ini.IniReadValue("ArmA3", "AltisLifeVersion") != Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + ini.IniReadValue("ArmA3", "AltisLifeVersion"))
            {
                // Any exception while checking a mission file ends the whole method before the
                // download button is coloured.
                try
                {
                    // The path is the local app data folder plus the cache subfolder plus the file
                    // name from the server file; a match adds one to the count.
                    if (File.Exists(Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + ini.IniReadValue("ArmA3", "AltisLifeVersion")) == true)
                    {
                        i++;
                    }
                }
                catch { return; }
            }

            //LansanexTanoa
            if (ini.IniReadValue("ArmA3", "TanoaLifeVersion") != Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + ini.IniReadValue("ArmA3", "TanoaLifeVersion"))
            {
                try
                {
                    if (File.Exists(Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + ini.IniReadValue("ArmA3", "TanoaLifeVersion")) == true)
                    {
                        i++;
                    }
                }
                catch { return; }
            }
            //LansanexAustralia
            if (ini.IniReadValue("ArmA3", "AustraliaLifeVersion") != Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + ini.IniReadValue("ArmA3", "AustraliaLifeVersion"))
            {
                try
                {
                    if (File.Exists(Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + ini.IniReadValue("ArmA3", "AustraliaLifeVersion")) == true)
                    {
                        i++;
                    }
                }
                catch { return; }
            }
            //LansanexWasteland
            if (ini.IniReadValue("ArmA3", "WastelandVersion") != Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + ini.IniReadValue("ArmA3", "WastelandVersion"))
            {
                try
                {
                    if (File.Exists(Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + ini.IniReadValue("ArmA3", "WastelandVersion")) == true)
                    {
                        i++;
                    }
                }
                catch { return; }
            }
            #region Button
            // Only all four files present makes the button white and starts CheckDownload; with
            // three of four, i = 3, the button turns red and the timer is not started.
            if (i == 4)
            {
                btnDownload.ForeColor = System.Drawing.Color.White;
                CheckDownload.Start();
            }
            else { btnDownload.ForeColor = System.Drawing.Color.Red; }


            #endregion Button
        }
        /// <summary>
        /// The object parameter is not used; Application.Run starts a message loop for a new
        /// Updater form on the calling thread and blocks until that form closes.
        /// </summary>
        private void OpenUpdater(object obj)
        {
            Application.Run(new Updater());
        }

        /// <summary>
        /// Refreshes the player counts: the server file is downloaded first so the reads below see
        /// current values.
        /// </summary>
        private void CountAll()
        {
            Client.DownloadFile(@"http://files.clanhost.example/JalveZoServer/JalveZoServer.ini", ESDataPfad + @"\JalveZoServer.ini");
            int player = 0;
            // Convert.ToInt32 gives 0 for a null string but throws FormatException for text that
            // is not a whole number, including an empty string, which ends the method before any
            // label changes.
            player += Convert.ToInt32(server.IniReadValue("LansanexCountPlayers", "LansanexHive1"));
            player += Convert.ToInt32(server.IniReadValue("LansanexCountPlayers", "LansanexHive2"));
            player += Convert.ToInt32(server.IniReadValue("LansanexCountPlayers", "LansanexHive3"));
            player += Convert.ToInt32(server.IniReadValue("LansanexCountPlayers", "LansanexHive4"));
            player += Convert.ToInt32(server.IniReadValue("LansanexCountPlayers", "LansanexAustralia"));
            player += Convert.ToInt32(server.IniReadValue("LansanexCountPlayers", "LansanexWasteland"));
            player += Convert.ToInt32(server.IniReadValue("LansanexCountPlayers", "LansanexRust"));

            // Seven server counters are summed; counts of 12, 5, 0, 3, 7, 1 and 2 show "AKTIVE
            // SPIELER: 30".
            lblPlayerOnAll.Text = "AKTIVE SPIELER: " + Convert.ToString(player);

            // The launcher's own counter is shown on its own and is not part of the total above.
            lblPlayerOnServer.Text = "LAUNCHER AKTIV: " + Convert.ToString(Convert.ToInt32(server.IniReadValue("LansanexCountPlayers", "JalveZo")));
        }

        #region Serverauswahl
        /// <summary>
        /// Selects the first server: selHive takes its address, only its panel stays visible, and
        /// the details widgets are shown.
        /// </summary>
        void btnHive1_Click(object sender, EventArgs e)
        {
            selHive = hive1_ip;
            pnlHive2.Visible = false;
            pnLTanoa.Visible = false;
            pnlHive1.Visible = true;
            pnLTanoa2.Visible = false;
            #region Widget

            groupBox1.Show();
            groupBox1.Text = "Spieler Übersicht";
            label1.Show();
            label3.Show();
            label4.Show();
            label5.Show();
            label6.Show();
            label7.Show();
            label8.Show();
            label9.Show();
            txtCountPlayers.Show();
            txtDomain.Show();
            txtMap.Show();
            txtName.Show();
            txtPing.Show();
            txtPort.Show();
            txtStatus.Show();
            txtVersion.Show();
            txtWastelandTitle.Hide();
            lbPlayers.Show();
            btnSync.Show();
            lblStatusTitle.Show();
            button4.Show();
            pnlLeft.Show();
            pnlRight.Show();
            pnlBottom.Show();
            pnlUpper.Show();
            label10.Show();
            #endregion Widget
            // The info call comes after selHive and the panels are set, so it runs with this
            // server already selected.
            hive1_info();
        }
        /// <summary>
        /// Hands the shop address to the system, then reports the user name and "Shop" to the host.
        /// </summary>
        void btnShop_Click(object sender, EventArgs e)
        {
            Process.Start(@"http://www.clanhost.example/shop/");
            try {

                // Errors while sending are swallowed, so a missing or broken connection never
                // stops the link from opening.
                this.Socket.SendMessageToHost(Environment.UserName + ": Shop"); }
            catch { }
        }
        /// <summary>
        /// Same pattern as the shop button: open the page, then report the click and ignore any
        /// send error.
        /// </summary>
        void btnTwitch_Click(object sender, EventArgs e)
        {
            Process.Start(@"https://www.twitch.tv/clanhosttv");
            try {
                this.Socket.SendMessageToHost(Environment.UserName + ": Twitch"); }
            catch { }

        }
       
        /// <summary>
        /// Opens the support page and reports the click to the host, ignoring any send error.
        /// </summary>
        void btnSupport_Click(object sender, EventArgs e)
        {
            Process.Start(@"http://support.clanhost.example/");
            try {
                this.Socket.SendMessageToHost(Environment.UserName + ": TicketSystem");
            }
            catch { }
        }
        /// <summary>
        /// Switches back to the server tab: this button is highlighted, the other tabs are cleared,
        /// the detail fields are reset, the download widgets are hidden and the first server is
        /// selected.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
                    #region Widget
                    button1.BackColor = Color.Orange;
                    txtWastelandTitle.Hide();
                    btnWasteland.BackColor = Color.Transparent;
                    btnRust.BackColor = Color.Transparent;
                    btnDownload.BackColor = Color.Transparent;
                    btnNews.BackColor = Color.Transparent;
                    buttonAustralia.BackColor = Color.Transparent;
                    #endregion Widget
                    #region Downloader
                    // Detail fields are reset to "-/-" in orange so nothing from a previously
                    // shown server remains before the new selection fills them.
                    label10.Text = "Allgemeine Informationen";
                    label1.Text = "SERVER:";
                    txtName.Text = "-/-";
                    txtName.ForeColor = Color.Orange;
                    label3.Text = "KARTE:";
                    txtMap.Text = "-/-";
                    txtMap.ForeColor = Color.Orange;
                    label7.Text = "SERVERADRESSE:";
                    txtDomain.Text = "-/-";
                    txtDomain.ForeColor = Color.Orange;
                    label8.Text = "PORT:";
                    txtPort.Text = "-/-";
                    txtPort.ForeColor = Color.Orange;
                    label5.Text = "SPIELVERSION:";
                    txtVersion.Text = "-/-";
                    txtVersion.ForeColor = Color.Orange;
                    button4.Text = "VERBINDEN";
                    richTextBox1.Visible = false;
                    label2.Visible = true;
                    label11.Visible = true;
                    // Every download-view control is hidden here so the download tab's widgets
                    // don't overlap the server panels.
                    downloadServer.Hide();
                    downloadServer1.Hide();
                    downloadFile.Hide();
                    downloadFile1.Hide();
                    downloadSize.Hide();
                    downloadSize1.Hide();
                    downloadSpeed.Hide();
                    downloadSpeed1.Hide();
                    downloadStatus.Hide();
                    downloadStatus1.Hide();
                    gedownloaded.Hide();
                    gedownloaded1.Hide();
                    geaendert.Hide();
                    geaendert1.Hide();
                    geloescht.Hide();
                    geloescht1.Hide();
                    downloadProgressBar1.Hide();
                    downloadProgressBar.Hide();
                    modownloadbutton.Hide();
                    downloadpanel.Hide();
                    pnlDownload.Hide();
                    updateMission.Hide();
                    btnHive1.Show();
                    btnHive2.Show();
                    btnTanoa.Show();
                    btnTanoa2.Show();
                    btnForum.Show();
                    btnRules.Show();
                    lblStatusTitle.Show();
                    btnRules.Text = "REGELWERK";
                    pnlForum.Visible = true;
                    pnlRules.Visible = true;
                    pnlLeft.Show();
                    pnlRight.Show();
                    pnlBottom.Show();
                    pnlUpper.Show();
                    label10.Show();
                    #endregion Downloader

                    // PerformClick raises Click only when the button can be selected, so it must
                    // stay after btnHive1.Show() above; it runs btnHive1_Click to choose the first
                    // server.
                    btnHive1.PerformClick();

        }
        /// <summary>
        /// Selects the second server the same way as the first: address into selHive, its panel
        /// alone visible, details shown, then hive2_info.
        /// </summary>
        void btnHive2_Click(object sender, EventArgs e)
        {
            selHive = hive2_ip;
            pnLTanoa.Visible = false;
            pnlHive1.Visible = false;
            pnlHive2.Visible = true;
            pnLTanoa2.Visible = false;
            #region Widget
            txtWastelandTitle.Hide();
            groupBox1.Show();
            groupBox1.Text = "Spieler Übersicht";
            label1.Show();
            label3.Show();
            label4.Show();
            label5.Show();
            label6.Show();
            label7.Show();
            label8.Show();
            label9.Show();
            txtCountPlayers.Show();
            txtDomain.Show();
            txtMap.Show();
            txtName.Show();
            txtPing.Show();
            txtPort.Show();
            txtStatus.Show();
            txtVersion.Show();
            lblStatusTitle.Show();
            lbPlayers.Show();
            btnSync.Show();
            button4.Show();
            pnlLeft.Show();
            pnlRight.Show();
            pnlBottom.Show();
            pnlUpper.Show();
            label10.Show();
            #endregion Widget
            hive2_info();
        }
        /// <summary>
        /// Selects the third server; here hive3_info runs before selHive is changed and before the
        /// panels are switched.
        /// </summary>
        void btnTanoa_Click(object sender, EventArgs e)
        {
            hive3_info();
            selHive = hive3_ip;
            pnlHive1.Visible = false;
            pnlHive2.Visible = false;
            #region Widget
            // Only the first of the two third-server panels is shown; the other three panels are
            // hidden.
            pnLTanoa.Visible = true;
            pnLTanoa2.Visible = false;
            groupBox1.Show();
            groupBox1.Text = "Spieler Übersicht";
            label1.Show();
            label3.Show();
            label4.Show();
            label5.Show();
            label6.Show();
            label7.Show();
            label8.Show();
            label9.Show();
            txtCountPlayers.Show();
            txtDomain.Show();
            txtMap.Show();
            txtName.Show();
            txtPing.Show();
            txtPort.Show();
            txtStatus.Show();
            lblStatusTitle.Show();
            txtVersion.Show();
            txtWastelandTitle.Hide();
            lbPlayers.Show();
            btnSync.Show();
            button4.Show();
            pnlLeft.Show();
            pnlRight.Show();
            pnlBottom.Show();
            label10.Show();
            pnlUpper.Show();
            #endregion Widget
        }
        /// <summary>
        /// Selects the australia_ip server; australia_info runs before selHive changes, and all
        /// four server panels are hidden because this server has none of its own.
        /// </summary>
        void btnAustralia_Click(object sender, EventArgs e)
        {
            australia_info();
            selHive = australia_ip;

            pnlHive1.Visible = false;
            pnlHive2.Visible = false;
            pnLTanoa.Visible = false;
            pnLTanoa2.Visible = false;
            #region Widget

            groupBox1.Show();
            groupBox1.Text = "Spieler Übersicht";
            label1.Show();
            label3.Show();
            label4.Show();
            label5.Show();
            lblStatusTitle.Show();
            label6.Show();
            label7.Show();
            label8.Show();
            label9.Show();
            txtCountPlayers.Show();
            txtDomain.Show();
            txtMap.Show();
            txtName.Show();
            txtPing.Show();
            txtPort.Show();
            txtStatus.Show();
            txtVersion.Show();
            txtWastelandTitle.Hide();
            lbPlayers.Show();
            btnSync.Show();
            button4.Show();
            pnlLeft.Show();
            pnlRight.Show();
            pnlBottom.Show();
            pnlUpper.Show();
            label10.Show();
            #endregion Widget
        }
        #endregion Serverauswahl
    }
}
