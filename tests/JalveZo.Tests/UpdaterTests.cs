/*
 * Checks that a changed LauncherVersion on the host makes the launcher download JalveZoSetup.exe
 * into Setup and run it, while the view is still filled from the first server.
 */
using System.IO;
using Xunit;

namespace JalveZo.Tests
{
    public class UpdaterTests
    {
        [Fact]
        public void AnotherLauncherVersionDownloadsAndStartsTheSetup()
        {
            using (StandIns stand = new StandIns())
            {
                stand.Serve("JalveZo/Data/UpdateVersion.ini", "LauncherVersion=1.0.0.0", "LauncherVersion=1.1.0.0");
                using (Launcher app = new Launcher())
                {
                    string setup = Path.Combine(StandIns.Temp, "Setup");
                    // The run setup writes JalveZoSetup.log, so the test waits for that file, then
                    // checks that the downloaded bytes equal the served ones.
                    Launcher.WaitFor(() => File.Exists(Path.Combine(setup, "JalveZoSetup.log")), "the setup stand-in");
                    Assert.Equal("JalveZoSetup ran", File.ReadAllText(Path.Combine(setup, "JalveZoSetup.log")).Trim());
                    Assert.Equal(File.ReadAllBytes(Path.Combine(stand.Www, "JalveZo", "Setup", "JalveZoSetup.exe")), File.ReadAllBytes(Path.Combine(setup, "JalveZoSetup.exe")));
                    Assert.Equal("Lansanex Altis Life Hive 1", app.Text("txtName"));
                }
            }
        }
    }
}
