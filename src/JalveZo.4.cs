/*
 * Builds command lines from INI settings and starts external programs from menu items. Four of the
 * handlers follow one sequence: they check that SteamPfad and ArmAPfad are set, turn the
 * ArmAParameter section into arguments, and start arma3battleye.exe from ArmAPfad elevated, with a
 * fixed -connect host and -port=2302. They differ in the host literal, the value stored in the
 * shared selHive field, and, in the hive2 handler, the order of two arguments. Across the handlers
 * that call Process.Start, the form is minimized after a successful start and set back to Normal
 * after a caught Win32 failure. The Australia item drives two of the form's buttons instead, and
 * the Rust item starts Steam.exe with a fixed app id.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace JalveZo
{
    public partial class JalveZo : Form
    {
        /// <summary>
        /// Launches against hive1.server.example. The two folder checks run first and return early
        /// with a hint, so on an empty path nothing is started and selHive is left unchanged. Every
        /// INI value is read again at its point of use rather than cached in a local variable.
        /// </summary>
        private void lansanexHive1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty SteamPfad blocks this launch, even though the path itself is never used by
            // this handler; the program started here comes from ArmAPfad.
            if (settings.IniReadValue("SteamSettings", "SteamPfad") == "")
            {
                MessageBox.Show("Gebe bitte erst deinen Steam Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // ArmAPfad is joined to file names by plain concatenation, so it must end with a
            // backslash. With C:\Games\A3\ the launcher becomes C:\Games\A3\arma3battleye.exe;
            // without the backslash, the file name would run straight into the folder name.
            if (settings.IniReadValue("ArmASettings", "ArmAPfad") == "")
            {
                MessageBox.Show("Gebe bitte erst deinen Arma 3 Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Every optional argument starts as an empty string. A disabled option then fills its
            // format slot with nothing, which leaves only extra spaces between the remaining
            // arguments.
            ProcessStartInfo startInfo = new ProcessStartInfo();
            string ArmaVersion = "";

            string MallocData = "";
            string RAMData = "";
            string SkipIntroData = "";
            string WeltData = "";
            string NoSplashData = "";
            string FensterModusData = "";
            string HugepagesData = "";
            string ProfilData = "";
            string HTData = "";
            string ModsPfadData = "";
            string ConnectIP = "";
            // selHive is set only after both checks pass but before Process.Start, so it changes
            // even when the start fails or the prompt is declined. The -connect host below is a
            // separate literal and is not read from this field.
            selHive = hive1_ip;

            // With Mods on, the mod list starts with the user's own ModsPfad value. Entries are separated
            // by semicolons and the whole "-mod=" argument is quoted, so the closing quote has to
            // be appended last.
            if (settings.IniReadValue("ArmAParameter", "Mods") == "true")
            {
                // If ModsPfad is empty, the list begins with a bare separator once the next entry
                // is added, for example "-mod=;<next entry>.
                ModsPfadData = "\"-mod=" + settings.IniReadValue("ArmAParameter", "ModsPfad");

                //LansanexArtemTool
                if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool\\Addons\\LansanexArtemTool.pbo"))
                {
                    // The Workshop tool folder is added by its full path under ArmAPfad. It is
                    // added only when its .pbo file exists, because the check looks for that file,
                    // not just the folder.
                    ModsPfadData = ModsPfadData + ";" + settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool";

                    //Server Mod
                    if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex-Gaming\\Addons\\LansanexServerTest.pbo"))
                    {
                        // The server mod is added as a relative entry with no folder in front of
                        // it, and @JalveZo here comes from the ESModsPfad field. Both entries are
                        // added only when the tool mod's .pbo and the server .pbo were both found.
                        ModsPfadData = ModsPfadData + ";@Lansanex-Gaming;" + ESModsPfad + "\\@JalveZo;" + "\"";
                    } else
                    {
                        // Fallback copy of @JalveZo under the user's local app data, in
                        // Temp\JalveZo\Mods. The trailing semicolon before the closing quote
                        // leaves an empty last entry in the list.
                        ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                    }

                } else
                {
                    // Without the tool mod, the server .pbo check is skipped entirely. The list is
                    // then the user's ModsPfad followed only by the local copy, for example
                    // "-mod=X;<LocalAppData>\Temp\JalveZo\Mods\@JalveZo;".
                    ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                }

            }
            else
            {
                // This branch runs when the Mods setting is anything other than "true", including
                // an empty or missing value. It leaves the user's own ModsPfad out.
                ModsPfadData = "\"-mod=";

                //LansanexArtemTool
                if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool\\Addons\\LansanexArtemTool.pbo"))
                {
                    // With no user list in front, this entry follows an empty first slot, giving
                    // "-mod=;<ArmAPfad>!Workshop\...
                    ModsPfadData = ModsPfadData + ";" + settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool";

                    //Server Mod
                    if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex-Gaming\\Addons\\LansanexServerTest.pbo"))
                    {
                        // Unlike the Mods branch, @JalveZo here always comes from the local app
                        // data copy, not from ESModsPfad.
                        ModsPfadData = ModsPfadData + ";@Lansanex-Gaming;" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                    }
                    else
                    {
                        ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                    }

                } else
                {
                    // With neither the user list nor the tool mod, the argument holds just the
                    // local path between two empty entries:
                    // "-mod=;<LocalAppData>\Temp\JalveZo\Mods\@JalveZo;".
                    ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                }
            }

            // Only the exact text "32-bit" selects Arma3.exe. Any other value, including an empty
            // or missing one, selects Arma3_x64.exe, and the chosen name is passed as the value of
            // -exe.
            if (settings.IniReadValue("ArmAParameter", "ArmaVersion") == "32-bit")
            {
                ArmaVersion = "Arma3.exe";
            }
            else
            {
                ArmaVersion = "Arma3_x64.exe";
            }

            // Each flag below is emitted only when its setting equals "true" under C#'s ordinal,
            // case-sensitive string comparison. So "True", "1" or an empty value leaves the flag
            // out.
            if (settings.IniReadValue("ArmAParameter", "SkipIntro") == "true")
            {
                SkipIntroData = "-skipIntro";
            }
            if (settings.IniReadValue("ArmAParameter", "NoSplash") == "true")
            {
                NoSplashData = "-noSplash";
            }
            if (settings.IniReadValue("ArmAParameter", "Fenstermodus") == "true")
            {
                FensterModusData = "-window";
            }
            if (settings.IniReadValue("ArmAParameter", "Hyper") == "true")
            {
                HTData = "-enableHT";
            }
            if (settings.IniReadValue("ArmAParameter", "hugePages") == "true")
            {
                HugepagesData = "-hugePages";
            }

            // The profile argument is always emitted and wrapped in quotes, so a name containing
            // spaces stays one argument. An empty Profil still produces "-name=" with nothing
            // after the equals sign.
            ProfilData = "\"-name=" + settings.IniReadValue("ArmAParameter", "Profil") + "\"";


            // MallocStatus is appended without any check, so whatever text the setting holds
            // becomes the -malloc value. An empty status yields a bare -malloc=.
            if (settings.IniReadValue("ArmAParameter", "Malloc") == "true")
            {
                MallocData = "-malloc=" + settings.IniReadValue("ArmAParameter", "MallocStatus");
            }

            if (settings.IniReadValue("ArmAParameter", "RAM") == "true")
            {
                // The key is spelled RAMStauts and has to match what the settings writer stores.
                // Each label maps to megabytes, for example "16 GB" gives 16 × 1024 = 16384. A
                // label not in this list leaves RAMData empty, so no -maxmem is passed even when
                // RAM is "true".
                switch (settings.IniReadValue("ArmAParameter", "RAMStauts"))
                {
                    case "64 GB":
                        RAMData = "-maxmem=" + "65536";
                        break;
                    case "32 GB":
                        RAMData = "-maxmem=" + "32768";
                        break;
                    case "16 GB":
                        RAMData = "-maxmem=" + "16384";
                        break;
                    case "8 GB":
                        RAMData = "-maxmem=" + "8192";
                        break;
                    case "4 GB":
                        RAMData = "-maxmem=" + "4096";
                        break;
                }

            }

            // Only these four labels map to a -world value. Any other WeltStatus, or WELT not
            // being "true", leaves WeltData empty, and the argument is then omitted.
            if (settings.IniReadValue("ArmAParameter", "WELT") == "true")
            {
                switch (settings.IniReadValue("ArmAParameter", "WeltStatus"))
                {
                    case "Altis Island":
                        WeltData = "-world=" + "altis";
                        break;
                    case "Empty World":
                        WeltData = "-world=" + "empty";
                        break;
                    case "Stratis Island":
                        WeltData = "-world=" + "stratis";
                        break;
                    case "Virtual Reality":
                        WeltData = "-world=" + "VR";
                        break;
                }
            }

            // Each handler has its own fixed host literal, and the port is fixed at 2302 inside
            // the format string below.
            ConnectIP = "hive1.server.example";

            // The process started is arma3battleye.exe from ArmAPfad, not the game executable; the
            // game executable's name appears only as the -exe value.
            startInfo.FileName = settings.IniReadValue("ArmASettings", "ArmAPfad") + "arma3battleye.exe";
            // Slot order follows the placeholder numbers, with the profile before hugePages in
            // this handler. Example with only SkipIntro on and 64-bit: -exe Arma3_x64.exe
            // -skipIntro, then a run of spaces for the empty slots, then "-name=P", more spaces,
            // -connect=hive1.server.example, the quoted -mod list and -port=2302.
            startInfo.Arguments = string.Format("-exe {0} {1} {2} {3} {4} {5} {6} {7} {8} {9} -connect={10} {11} -port=2302", ArmaVersion, SkipIntroData, NoSplashData, MallocData, FensterModusData, ProfilData, HugepagesData, HTData, WeltData, RAMData, ConnectIP, ModsPfadData);
            startInfo.UseShellExecute = true;
            // The runas verb takes effect only with UseShellExecute set to true. It asks Windows
            // to start the process elevated, which normally shows a consent prompt first.
            startInfo.Verb = "runas";

            try
            {
                // The form is minimized only after Process.Start returns without throwing. A
                // caught Win32 failure instead leads to the catch below, which sets the form back
                // to Normal.
                Process.Start(startInfo);
                WindowState = FormWindowState.Minimized;
            }
            catch (Win32Exception v)
            {
                // Native error 1223 is the Win32 ERROR_CANCELLED code, which is what a declined
                // elevation prompt produces. Only that code gets the cancel message.
                if (v.NativeErrorCode == 1223)
                {
                    MessageBox.Show("Verbindung abgebrochen.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    WindowState = FormWindowState.Normal;
                }
                else
                {
                    // Any other Win32Exception, for example when no file exists at the built
                    // launcher path, shows the install-folder hint. Exceptions of other types are
                    // not handled by this catch.
                    MessageBox.Show("Gebe bitte erst deinen Arma 3 Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    WindowState = FormWindowState.Normal;
                }
            }

        }

        /// <summary>
        /// Follows the same launch sequence as the hive1 handler, aimed at hive2.server.example
        /// with selHive taken from hive2_ip. Its format call passes HugepagesData before
        /// ProfilData, so here -hugePages comes before the quoted -name.
        /// </summary>
        private void lansanexHive2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (settings.IniReadValue("SteamSettings", "SteamPfad") == "")
            {
                MessageBox.Show("Gebe bitte erst deinen Steam Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (settings.IniReadValue("ArmASettings", "ArmAPfad") == "")
            {
                MessageBox.Show("Gebe bitte erst deinen Arma 3 Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            ProcessStartInfo startInfo = new ProcessStartInfo();
            string ArmaVersion = "";

            string MallocData = "";
            string RAMData = "";
            string SkipIntroData = "";
            string WeltData = "";
            string NoSplashData = "";
            string FensterModusData = "";
            string HugepagesData = "";
            string ProfilData = "";
            string HTData = "";
            string ModsPfadData = "";
            string ConnectIP = "";
            // As in the hive1 handler, selHive is updated before the start is attempted, so it
            // keeps this value even if the launch fails.
            selHive = hive2_ip;

            if (settings.IniReadValue("ArmAParameter", "Mods") == "true")
            {
                // The user's ModsPfad leads the list only in this branch; the else branch starts
                // directly with the first generated entry.
                ModsPfadData = "\"-mod=" + settings.IniReadValue("ArmAParameter", "ModsPfad");

                //LansanexArtemTool
                if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool\\Addons\\LansanexArtemTool.pbo"))
                {
                    ModsPfadData = ModsPfadData + ";" + settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool";

                    //Server Mod
                    if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex-Gaming\\Addons\\LansanexServerTest.pbo"))
                    {
                        // ESModsPfad supplies the @JalveZo folder only when the user list is on
                        // and both .pbo files exist.
                        ModsPfadData = ModsPfadData + ";@Lansanex-Gaming;" + ESModsPfad + "\\@JalveZo;" + "\"";
                    } else
                    {
                        ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                    }

                } else
                {
                    ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                }

            }
            else
            {
                // A Mods value other than "true", including an empty one, lands here, and the
                // argument starts with an empty first entry.
                ModsPfadData = "\"-mod=";

                //LansanexArtemTool
                if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool\\Addons\\LansanexArtemTool.pbo"))
                {
                    ModsPfadData = ModsPfadData + ";" + settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool";

                    //Server Mod
                    if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex-Gaming\\Addons\\LansanexServerTest.pbo"))
                    {
                        // Here @JalveZo comes from the local app data copy, not from ESModsPfad.
                        ModsPfadData = ModsPfadData + ";@Lansanex-Gaming;" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                    }
                    else
                    {
                        ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                    }

                } else
                {
                    ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                }
            }

            // Any value other than "32-bit" falls through to the 64-bit executable.
            if (settings.IniReadValue("ArmAParameter", "ArmaVersion") == "32-bit")
            {
                ArmaVersion = "Arma3.exe";
            }
            else
            {
                ArmaVersion = "Arma3_x64.exe";
            }

            if (settings.IniReadValue("ArmAParameter", "SkipIntro") == "true")
            {
                SkipIntroData = "-skipIntro";
            }
            if (settings.IniReadValue("ArmAParameter", "NoSplash") == "true")
            {
                NoSplashData = "-noSplash";
            }
            if (settings.IniReadValue("ArmAParameter", "Fenstermodus") == "true")
            {
                FensterModusData = "-window";
            }
            if (settings.IniReadValue("ArmAParameter", "Hyper") == "true")
            {
                HTData = "-enableHT";
            }
            if (settings.IniReadValue("ArmAParameter", "hugePages") == "true")
            {
                HugepagesData = "-hugePages";
            }

            ProfilData = "\"-name=" + settings.IniReadValue("ArmAParameter", "Profil") + "\"";


            if (settings.IniReadValue("ArmAParameter", "Malloc") == "true")
            {
                MallocData = "-malloc=" + settings.IniReadValue("ArmAParameter", "MallocStatus");
            }

            if (settings.IniReadValue("ArmAParameter", "RAM") == "true")
            {
                // An unlisted label leaves RAMData empty, so no memory limit is passed; for
                // example "12 GB" adds nothing.
                switch (settings.IniReadValue("ArmAParameter", "RAMStauts"))
                {
                    case "64 GB":
                        RAMData = "-maxmem=" + "65536";
                        break;
                    case "32 GB":
                        RAMData = "-maxmem=" + "32768";
                        break;
                    case "16 GB":
                        RAMData = "-maxmem=" + "16384";
                        break;
                    case "8 GB":
                        RAMData = "-maxmem=" + "8192";
                        break;
                    case "4 GB":
                        RAMData = "-maxmem=" + "4096";
                        break;
                }

            }

            if (settings.IniReadValue("ArmAParameter", "WELT") == "true")
            {
                // A WeltStatus outside these four labels omits -world entirely.
                switch (settings.IniReadValue("ArmAParameter", "WeltStatus"))
                {
                    case "Altis Island":
                        WeltData = "-world=" + "altis";
                        break;
                    case "Empty World":
                        WeltData = "-world=" + "empty";
                        break;
                    case "Stratis Island":
                        WeltData = "-world=" + "stratis";
                        break;
                    case "Virtual Reality":
                        WeltData = "-world=" + "VR";
                        break;
                }
            }

            // Only this literal and selHive point the launch at hive2; the port stays 2302.
            ConnectIP = "hive2.server.example";

            startInfo.FileName = settings.IniReadValue("ArmASettings", "ArmAPfad") + "arma3battleye.exe";
            // Slot {5} is HugepagesData and slot {6} is ProfilData, so an example line reads
            // -window -hugePages "-name=P" when both options are on.
            startInfo.Arguments = string.Format("-exe {0} {1} {2} {3} {4} {5} {6} {7} {8} {9} -connect={10} {11} -port=2302", ArmaVersion, SkipIntroData, NoSplashData, MallocData, FensterModusData, HugepagesData, ProfilData, HTData, WeltData, RAMData, ConnectIP, ModsPfadData);
            startInfo.UseShellExecute = true;
            // The verb only takes effect because UseShellExecute is true on the line above.
            startInfo.Verb = "runas";

            try
            {
                Process.Start(startInfo);
                WindowState = FormWindowState.Minimized;
            }
            catch (Win32Exception v)
            {
                // 1223 marks a declined elevation prompt; the form is set back to Normal so the
                // user can retry.
                if (v.NativeErrorCode == 1223)
                {
                    MessageBox.Show("Verbindung abgebrochen.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    WindowState = FormWindowState.Normal;
                }
                else
                {
                    // All other Win32 errors, such as a missing launcher file, show the ArmAPfad
                    // hint.
                    MessageBox.Show("Gebe bitte erst deinen Arma 3 Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    WindowState = FormWindowState.Normal;
                }
            }

        }

        /// <summary>
        /// Launches against hive3.server.example with selHive set from hive3_ip. Apart from those
        /// two values, it builds the same arguments in the same order as the hive1 handler.
        /// </summary>
        private void lansanexTanoaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (settings.IniReadValue("SteamSettings", "SteamPfad") == "")
            {
                MessageBox.Show("Gebe bitte erst deinen Steam Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (settings.IniReadValue("ArmASettings", "ArmAPfad") == "")
            {
                MessageBox.Show("Gebe bitte erst deinen Arma 3 Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            ProcessStartInfo startInfo = new ProcessStartInfo();
            string ArmaVersion = "";

            string MallocData = "";
            string RAMData = "";
            string SkipIntroData = "";
            string WeltData = "";
            string NoSplashData = "";
            string FensterModusData = "";
            string HugepagesData = "";
            string ProfilData = "";
            string HTData = "";
            string ModsPfadData = "";
            string ConnectIP = "";
            // selHive takes hive3_ip once both folder checks have passed, before the start is
            // attempted.
            selHive = hive3_ip;

            if (settings.IniReadValue("ArmAParameter", "Mods") == "true")
            {
                // Quoting starts here and the closing quote is appended by whichever inner branch
                // runs, so each path ends with a balanced "-mod=...;".
                ModsPfadData = "\"-mod=" + settings.IniReadValue("ArmAParameter", "ModsPfad");

                //LansanexArtemTool
                if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool\\Addons\\LansanexArtemTool.pbo"))
                {
                    ModsPfadData = ModsPfadData + ";" + settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool";

                    //Server Mod
                    if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex-Gaming\\Addons\\LansanexServerTest.pbo"))
                    {
                        ModsPfadData = ModsPfadData + ";@Lansanex-Gaming;" + ESModsPfad + "\\@JalveZo;" + "\"";
                    } else
                    {
                        ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                    }

                } else
                {
                    ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                }

            }
            else
            {
                // Without the user list, the mod argument always contains at least the local
                // @JalveZo path.
                ModsPfadData = "\"-mod=";

                //LansanexArtemTool
                if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool\\Addons\\LansanexArtemTool.pbo"))
                {
                    ModsPfadData = ModsPfadData + ";" + settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool";

                    //Server Mod
                    if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex-Gaming\\Addons\\LansanexServerTest.pbo"))
                    {
                        ModsPfadData = ModsPfadData + ";@Lansanex-Gaming;" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                    }
                    else
                    {
                        ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                    }

                } else
                {
                    ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                }
            }

            // The exact, case-sensitive text "32-bit" is the only way to get Arma3.exe.
            if (settings.IniReadValue("ArmAParameter", "ArmaVersion") == "32-bit")
            {
                ArmaVersion = "Arma3.exe";
            }
            else
            {
                ArmaVersion = "Arma3_x64.exe";
            }

            if (settings.IniReadValue("ArmAParameter", "SkipIntro") == "true")
            {
                SkipIntroData = "-skipIntro";
            }
            if (settings.IniReadValue("ArmAParameter", "NoSplash") == "true")
            {
                NoSplashData = "-noSplash";
            }
            if (settings.IniReadValue("ArmAParameter", "Fenstermodus") == "true")
            {
                FensterModusData = "-window";
            }
            if (settings.IniReadValue("ArmAParameter", "Hyper") == "true")
            {
                HTData = "-enableHT";
            }
            if (settings.IniReadValue("ArmAParameter", "hugePages") == "true")
            {
                HugepagesData = "-hugePages";
            }

            ProfilData = "\"-name=" + settings.IniReadValue("ArmAParameter", "Profil") + "\"";


            if (settings.IniReadValue("ArmAParameter", "Malloc") == "true")
            {
                MallocData = "-malloc=" + settings.IniReadValue("ArmAParameter", "MallocStatus");
            }

            if (settings.IniReadValue("ArmAParameter", "RAM") == "true")
            {
                // The labels map to megabytes by multiplying by 1024, for example "4 GB" gives
                // 4096.
                switch (settings.IniReadValue("ArmAParameter", "RAMStauts"))
                {
                    case "64 GB":
                        RAMData = "-maxmem=" + "65536";
                        break;
                    case "32 GB":
                        RAMData = "-maxmem=" + "32768";
                        break;
                    case "16 GB":
                        RAMData = "-maxmem=" + "16384";
                        break;
                    case "8 GB":
                        RAMData = "-maxmem=" + "8192";
                        break;
                    case "4 GB":
                        RAMData = "-maxmem=" + "4096";
                        break;
                }

            }

            if (settings.IniReadValue("ArmAParameter", "WELT") == "true")
            {
                switch (settings.IniReadValue("ArmAParameter", "WeltStatus"))
                {
                    case "Altis Island":
                        WeltData = "-world=" + "altis";
                        break;
                    case "Empty World":
                        WeltData = "-world=" + "empty";
                        break;
                    case "Stratis Island":
                        WeltData = "-world=" + "stratis";
                        break;
                    case "Virtual Reality":
                        WeltData = "-world=" + "VR";
                        break;
                }
            }

            // The host is fixed, and the port stays at 2302 from the format string.
            ConnectIP = "hive3.server.example";

            startInfo.FileName = settings.IniReadValue("ArmASettings", "ArmAPfad") + "arma3battleye.exe";
            // The argument order matches the hive1 handler, with the profile slot before
            // hugePages.
            startInfo.Arguments = string.Format("-exe {0} {1} {2} {3} {4} {5} {6} {7} {8} {9} -connect={10} {11} -port=2302", ArmaVersion, SkipIntroData, NoSplashData, MallocData, FensterModusData, ProfilData, HugepagesData, HTData, WeltData, RAMData, ConnectIP, ModsPfadData);
            startInfo.UseShellExecute = true;
            startInfo.Verb = "runas";

            try
            {
                Process.Start(startInfo);
                WindowState = FormWindowState.Minimized;
            }
            catch (Win32Exception v)
            {
                // 1223 means the elevation prompt was declined; other error codes go to the else
                // branch.
                if (v.NativeErrorCode == 1223)
                {
                    MessageBox.Show("Verbindung abgebrochen.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    WindowState = FormWindowState.Normal;
                }
                else
                {
                    MessageBox.Show("Gebe bitte erst deinen Arma 3 Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    WindowState = FormWindowState.Normal;
                }
            }

        }

        /// <summary>
        /// Does not launch anything itself. It restores the form, sets two fields, then clicks
        /// btnDownload and, after a 150 ms wait, modownloadbutton. async void lets the wait run
        /// without blocking the UI thread.
        /// </summary>
        private async void lansanexAustraliaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show, Normal and ShowInTaskbar together bring the form back whether it was hidden or
            // minimized. Because PerformClick raises Click only when the button can be selected,
            // the form is made visible before the clicks.
            Show();
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
            // Both fields are assigned before the clicks, so the button handlers see modCooldown
            // as false and viaVerbindugAustralia as true when they run.
            modCooldown = false;
            viaVerbindugAustralia = true;
            // PerformClick raises Click synchronously, so btnDownload's handler runs up to its own
            // first await, or to completion, before the delay begins.
            btnDownload.PerformClick();
            // The await resumes on the UI thread through the WinForms synchronization context, so
            // the second click happens on the same thread no sooner than 150 ms later.
            await Task.Delay(150);
            modownloadbutton.PerformClick();
        }

        /// <summary>
        /// Launches against wasteland.server.example with selHive set from wasteland_ip. The
        /// arguments and their order match the hive1 handler.
        /// </summary>
        private void lansanexWastelandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (settings.IniReadValue("SteamSettings", "SteamPfad") == "")
            {
                MessageBox.Show("Gebe bitte erst deinen Steam Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (settings.IniReadValue("ArmASettings", "ArmAPfad") == "")
            {
                MessageBox.Show("Gebe bitte erst deinen Arma 3 Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            ProcessStartInfo startInfo = new ProcessStartInfo();
            string ArmaVersion = "";

            string MallocData = "";
            string RAMData = "";
            string SkipIntroData = "";
            string WeltData = "";
            string NoSplashData = "";
            string FensterModusData = "";
            string HugepagesData = "";
            string ProfilData = "";
            string HTData = "";
            string ModsPfadData = "";
            string ConnectIP = "";
            // selHive is assigned only after both folder checks have passed.
            selHive = wasteland_ip;

            if (settings.IniReadValue("ArmAParameter", "Mods") == "true")
            {
                // An empty ModsPfad still leaves its separator, giving "-mod=;<next entry>.
                ModsPfadData = "\"-mod=" + settings.IniReadValue("ArmAParameter", "ModsPfad");

                //LansanexArtemTool
                if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool\\Addons\\LansanexArtemTool.pbo"))
                {
                    ModsPfadData = ModsPfadData + ";" + settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool";

                    //Server Mod
                    if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex-Gaming\\Addons\\LansanexServerTest.pbo"))
                    {
                        // ESModsPfad is used only when both .pbo files exist and the user list is
                        // on.
                        ModsPfadData = ModsPfadData + ";@Lansanex-Gaming;" + ESModsPfad + "\\@JalveZo;" + "\"";
                    }
                    else
                    {
                        ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                    }

                }
                else
                {
                    ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                }

            }
            else
            {
                // This branch leaves the user list out, so the first entry is empty.
                ModsPfadData = "\"-mod=";

                //LansanexArtemTool
                if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool\\Addons\\LansanexArtemTool.pbo"))
                {
                    ModsPfadData = ModsPfadData + ";" + settings.IniReadValue("ArmASettings", "ArmAPfad") + "!Workshop\\@LansanexArtemTool";

                    //Server Mod
                    if (File.Exists(settings.IniReadValue("ArmASettings", "ArmAPfad") + "@Lansanex-Gaming\\Addons\\LansanexServerTest.pbo"))
                    {
                        // The local app data copy of @JalveZo is used here instead of ESModsPfad.
                        ModsPfadData = ModsPfadData + ";@Lansanex-Gaming;" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                    }
                    else
                    {
                        ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                    }

                } else
                {
                    ModsPfadData = ModsPfadData + ";" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp\\JalveZo\\Mods\\@JalveZo;" + "\"";
                }
            }

            // Any value other than "32-bit" selects the 64-bit executable.
            if (settings.IniReadValue("ArmAParameter", "ArmaVersion") == "32-bit")
            {
                ArmaVersion = "Arma3.exe";
            }
            else
            {
                ArmaVersion = "Arma3_x64.exe";
            }

            if (settings.IniReadValue("ArmAParameter", "SkipIntro") == "true")
            {
                SkipIntroData = "-skipIntro";
            }
            if (settings.IniReadValue("ArmAParameter", "NoSplash") == "true")
            {
                NoSplashData = "-noSplash";
            }
            if (settings.IniReadValue("ArmAParameter", "Fenstermodus") == "true")
            {
                FensterModusData = "-window";
            }
            if (settings.IniReadValue("ArmAParameter", "Hyper") == "true")
            {
                HTData = "-enableHT";
            }
            if (settings.IniReadValue("ArmAParameter", "hugePages") == "true")
            {
                HugepagesData = "-hugePages";
            }

            ProfilData = "\"-name=" + settings.IniReadValue("ArmAParameter", "Profil") + "\"";


            if (settings.IniReadValue("ArmAParameter", "Malloc") == "true")
            {
                MallocData = "-malloc=" + settings.IniReadValue("ArmAParameter", "MallocStatus");
            }

            if (settings.IniReadValue("ArmAParameter", "RAM") == "true")
            {
                // "8 GB" gives -maxmem=8192; an unknown label adds no argument.
                switch (settings.IniReadValue("ArmAParameter", "RAMStauts"))
                {
                    case "64 GB":
                        RAMData = "-maxmem=" + "65536";
                        break;
                    case "32 GB":
                        RAMData = "-maxmem=" + "32768";
                        break;
                    case "16 GB":
                        RAMData = "-maxmem=" + "16384";
                        break;
                    case "8 GB":
                        RAMData = "-maxmem=" + "8192";
                        break;
                    case "4 GB":
                        RAMData = "-maxmem=" + "4096";
                        break;
                }

            }

            if (settings.IniReadValue("ArmAParameter", "WELT") == "true")
            {
                // Unknown WeltStatus labels leave -world out of the command line.
                switch (settings.IniReadValue("ArmAParameter", "WeltStatus"))
                {
                    case "Altis Island":
                        WeltData = "-world=" + "altis";
                        break;
                    case "Empty World":
                        WeltData = "-world=" + "empty";
                        break;
                    case "Stratis Island":
                        WeltData = "-world=" + "stratis";
                        break;
                    case "Virtual Reality":
                        WeltData = "-world=" + "VR";
                        break;
                }
            }

            // This host literal, not selHive, is what ends up after -connect=.
            ConnectIP = "wasteland.server.example";

            startInfo.FileName = settings.IniReadValue("ArmASettings", "ArmAPfad") + "arma3battleye.exe";
            // The profile slot comes before hugePages, as in the hive1 and hive3 handlers.
            startInfo.Arguments = string.Format("-exe {0} {1} {2} {3} {4} {5} {6} {7} {8} {9} -connect={10} {11} -port=2302", ArmaVersion, SkipIntroData, NoSplashData, MallocData, FensterModusData, ProfilData, HugepagesData, HTData, WeltData, RAMData, ConnectIP, ModsPfadData);
            startInfo.UseShellExecute = true;
            // runas requests elevation, and declining it raises the Win32Exception handled below.
            startInfo.Verb = "runas";

            try
            {
                Process.Start(startInfo);
                WindowState = FormWindowState.Minimized;
            }
            catch (Win32Exception v)
            {
                // Code 1223 is ERROR_CANCELLED from a declined prompt; the form is set back to
                // Normal.
                if (v.NativeErrorCode == 1223)
                {
                    MessageBox.Show("Verbindung abgebrochen.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    WindowState = FormWindowState.Normal;
                }
                else
                {
                    // Other Win32 failures show the ArmAPfad hint, since the launcher path is
                    // built from that setting.
                    MessageBox.Show("Gebe bitte erst deinen Arma 3 Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    WindowState = FormWindowState.Normal;
                }
            }

        }


        /// <summary>
        /// Starts Steam.exe from SteamPfad with -applaunch and a fixed app id, elevated. Unlike the
        /// other launch handlers, it checks only SteamPfad, reads no ArmAParameter values and
        /// leaves selHive untouched.
        /// </summary>
        private void lansanexRustToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (settings.IniReadValue("SteamSettings", "SteamPfad") == "")
            {
                MessageBox.Show("Gebe bitte erst deinen Steam Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            ProcessStartInfo startInfo = new ProcessStartInfo();
            // SteamPfad needs a trailing backslash because Steam.exe is appended directly, for
            // example C:\Steam\ gives C:\Steam\Steam.exe.
            startInfo.FileName = settings.IniReadValue("SteamSettings", "SteamPfad") + "Steam.exe";
            // The arguments are a fixed string, and no setting changes them.
            startInfo.Arguments = "-applaunch 252490";
            startInfo.UseShellExecute = true;
            startInfo.Verb = "runas";

            try
            {
                // The form is minimized only when the start call returns without an exception.
                Process.Start(startInfo);
                WindowState = FormWindowState.Minimized;
            }
            catch (Win32Exception v)
            {
                // 1223 is ERROR_CANCELLED, raised when the elevation prompt is declined.
                if (v.NativeErrorCode == 1223)
                {
                    MessageBox.Show("Verbindung abgebrochen.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    WindowState = FormWindowState.Normal;
                }
                else
                {
                    // Every other Win32 failure shows the SteamPfad hint, since that setting is
                    // the only path this handler uses.
                    MessageBox.Show("Gebe bitte erst deinen Steam Installationsordner an.\nTipp: Gehe auf das Zahnrad rechts oben", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    WindowState = FormWindowState.Normal;
                }
            }

        }
    }
}
