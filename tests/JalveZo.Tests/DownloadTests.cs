using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JalveZo.Tests
{
    public class DownloadTests
    {
        private static readonly string Mod = Path.Combine(StandIns.Arma, "@Lansanex");

        /// <summary>Every file of the served mod list, at its listed size.</summary>
        private static void AssertModComplete(StandIns stand)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(stand.Www, "LansanexMods", "ESModServer.ini")))
            {
                string[] entry = line.Split('*');
                Assert.Equal(long.Parse(entry[1]), new FileInfo(Path.Combine(Mod, entry[0])).Length);
            }
        }

        [Fact]
        public void DownloadTabShowsTheStatusesAndTheMissionUpdateFetchesTheMissingOnes()
        {
            using (StandIns stand = new StandIns())
            {
                string altis = "LansanexAltisLife_v4.Altis.pbo";
                Directory.CreateDirectory(StandIns.Missions);
                File.Copy(Path.Combine(stand.Www, "JalveZo", "Missions", altis), Path.Combine(StandIns.Missions, altis));
                using (Launcher app = new Launcher())
                {
                    Assert.Equal(Color.Red, app.On(() => app.Find("btnDownload").ForeColor));
                    app.Click("btnDownload");
                    Assert.Equal("Download Server:", app.Text("label1"));
                    Assert.Equal(new[] { "ONLINE", "ONLINE" }, new[] { app.Text("txtName"), app.Text("downloadServer1") });
                    Assert.Equal(new[] { "Aktuell", "UPDATE", "UPDATE", "UPDATE" }, new[] { app.Text("txtMap"), app.Text("txtVersion"), app.Text("txtDomain"), app.Text("txtPort") });
                    Assert.Equal("HERUNTERLADEN", app.Text("modownloadbutton"));
                    Assert.True(app.On(() => app.Find("modownloadbutton").Visible && app.Find("updateMission").Visible));
                    Assert.False(app.On(() => app.Find("btnHive1").Visible || app.Find("lbPlayers").Visible || app.Find("button4").Visible));

                    app.Click("updateMission");
                    Launcher.WaitFor(() => app.On(() => app.Find("button1").Enabled), "the mission update");
                    Assert.Equal(new[] { "Aktuell", "Aktuell", "Aktuell", "Aktuell" }, new[] { app.Text("txtMap"), app.Text("txtVersion"), app.Text("txtDomain"), app.Text("txtPort") });
                    foreach (string mission in Directory.GetFiles(Path.Combine(stand.Www, "JalveZo", "Missions")))
                    {
                        Assert.Equal(File.ReadAllText(mission), File.ReadAllText(Path.Combine(StandIns.Missions, Path.GetFileName(mission))));
                    }
                    Assert.Empty(app.Errors);
                }
            }
        }

        [Fact]
        public void MissionUpdateThatFailsOrFindsEveryMissionCachedGivesTheMenuBack()
        {
            using (StandIns stand = new StandIns())
            {
                string tanoa = "LansanexTanoaLife_v2.Tanoa.pbo";
                string served = Path.Combine(stand.Www, "JalveZo", "Missions", tanoa);
                File.Move(served, served + ".weg");
                using (Launcher app = new Launcher())
                {
                    app.Click("btnDownload");
                    app.Click("updateMission");
                    Launcher.WaitFor(() => app.On(() => app.Find("button1").Enabled), "the mission update");
                    Assert.Equal(new[] { "Aktuell", "UPDATE", "Aktuell", "Aktuell" }, new[] { app.Text("txtMap"), app.Text("txtVersion"), app.Text("txtDomain"), app.Text("txtPort") });
                    Assert.False(File.Exists(Path.Combine(StandIns.Missions, tanoa)));

                    app.Click("btnDownload");
                    File.Copy(served + ".weg", Path.Combine(StandIns.Missions, tanoa));
                    app.Click("updateMission");
                    Assert.True(app.On(() => app.Find("button1").Enabled && app.Find("btnDownload").Enabled));
                    Assert.Empty(app.Errors);
                }
            }
        }

        [Fact]
        public void FirstModDownloadAsksThenPausesResumesAndEndsComplete()
        {
            using (StandIns stand = new StandIns())
            using (Launcher app = new Launcher())
            {
                app.Click("btnDownload");
                app.Click("modownloadbutton");
                Launcher.WaitFor(() => app.Text("modownloadbutton") == "PAUSIEREN", "the mod download");
                Assert.StartsWith("Möchtest Du die denn Lansanex-AustraliaLife Mod downloaden?", app.Messages.Single());
                System.Threading.Thread.Sleep(1200);
                app.Click("modownloadbutton");
                Assert.Equal("BITTE WARTEN", app.Text("modownloadbutton"));
                Launcher.WaitFor(() => app.Text("modownloadbutton") == "FORTSETZEN", "the pause");
                int paused = Directory.GetFiles(Mod, "*", SearchOption.AllDirectories).Length;
                Assert.InRange(paused, 1, 4);

                app.Click("modownloadbutton");
                Launcher.WaitFor(() => app.Text("modownloadbutton") == "ÜBERPRÜFEN", "the rest of the mod");
                AssertModComplete(stand);
                Assert.Equal("Aktuell", app.Text("downloadFile1"));
                Assert.Single(app.Messages);
                Assert.Empty(app.Errors);
            }
        }

        [Fact]
        public void ModDownloadThatCannotCompletePausesBeforeAnyProgressAndEndsWithAMessage()
        {
            using (StandIns stand = new StandIns())
            {
                string list = Path.Combine(stand.Www, "LansanexMods", "ESModServer.ini");
                File.WriteAllText(list, "addons/fehlt_a.pbo*10\naddons/fehlt_b.pbo*10\naddons/fehlt_c.pbo*10\naddons/fehlt_d.pbo*10\n" + File.ReadAllText(list));
                using (Launcher app = new Launcher())
                {
                    app.Click("btnDownload");
                    app.Click("modownloadbutton");
                    Launcher.WaitFor(() => app.Text("modownloadbutton") == "PAUSIEREN", "the mod download");
                    System.Threading.Thread.Sleep(1200);
                    app.Click("modownloadbutton");
                    Launcher.WaitFor(() => app.Text("modownloadbutton") == "FORTSETZEN", "the pause");

                    app.Click("modownloadbutton");
                    Launcher.WaitFor(() => app.Messages.Count == 2, "the end of the download", 60);
                    Assert.StartsWith("Die Mod konnte nicht vollständig heruntergeladen werden!", app.Messages[1]);
                    Assert.Equal("Unvollständig", app.Text("downloadFile1"));
                    Assert.True(app.On(() => app.Find("btnDownload").Enabled));
                    Assert.Empty(app.Errors);
                }
            }
        }

        [Fact]
        public void ModCheckDeletesUnlistedFilesAndFetchesWrongSizesAgain()
        {
            using (StandIns stand = new StandIns())
            {
                Directory.CreateDirectory(Path.Combine(Mod, "addons"));
                File.WriteAllText(Path.Combine(Mod, "addons", "alt.pbo"), "alt");
                File.WriteAllText(Path.Combine(Mod, "addons", "lansanex_core.pbo"), "zu kurz");
                using (Launcher app = new Launcher())
                {
                    app.Click("btnDownload");
                    Assert.Equal("ÜBERPRÜFEN", app.Text("modownloadbutton"));
                    app.Click("modownloadbutton");
                    Launcher.WaitFor(() => app.On(() => app.Find("btnDownload").Enabled) && app.Text("downloadFile1") == "Aktuell", "the mod check");
                    Assert.False(File.Exists(Path.Combine(Mod, "addons", "alt.pbo")));
                    AssertModComplete(stand);
                    Assert.Equal(new[] { "1", "1", "4" }, new[] { app.Text("geloescht1"), app.Text("geaendert1"), app.Text("gedownloaded1") });
                    Assert.Empty(app.Messages);
                }
            }
        }

        [Fact]
        public void ModPathOutsideTheModFolderIsRefused()
        {
            using (StandIns stand = new StandIns())
            {
                File.WriteAllText(Path.Combine(stand.Www, "LansanexMods", "ausserhalb.txt"), "raus!");
                File.AppendAllText(Path.Combine(stand.Www, "LansanexMods", "ESModServer.ini"), "../ausserhalb.txt*0\n");
                using (Launcher app = new Launcher())
                {
                    app.Click("btnDownload");
                    app.Click("modownloadbutton");
                    Launcher.WaitFor(() => app.On(() => app.Find("btnDownload").Enabled) && app.Text("downloadFile1") == "Aktuell", "the mod download");
                    Assert.False(File.Exists(Path.Combine(StandIns.Arma, "ausserhalb.txt")));
                    Assert.True(File.Exists(Path.Combine(Mod, "addons", "lansanex_core.pbo")));
                }
            }
        }

        [Fact]
        public void TrayConnectToAustraliaChecksTheModThenStartsTheGameAndTellsTheMessageHost()
        {
            using (StandIns stand = new StandIns())
            using (MessageListener host = new MessageListener())
            {
                stand.Serve("JalveZo/Data/UpdateVersion.ini", "MessagePort=28020", "MessagePort=" + host.Port);
                using (Launcher app = new Launcher())
                {
                    app.ClickMenu("lansanexAustraliaToolStripMenuItem");
                    string line = StandIns.Launch(StandIns.ArmaLog);
                    Assert.Contains("-connect=australia.gameserver.example", line);
                    Assert.Contains("-mod=@Lansanex;", line);
                    Assert.Contains("-password=", line);
                    AssertModComplete(stand);
                    string user = System.Environment.UserName;
                    Launcher.WaitFor(() => host.Has(user + ": Verbindet auf Australia"), "the message host");
                    Assert.True(host.Has(user + ": Ladet Australia zum ersten mal Runter"));
                    Assert.Empty(app.Errors);
                }
            }
        }
    }
}
