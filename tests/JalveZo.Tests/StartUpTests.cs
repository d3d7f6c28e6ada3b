/*
 * Checks what a start of the launcher leaves behind and how it ends. The first start fills the
 * view from the first server, creates the Data, Mods, Setup and Sound folders under StandIns.Temp
 * and writes ESSettings.ini. A second start must keep values written to that file in between. A
 * start without the host or without its UpdateVersion.ini must show one message and end, and so
 * must closing the window.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace JalveZo.Tests
{
    public class StartUpTests
    {
        /// <summary>
        /// Built once from StandIns.Temp, so every test reads and writes the same settings path,
        /// while each test opens its own StandIns scope around it.
        /// </summary>
        private static readonly IniFile Settings = new IniFile(Path.Combine(StandIns.Temp, "Data", "ESSettings.ini"));

        [Fact]
        public void FirstStartShowsHive1AndWritesTheSettings()
        {
            using (new StandIns())
            using (Launcher app = new Launcher())
            {
                Assert.Equal("Lansanex Altis Life Hive 1", app.Text("txtName"));
                Assert.Equal("Altis", app.Text("txtMap"));
                Assert.Equal("2.18", app.Text("txtVersion"));
                Assert.Equal("Online", app.Text("txtStatus"));
                Assert.Equal(new[] { "Anton", "Mika", "Zora" }, app.Players());
                // txtCountPlayers is a ProgressBar: "3/121" is players over slots, and the ring
                // holds the same numbers as Maximum 121 and Value 3.
                ProgressBar ring = (ProgressBar)app.Find("txtCountPlayers");
                Assert.Equal("3/121", app.Text("txtCountPlayers"));
                Assert.Equal(new[] { 121, 3 }, app.On(() => new[] { ring.Maximum, ring.Value }));
                Assert.Equal("AKTIVE SPIELER: 21", app.Text("lblPlayerOnAll"));
                Assert.Equal("LAUNCHER AKTIV: 7", app.Text("lblPlayerOnServer"));
                Assert.Equal("Server-Wipe in:", app.Text("label2"));
                foreach (string folder in new[] { "Data", "Mods", "Setup", "Sound" })
                {
                    Assert.True(Directory.Exists(Path.Combine(StandIns.Temp, folder)), folder);
                }
                Assert.True(File.Exists(Path.Combine(StandIns.Temp, "Data", "ESModServer.ini")));
                // The default paths are StandIns.Run with forward slashes turned into backslashes
                // and a trailing backslash added, the form the settings file holds.
                Assert.Equal(StandIns.Run.Replace('/', '\\') + @"\Steam\", Settings.IniReadValue("SteamSettings", "SteamPfad"));
                Assert.Equal(StandIns.Run.Replace('/', '\\') + @"\Steam\steamapps\common\Arma 3\", Settings.IniReadValue("ArmASettings", "ArmAPfad"));
                Assert.Equal("Spieler", Settings.IniReadValue("ArmAParameter", "Profil"));
                // An empty Setup folder shows that a normal start downloaded no setup.
                Assert.Empty(Directory.GetFiles(Path.Combine(StandIns.Temp, "Setup")));
                Assert.Empty(app.Errors);
            }
        }

        [Fact]
        public void SecondStartKeepsTheSavedSettings()
        {
            using (new StandIns())
            {
                // An empty first run creates the settings file. Two values are then changed on
                // disk, and the second start must not overwrite them.
                using (new Launcher())
                {
                }
                Settings.IniWriteValue("ArmAParameter", "Fenstermodus", "true", Settings.path);
                Settings.IniWriteValue("ArmAParameter", "Profil", "Zweitprofil", Settings.path);
                using (new Launcher())
                {
                    Assert.Equal("true", Settings.IniReadValue("ArmAParameter", "Fenstermodus"));
                    Assert.Equal("Zweitprofil", Settings.IniReadValue("ArmAParameter", "Profil"));
                }
            }
        }

        [Fact]
        public void StartWithoutTheHostOrItsParameterFileSaysSoAndEnds()
        {
            using (StandIns stand = new StandIns())
            {
                // Both failures must give the same single message. The host is started again
                // before UpdateVersion.ini is deleted, so the second case tests the missing file
                // alone.
                stand.StopServer();
                AssertStartEndsWithTheHint();
                stand.StartServer();
                File.Delete(Path.Combine(stand.Www, "JalveZo", "Data", "UpdateVersion.ini"));
                AssertStartEndsWithTheHint();
            }
        }

        private static void AssertStartEndsWithTheHint()
        {
            using (Launcher app = new Launcher())
            {
                // The launcher ends on its own, so the test waits for Ended before checking the
                // message, the hidden tray icon and the empty Errors.
                Launcher.WaitFor(() => app.Ended, "the launcher's end");
                Assert.Equal(new[] { "Um den LansanexLaucher zu nutzen, brauchtst du eine Aktive Internetverbindung" }, app.Messages);
                Assert.False(app.Field<NotifyIcon>("ESnotifyIcon").Visible);
                Assert.Empty(app.Errors);
            }
        }

        [Fact]
        public void ClosingTheWindowHidesTheTrayIconAndEndsTheLauncher()
        {
            using (new StandIns())
            using (Launcher app = new Launcher())
            {
                // btnClose ends the launcher and leaves the tray icon hidden.
                app.Click("btnClose");
                Launcher.WaitFor(() => app.Ended, "the launcher's end");
                Assert.False(app.Field<NotifyIcon>("ESnotifyIcon").Visible);
            }
        }
    }
}
