/*
 * Edits the launcher's ESSettings.ini through a fixed dialog: Settings_Load copies each stored
 * value into its control when the form loads, and the save button writes every control back and
 * then closes the dialog. Paths are saved with a trailing backslash and check boxes as "true" or
 * "false", the same forms Settings_Load compares against, so saved values load back into the same
 * control state. Section and key names must stay paired between the two methods, because a key
 * renamed in only one of them reads back as empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalveZo
{
    /// <summary>
    /// The launch options in ESSettings.ini that the connect handlers read: loaded when the dialog
    /// opens, saved with its button.
    /// </summary>
    public class Settings : Form
    {
        /// <summary>
        /// The same file the main window opens as ESDataPfad\ESSettings.ini, as both paths are
        /// built from ESTempPfad; it is also the target path given to each IniWriteValue call.
        /// </summary>
        private string ESSettingsPfad = JalveZo.ESTempPfad + @"\Data\ESSettings.ini";
        private IniFile settings;

        private System.Windows.Forms.Label lblSteamPfad;
        private System.Windows.Forms.TextBox txtSteamPfad;
        private System.Windows.Forms.Label lblArmAPfad;
        private System.Windows.Forms.TextBox txtArmAPfad;
        private System.Windows.Forms.CheckBox chkMods;
        private System.Windows.Forms.TextBox txtModsPfad;
        private System.Windows.Forms.CheckBox chkSkipIntro;
        private System.Windows.Forms.CheckBox chkNoSplash;
        private System.Windows.Forms.CheckBox chkFenstermodus;
        private System.Windows.Forms.CheckBox chkHyper;
        private System.Windows.Forms.CheckBox chkHugePages;
        private System.Windows.Forms.CheckBox chkMalloc;
        private System.Windows.Forms.ComboBox cmbMalloc;
        private System.Windows.Forms.CheckBox chkRAM;
        private System.Windows.Forms.ComboBox cmbRAM;
        private System.Windows.Forms.CheckBox chkWelt;
        private System.Windows.Forms.ComboBox cmbWelt;
        private System.Windows.Forms.Label lblProfil;
        private System.Windows.Forms.TextBox txtProfil;
        private System.Windows.Forms.Label lblArmaVersion;
        private System.Windows.Forms.ComboBox cmbArmaVersion;
        private System.Windows.Forms.Button btnSpeichern;

        public Settings()
        {
            settings = new IniFile(ESSettingsPfad);
            InitializeComponent();
        }

        /// <summary>
        /// The Load handler is attached last, so Settings_Load fills the controls before the form
        /// is first shown, once all of them exist.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSteamPfad = new System.Windows.Forms.Label();
            this.txtSteamPfad = new System.Windows.Forms.TextBox();
            this.lblArmAPfad = new System.Windows.Forms.Label();
            this.txtArmAPfad = new System.Windows.Forms.TextBox();
            this.chkMods = new System.Windows.Forms.CheckBox();
            this.txtModsPfad = new System.Windows.Forms.TextBox();
            this.chkSkipIntro = new System.Windows.Forms.CheckBox();
            this.chkNoSplash = new System.Windows.Forms.CheckBox();
            this.chkFenstermodus = new System.Windows.Forms.CheckBox();
            this.chkHyper = new System.Windows.Forms.CheckBox();
            this.chkHugePages = new System.Windows.Forms.CheckBox();
            this.chkMalloc = new System.Windows.Forms.CheckBox();
            this.cmbMalloc = new System.Windows.Forms.ComboBox();
            this.chkRAM = new System.Windows.Forms.CheckBox();
            this.cmbRAM = new System.Windows.Forms.ComboBox();
            this.chkWelt = new System.Windows.Forms.CheckBox();
            this.cmbWelt = new System.Windows.Forms.ComboBox();
            this.lblProfil = new System.Windows.Forms.Label();
            this.txtProfil = new System.Windows.Forms.TextBox();
            this.lblArmaVersion = new System.Windows.Forms.Label();
            this.cmbArmaVersion = new System.Windows.Forms.ComboBox();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSteamPfad
            // 
            this.lblSteamPfad.AutoSize = true;
            this.lblSteamPfad.Location = new System.Drawing.Point(15, 18);
            this.lblSteamPfad.Name = "lblSteamPfad";
            this.lblSteamPfad.Text = "Steam Ordner:";
            this.lblSteamPfad.TabIndex = 0;
            // 
            // txtSteamPfad
            // 
            this.txtSteamPfad.Location = new System.Drawing.Point(170, 15);
            this.txtSteamPfad.Name = "txtSteamPfad";
            this.txtSteamPfad.Size = new System.Drawing.Size(300, 24);
            this.txtSteamPfad.TabIndex = 1;
            // 
            // lblArmAPfad
            // 
            this.lblArmAPfad.AutoSize = true;
            this.lblArmAPfad.Location = new System.Drawing.Point(15, 48);
            this.lblArmAPfad.Name = "lblArmAPfad";
            this.lblArmAPfad.Text = "Arma 3 Ordner:";
            this.lblArmAPfad.TabIndex = 2;
            // 
            // txtArmAPfad
            // 
            this.txtArmAPfad.Location = new System.Drawing.Point(170, 45);
            this.txtArmAPfad.Name = "txtArmAPfad";
            this.txtArmAPfad.Size = new System.Drawing.Size(300, 24);
            this.txtArmAPfad.TabIndex = 3;
            // 
            // chkMods
            // 
            this.chkMods.Location = new System.Drawing.Point(15, 75);
            this.chkMods.Name = "chkMods";
            this.chkMods.Size = new System.Drawing.Size(150, 24);
            this.chkMods.Text = "Eigene Mods:";
            this.chkMods.TabIndex = 4;
            // 
            // txtModsPfad
            // 
            this.txtModsPfad.Location = new System.Drawing.Point(170, 75);
            this.txtModsPfad.Name = "txtModsPfad";
            this.txtModsPfad.Size = new System.Drawing.Size(300, 24);
            this.txtModsPfad.TabIndex = 5;
            // 
            // chkSkipIntro
            // 
            this.chkSkipIntro.Location = new System.Drawing.Point(15, 105);
            this.chkSkipIntro.Name = "chkSkipIntro";
            this.chkSkipIntro.Size = new System.Drawing.Size(200, 24);
            this.chkSkipIntro.Text = "Intro überspringen";
            this.chkSkipIntro.TabIndex = 6;
            // 
            // chkNoSplash
            // 
            this.chkNoSplash.Location = new System.Drawing.Point(235, 105);
            this.chkNoSplash.Name = "chkNoSplash";
            this.chkNoSplash.Size = new System.Drawing.Size(235, 24);
            this.chkNoSplash.Text = "Startbilder überspringen";
            this.chkNoSplash.TabIndex = 7;
            // 
            // chkFenstermodus
            // 
            this.chkFenstermodus.Location = new System.Drawing.Point(15, 135);
            this.chkFenstermodus.Name = "chkFenstermodus";
            this.chkFenstermodus.Size = new System.Drawing.Size(200, 24);
            this.chkFenstermodus.Text = "Fenstermodus";
            this.chkFenstermodus.TabIndex = 8;
            // 
            // chkHyper
            // 
            this.chkHyper.Location = new System.Drawing.Point(235, 135);
            this.chkHyper.Name = "chkHyper";
            this.chkHyper.Size = new System.Drawing.Size(235, 24);
            this.chkHyper.Text = "Hyper-Threading";
            this.chkHyper.TabIndex = 9;
            // 
            // chkHugePages
            // 
            this.chkHugePages.Location = new System.Drawing.Point(15, 165);
            this.chkHugePages.Name = "chkHugePages";
            this.chkHugePages.Size = new System.Drawing.Size(200, 24);
            this.chkHugePages.Text = "Huge Pages";
            this.chkHugePages.TabIndex = 10;
            // 
            // chkMalloc
            // 
            this.chkMalloc.Location = new System.Drawing.Point(15, 195);
            this.chkMalloc.Name = "chkMalloc";
            this.chkMalloc.Size = new System.Drawing.Size(150, 24);
            this.chkMalloc.Text = "Malloc:";
            this.chkMalloc.TabIndex = 11;
            // 
            // cmbMalloc
            // 
            this.cmbMalloc.Location = new System.Drawing.Point(170, 195);
            this.cmbMalloc.Name = "cmbMalloc";
            this.cmbMalloc.Size = new System.Drawing.Size(300, 24);
            this.cmbMalloc.Items.AddRange(new object[] { "tbb4malloc_bi_x64", "tbb4malloc_bi", "system" });
            this.cmbMalloc.TabIndex = 12;
            // 
            // chkRAM
            // 
            this.chkRAM.Location = new System.Drawing.Point(15, 225);
            this.chkRAM.Name = "chkRAM";
            this.chkRAM.Size = new System.Drawing.Size(150, 24);
            this.chkRAM.Text = "Arbeitsspeicher:";
            this.chkRAM.TabIndex = 13;
            // 
            // cmbRAM
            // 
            this.cmbRAM.Location = new System.Drawing.Point(170, 225);
            this.cmbRAM.Name = "cmbRAM";
            this.cmbRAM.Size = new System.Drawing.Size(300, 24);
            this.cmbRAM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRAM.Items.AddRange(new object[] { "4 GB", "8 GB", "16 GB", "32 GB", "64 GB" });
            this.cmbRAM.TabIndex = 14;
            // 
            // chkWelt
            // 
            this.chkWelt.Location = new System.Drawing.Point(15, 255);
            this.chkWelt.Name = "chkWelt";
            this.chkWelt.Size = new System.Drawing.Size(150, 24);
            this.chkWelt.Text = "Welt:";
            this.chkWelt.TabIndex = 15;
            // 
            // cmbWelt
            // 
            this.cmbWelt.Location = new System.Drawing.Point(170, 255);
            this.cmbWelt.Name = "cmbWelt";
            this.cmbWelt.Size = new System.Drawing.Size(300, 24);
            this.cmbWelt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWelt.Items.AddRange(new object[] { "Altis Island", "Empty World", "Stratis Island", "Virtual Reality" });
            this.cmbWelt.TabIndex = 16;
            // 
            // lblProfil
            // 
            this.lblProfil.AutoSize = true;
            this.lblProfil.Location = new System.Drawing.Point(15, 288);
            this.lblProfil.Name = "lblProfil";
            this.lblProfil.Text = "Profil:";
            this.lblProfil.TabIndex = 17;
            // 
            // txtProfil
            // 
            this.txtProfil.Location = new System.Drawing.Point(170, 285);
            this.txtProfil.Name = "txtProfil";
            this.txtProfil.Size = new System.Drawing.Size(300, 24);
            this.txtProfil.TabIndex = 18;
            // 
            // lblArmaVersion
            // 
            this.lblArmaVersion.AutoSize = true;
            this.lblArmaVersion.Location = new System.Drawing.Point(15, 318);
            this.lblArmaVersion.Name = "lblArmaVersion";
            this.lblArmaVersion.Text = "Arma 3 Version:";
            this.lblArmaVersion.TabIndex = 19;
            // 
            // cmbArmaVersion
            // 
            this.cmbArmaVersion.Location = new System.Drawing.Point(170, 315);
            this.cmbArmaVersion.Name = "cmbArmaVersion";
            this.cmbArmaVersion.Size = new System.Drawing.Size(300, 24);
            this.cmbArmaVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArmaVersion.Items.AddRange(new object[] { "64-bit", "32-bit" });
            this.cmbArmaVersion.TabIndex = 20;
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new System.Drawing.Point(170, 350);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(300, 30);
            this.btnSpeichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            this.btnSpeichern.Text = "SPEICHERN";
            this.btnSpeichern.TabIndex = 21;
            // 
            // Settings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.ClientSize = new System.Drawing.Size(490, 395);
            this.Controls.Add(this.lblSteamPfad);
            this.Controls.Add(this.txtSteamPfad);
            this.Controls.Add(this.lblArmAPfad);
            this.Controls.Add(this.txtArmAPfad);
            this.Controls.Add(this.chkMods);
            this.Controls.Add(this.txtModsPfad);
            this.Controls.Add(this.chkSkipIntro);
            this.Controls.Add(this.chkNoSplash);
            this.Controls.Add(this.chkFenstermodus);
            this.Controls.Add(this.chkHyper);
            this.Controls.Add(this.chkHugePages);
            this.Controls.Add(this.chkMalloc);
            this.Controls.Add(this.cmbMalloc);
            this.Controls.Add(this.chkRAM);
            this.Controls.Add(this.cmbRAM);
            this.Controls.Add(this.chkWelt);
            this.Controls.Add(this.cmbWelt);
            this.Controls.Add(this.lblProfil);
            this.Controls.Add(this.txtProfil);
            this.Controls.Add(this.lblArmaVersion);
            this.Controls.Add(this.cmbArmaVersion);
            this.Controls.Add(this.btnSpeichern);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Einstellungen";
            this.Load += new System.EventHandler(this.Settings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A missing file, section or key reads as "", which leaves a check box unchecked and a
        /// text field empty.
        /// </summary>
        private void Settings_Load(object sender, EventArgs e)
        {
            txtSteamPfad.Text = settings.IniReadValue("SteamSettings", "SteamPfad");
            txtArmAPfad.Text = settings.IniReadValue("ArmASettings", "ArmAPfad");
            chkMods.Checked = settings.IniReadValue("ArmAParameter", "Mods") == "true";
            txtModsPfad.Text = settings.IniReadValue("ArmAParameter", "ModsPfad");
            chkSkipIntro.Checked = settings.IniReadValue("ArmAParameter", "SkipIntro") == "true";
            chkNoSplash.Checked = settings.IniReadValue("ArmAParameter", "NoSplash") == "true";
            chkFenstermodus.Checked = settings.IniReadValue("ArmAParameter", "Fenstermodus") == "true";
            chkHyper.Checked = settings.IniReadValue("ArmAParameter", "Hyper") == "true";
            chkHugePages.Checked = settings.IniReadValue("ArmAParameter", "hugePages") == "true";
            chkMalloc.Checked = settings.IniReadValue("ArmAParameter", "Malloc") == "true";
            // cmbMalloc keeps the default editable style, so any stored text shows even if it
            // matches none of its three items; cmbRAM, cmbWelt and cmbArmaVersion are drop-down
            // lists and need an exact item such as "8 GB".
            cmbMalloc.Text = settings.IniReadValue("ArmAParameter", "MallocStatus");
            chkRAM.Checked = settings.IniReadValue("ArmAParameter", "RAM") == "true";
            // The key is spelled "RAMStauts" both here and in btnSpeichern_Click, so the two must
            // change together.
            cmbRAM.SelectedItem = settings.IniReadValue("ArmAParameter", "RAMStauts");
            chkWelt.Checked = settings.IniReadValue("ArmAParameter", "WELT") == "true";
            cmbWelt.SelectedItem = settings.IniReadValue("ArmAParameter", "WeltStatus");
            txtProfil.Text = settings.IniReadValue("ArmAParameter", "Profil");
            cmbArmaVersion.SelectedItem = settings.IniReadValue("ArmAParameter", "ArmaVersion");
        }

        /// <summary>
        /// Each IniWriteValue reads and rewrites the whole file, so one save rewrites it seventeen
        /// times, adding any missing section or key along the way.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            settings.IniWriteValue("SteamSettings", "SteamPfad", Ordner(txtSteamPfad.Text), ESSettingsPfad);
            settings.IniWriteValue("ArmASettings", "ArmAPfad", Ordner(txtArmAPfad.Text), ESSettingsPfad);
            settings.IniWriteValue("ArmAParameter", "Mods", Wert(chkMods), ESSettingsPfad);
            settings.IniWriteValue("ArmAParameter", "ModsPfad", txtModsPfad.Text, ESSettingsPfad);
            settings.IniWriteValue("ArmAParameter", "SkipIntro", Wert(chkSkipIntro), ESSettingsPfad);
            settings.IniWriteValue("ArmAParameter", "NoSplash", Wert(chkNoSplash), ESSettingsPfad);
            settings.IniWriteValue("ArmAParameter", "Fenstermodus", Wert(chkFenstermodus), ESSettingsPfad);
            settings.IniWriteValue("ArmAParameter", "Hyper", Wert(chkHyper), ESSettingsPfad);
            settings.IniWriteValue("ArmAParameter", "hugePages", Wert(chkHugePages), ESSettingsPfad);
            settings.IniWriteValue("ArmAParameter", "Malloc", Wert(chkMalloc), ESSettingsPfad);
            settings.IniWriteValue("ArmAParameter", "MallocStatus", cmbMalloc.Text, ESSettingsPfad);
            settings.IniWriteValue("ArmAParameter", "RAM", Wert(chkRAM), ESSettingsPfad);
            // A drop-down list with nothing selected has an empty Text, so an empty value is
            // saved.
            settings.IniWriteValue("ArmAParameter", "RAMStauts", cmbRAM.Text, ESSettingsPfad);
            settings.IniWriteValue("ArmAParameter", "WELT", Wert(chkWelt), ESSettingsPfad);
            settings.IniWriteValue("ArmAParameter", "WeltStatus", cmbWelt.Text, ESSettingsPfad);
            settings.IniWriteValue("ArmAParameter", "Profil", txtProfil.Text, ESSettingsPfad);
            settings.IniWriteValue("ArmAParameter", "ArmaVersion", cmbArmaVersion.Text, ESSettingsPfad);
            // The dialog closes only after every write has finished; an exception from a write
            // leaves it open.
            Close();
        }

        /// <summary>The folder ending in a backslash, as the launch handlers join it without one; empty stays empty.</summary>
        private static string Ordner(string pfad)
        {
            // For example, "C:\Steam" becomes "C:\Steam\", while "C:\Steam\" and "" come back
            // unchanged.
            return pfad == "" || pfad.EndsWith(@"\") ? pfad : pfad + @"\";
        }

        /// <summary>"true" or "false", as the launch handlers compare them.</summary>
        private static string Wert(CheckBox checkBox)
        {
            // Settings_Load tests for exactly "true", so these strings and that test must agree.
            return checkBox.Checked ? "true" : "false";
        }
    }
}
