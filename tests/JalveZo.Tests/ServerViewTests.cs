/*
 * Drives the launcher window through its named controls and checks what the server view shows and
 * what a connect starts. Each test opens a StandIns scope before the Launcher, so the Launcher is
 * disposed first and StandIns last. The button tests click a server button and compare text
 * fields, the player list, colours and visibility. The status tests cover maintenance, restart and
 * offline. The connect tests read the line that StandIns.Launch returns from ArmaLog or SteamLog
 * and check its switches.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace JalveZo.Tests
{
    public class ServerViewTests
    {
        /// <summary>
        /// Each row gives the button name, then the expected title, name, map, player count,
        /// domain, port and a space-separated player list; the list is split on spaces, so a row
        /// with five names expects exactly those five entries in that order.
        /// </summary>
        [Theory]
        [InlineData("btnWasteland", "WASTELAND", "Lansanex Wasteland", "Stratis", "4/80", "wasteland.server.example", "2302", "Dora Hugo Nils Yves")]
        [InlineData("btnRust", "RUST", "Lansanex Rust", "Procedural Map", "5/131", "rust.gameserver.example", "28015", "Carl Egon Jana Lena Vera")]
        [InlineData("buttonAustralia", "AUSTRALIA", "Lansanex Australia Life", "Australia", "2/121", "australia.gameserver.example", "2302", "Bruno Kurt")]
        public void ServerButtonShowsItsServer(string button, string title, string name, string map, string players, string domain, string port, string list)
        {
            using (new StandIns())
            using (Launcher app = new Launcher())
            {
                app.Click(button);
                Assert.Equal(title, app.Text("txtWastelandTitle"));
                // Name, map, count, domain, port and status are compared as one array, so a
                // mismatch shows all six side by side; status is "Online" in every row.
                Assert.Equal(new[] { name, map, players, domain, port, "Online" }, new[] { app.Text("txtName"), app.Text("txtMap"), app.Text("txtCountPlayers"), app.Text("txtDomain"), app.Text("txtPort"), app.Text("txtStatus") });
                // Ping differs from run to run, so only its "ms" suffix is checked.
                Assert.EndsWith("ms", app.Text("txtPing"));
                Assert.Equal(list.Split(' '), app.Players());
                // The clicked button turns orange, and after the switch btnHive1 is hidden and the
                // player list is visible.
                Assert.Equal(Color.Orange, app.On(() => app.Find(button).BackColor));
                Assert.False(app.On(() => app.Find("btnHive1").Visible));
                Assert.True(app.On(() => app.Find("lbPlayers").Visible));
            }
        }

        [Fact]
        public void MaintenanceShowsTheListInGreenWithoutPingOrConnect()
        {
            using (new StandIns())
            using (Launcher app = new Launcher())
            {
                // With btnHive2 the status text and the player list both turn LawnGreen, and the
                // list holds only the two admin entries. Ping shows "-/-" and button4, which
                // starts the connect in the tests below, is disabled.
                app.Click("btnHive2");
                Assert.Equal("Wartungsmodus", app.Text("txtStatus"));
                Assert.Equal(Color.LawnGreen, app.On(() => app.Find("txtStatus").ForeColor));
                Assert.Equal(Color.LawnGreen, app.On(() => app.Find("lbPlayers").ForeColor));
                Assert.Equal(new[] { "Admin Berta", "Admin Lars" }, app.Players());
                Assert.Equal("-/-", app.Text("txtPing"));
                Assert.False(app.On(() => app.Find("button4").Enabled));
            }
        }

        [Fact]
        public void RestartShowsTheFixedPlayerTextAndOfflineWithoutPlayersSaysSo()
        {
            using (new StandIns())
            using (Launcher app = new Launcher())
            {
                // During a restart the count text stays "0/121" while the ring's Value is 5, so
                // the text and the bar are checked separately.
                app.Click("btnTanoa");
                Assert.Equal("Restart", app.Text("txtStatus"));
                Assert.Equal(Color.Orange, app.On(() => app.Find("txtStatus").ForeColor));
                Assert.Equal("0/121", app.Text("txtCountPlayers"));
                Assert.Equal(5, app.On(() => ((ProgressBar)app.Find("txtCountPlayers")).Value));

                // An offline server with no players shows the single placeholder line rather than
                // an empty list.
                app.Click("btnTanoa2");
                Assert.Equal("Offline", app.Text("txtStatus"));
                Assert.Equal(Color.Red, app.On(() => app.Find("txtStatus").ForeColor));
                Assert.Equal(new[] { "Keine Spieler online" }, app.Players());
            }
        }

        [Fact]
        public void RefreshShowsNewValuesAndTheOfflinePlaceholderWithoutTheHost()
        {
            using (StandIns stand = new StandIns())
            using (Launcher app = new Launcher())
            {
                // Serve gets the served path, the current Name line and a new one; after btnSync
                // the name field shows the new value, so a refresh loads the server data again.
                stand.Serve("JalveZoServer/JalveZoServer.ini", "Name=Lansanex Altis Life Hive 1", "Name=Lansanex Altis Life Hive 1 (neu)");
                app.Click("btnSync");
                Assert.Equal("Lansanex Altis Life Hive 1 (neu)", app.Text("txtName"));

                // With the host stopped, a refresh falls back to "-/-" for name and count,
                // "Offline" for status and the placeholder list.
                stand.StopServer();
                app.Click("btnSync");
                Assert.Equal(new[] { "-/-", "-/-", "Offline" }, new[] { app.Text("txtName"), app.Text("txtCountPlayers"), app.Text("txtStatus") });
                Assert.Equal(new[] { "Keine Spieler online" }, app.Players());
                // Errors must stay empty, so a refresh without the host has to leave no recorded
                // error.
                stand.StartServer();
                Assert.Empty(app.Errors);
            }
        }

        [Fact]
        public void ConnectStartsTheGameWithTheSwitchesThatTheSettingsTurnOn()
        {
            using (new StandIns())
            using (Launcher app = new Launcher())
            {
                // This connect runs with default settings. The line starts with the 64-bit
                // executable and fixed switches and carries profile, host and port. It ends with
                // the own mod folder and the port; -window and -maxmem are absent.
                app.Click("button4");
                string line = StandIns.Launch(StandIns.ArmaLog);
                Assert.StartsWith("-exe Arma3_x64.exe -skipIntro -noSplash -malloc=tbb4malloc_bi_x64", line);
                // Only the presence of these middle switches is checked, not their order.
                foreach (string part in new[] { "-name=Spieler", "-enableHT", "-world=empty", "-connect=hive1.server.example", "-port=2302" })
                {
                    Assert.Contains(part, line);
                }
                // "-port=2302" appears twice: once among the middle switches and once at the very
                // end.
                Assert.EndsWith("@JalveZo; -port=2302", line);
                Assert.DoesNotContain("-window", line);
                Assert.DoesNotContain("-maxmem", line);
            }
        }

        [Theory]
        [InlineData("lansanexHive1ToolStripMenuItem", "hive1.server.example", "false")]
        [InlineData("lansanexHive2ToolStripMenuItem", "hive2.server.example", "false")]
        [InlineData("lansanexTanoaToolStripMenuItem", "hive3.server.example", "false")]
        [InlineData("toolStripMenuItem1", "hive4.gameserver.example", "false")]
        [InlineData("lansanexWastelandToolStripMenuItem", "wasteland.server.example", "false")]
        [InlineData("lansanexHive1ToolStripMenuItem", "hive1.server.example", "true")]
        public void DirectConnectPassesTheOwnModFolderOnlyWithModsOn(string item, string host, string mods)
        {
            using (new StandIns())
            using (Launcher app = new Launcher())
            {
                // The settings are written while the launcher is already running, and the menu
                // click that follows uses them.
                IniFile settings = new IniFile(Path.Combine(StandIns.Temp, "Data", "ESSettings.ini"));
                settings.IniWriteValue("ArmAParameter", "Mods", mods, settings.path);
                settings.IniWriteValue("ArmAParameter", "ModsPfad", "@Eigene", settings.path);
                app.ClickMenu(item);
                string line = StandIns.Launch(StandIns.ArmaLog);
                Assert.Contains("-connect=" + host, line);
                // Comparing with mods == "true" turns the row's text into the expected bool, so
                // one assertion covers both presence and absence.
                Assert.Equal(mods == "true", line.Contains("@Eigene"));
                Assert.EndsWith("@JalveZo; -port=2302", line);
            }
        }

        [Fact]
        public void RustConnectsThroughSteamAndAnEmptySteamFolderStartsNothing()
        {
            using (new StandIns())
            using (Launcher app = new Launcher())
            {
                // For btnRust the connect goes to SteamLog with only the app launch switch, not to
                // ArmaLog.
                app.Click("btnRust");
                app.Click("button4");
                Assert.Equal("-applaunch 252490", StandIns.Launch(StandIns.SteamLog));

                IniFile settings = new IniFile(Path.Combine(StandIns.Temp, "Data", "ESSettings.ini"));
                // After SteamPfad is emptied, button1 and then button4 are clicked. The hint
                // arrives later, so the test waits for exactly one message before reading it, and
                // ArmaLog must stay empty.
                settings.IniWriteValue("SteamSettings", "SteamPfad", "", settings.path);
                app.Click("button1");
                app.Click("button4");
                Launcher.WaitFor(() => app.Messages.Count == 1, "the hint");
                Assert.StartsWith("Gebe bitte erst deinen Steam Installationsordner an.", app.Messages[0]);
                Assert.Empty(StandIns.Log(StandIns.ArmaLog));
            }
        }

        [Fact]
        public void NewsShowsTheNewsText()
        {
            using (StandIns stand = new StandIns())
            using (Launcher app = new Launcher())
            {
                // btnNews swaps the player list for richTextBox1. Trailing newlines are trimmed on
                // both sides before the compare, so only the body must match the served News.txt.
                app.Click("btnNews");
                Assert.True(app.On(() => app.Find("richTextBox1").Visible));
                Assert.False(app.On(() => app.Find("lbPlayers").Visible));
                Assert.Equal(File.ReadAllText(Path.Combine(stand.Www, "JalveZo", "Data", "News.txt")).TrimEnd('\n'), app.Text("richTextBox1").TrimEnd('\n'));
            }
        }
    }
}
