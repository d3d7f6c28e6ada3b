/*
 * Checks the settings dialog that btnSettings opens: its start values, that a second click returns
 * the same open form, and that saved choices change or block the next connect. OpenSettings finds
 * the one open Settings form through Application.OpenForms. Control edits and the save click run
 * inside app.Do.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JalveZo.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Single throws when no Settings form or more than one is open, so a second click that
        /// opened another dialog would fail here.
        /// </summary>
        private static Form OpenSettings(Launcher app)
        {
            app.Click("btnSettings");
            return app.On(() => Application.OpenForms.Cast<Form>().Single(form => form is Settings));
        }

        [Fact]
        public void GearOpensTheStartValuesAndTheSavedOptionsReachTheConnect()
        {
            using (new StandIns())
            using (Launcher app = new Launcher())
            {
                IniFile settings = new IniFile(Path.Combine(StandIns.Temp, "Data", "ESSettings.ini"));
                Form dialog = OpenSettings(app);
                Assert.Equal(new[] { settings.IniReadValue("SteamSettings", "SteamPfad"), settings.IniReadValue("ArmASettings", "ArmAPfad"), "Spieler" },
                    app.On(() => new[] { dialog.Controls["txtSteamPfad"].Text, dialog.Controls["txtArmAPfad"].Text, dialog.Controls["txtProfil"].Text }));
                // Same checks identity: clicking the gear again must bring back the open dialog,
                // not a new one.
                Assert.Same(dialog, OpenSettings(app));

                app.Do(() =>
                {
                    ((CheckBox)dialog.Controls["chkFenstermodus"]).Checked = true;
                    ((CheckBox)dialog.Controls["chkRAM"]).Checked = true;
                    ((ComboBox)dialog.Controls["cmbRAM"]).SelectedItem = "16 GB";
                    ((ComboBox)dialog.Controls["cmbArmaVersion"]).SelectedItem = "32-bit";
                    // The trailing backslash is stripped before saving, yet the stored ArmAPfad
                    // still ends with one, so saving adds it back.
                    dialog.Controls["txtArmAPfad"].Text = dialog.Controls["txtArmAPfad"].Text.TrimEnd('\\');
                    ((Button)dialog.Controls["btnSpeichern"]).PerformClick();
                });
                // Saving closes the dialog, so no Settings form is left open.
                Assert.False(app.On(() => Application.OpenForms.Cast<Form>().Any(form => form is Settings)));
                Assert.EndsWith(@"Arma 3\", settings.IniReadValue("ArmASettings", "ArmAPfad"));

                // The saved choices reach the next connect. "32-bit" switches the executable to
                // Arma3.exe and the window box adds -window. "16 GB" becomes -maxmem=16384, which
                // is 16 × 1024.
                app.Click("button4");
                string line = StandIns.Launch(StandIns.ArmaLog);
                Assert.StartsWith("-exe Arma3.exe", line);
                Assert.Contains("-window", line);
                Assert.Contains("-maxmem=16384", line);
            }
        }

        [Fact]
        public void AnEmptiedArmaFolderMakesTheConnectShowTheHint()
        {
            using (new StandIns())
            using (Launcher app = new Launcher())
            {
                Form dialog = OpenSettings(app);
                app.Do(() =>
                {
                    // An emptied ArmAPfad is saved. The next connect shows the folder hint, which
                    // arrives later and is waited for, and nothing reaches ArmaLog.
                    dialog.Controls["txtArmAPfad"].Text = "";
                    ((Button)dialog.Controls["btnSpeichern"]).PerformClick();
                });
                app.Click("button4");
                Launcher.WaitFor(() => app.Messages.Count == 1, "the hint");
                Assert.StartsWith("Gebe bitte erst deinen Arma 3 Installationsordner an.", app.Messages[0]);
                Assert.Empty(StandIns.Log(StandIns.ArmaLog));
            }
        }
    }
}
