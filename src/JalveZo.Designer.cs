using System;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace JalveZo
{
    public partial class JalveZo : Form
    {
        private WebClient Client = new WebClient();
        private IniFile ini;
        private IniFile server;
        private IniFile settings;
        private global::Socket.SocketClient Socket;

        // Temp\JalveZo under LocalApplicationData, with its Data, Mods, Setup and Sound folders.
        internal static readonly string ESTempPfad = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Temp\JalveZo";
        private string ESDataPfad;
        private string ESModsPfad;
        private string ESSetupPfad;
        private string ESSoundPfad;
        private string arma3NameProfil = "";

        // The server that the view shows, one of the host names below.
        private string selHive = "";
        private string hive1_ip = "hive1.server.example";
        private string hive2_ip = "hive2.server.example";
        private string hive3_ip = "hive3.server.example";
        private string hive4_ip = "hive4.gameserver.example";
        private string australia_ip = "australia.gameserver.example";
        private string wasteland_ip = "wasteland.server.example";
        private string rust_ip = "rust.gameserver.example";
        private string downloader_ip = "launcher.mission-host.example";

        // Mission and mod download state.
        private int downloadFertig = 0;
        private int del = 0;
        private int geae = 0;
        private int gedoe = 0;
        private bool modCooldown = false;
        private bool breakDownload = false;
        private bool downloadAustralia = false;
        private bool downloadAustralia2 = false;
        private bool viaVerbindugAustralia = false;
        private Thread modCooldown1;
        private Thread StartModStatus;
        private Stopwatch sw = new Stopwatch();

        // Dragging the borderless window by its title bar.
        private int TogMov;
        private int MValX;
        private int MValY;
        private int MValX2;
        private int MValY2;

        public JalveZo()
        {
            ESDataPfad = ESTempPfad + @"\Data";
            ESModsPfad = ESTempPfad + @"\Mods";
            ESSetupPfad = ESTempPfad + @"\Setup";
            ESSoundPfad = ESTempPfad + @"\Sound";
            ini = new IniFile(ESDataPfad + @"\UpdateVersion.ini");
            server = new IniFile(ESDataPfad + @"\JalveZoServer.ini");
            settings = new IniFile(ESDataPfad + @"\ESSettings.ini");
            Socket = new global::Socket.SocketClient(ini);
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnInfo;
        private System.Windows.Forms.Button btnMin;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblPlayerOnAll;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblPlayerOnServer;
        private System.Windows.Forms.Button buttonAustralia;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Panel labelmenu;
        private System.Windows.Forms.Button TWITCH;
        private System.Windows.Forms.Button btnShop;
        private System.Windows.Forms.Button btnSupport;
        private System.Windows.Forms.Button btnTeamspeak;
        private System.Windows.Forms.Button btnHomepage;
        private System.Windows.Forms.Button btnNews;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnWasteland;
        private System.Windows.Forms.Button btnRust;
        private System.Windows.Forms.Button btnHive1;
        private System.Windows.Forms.Panel pnlHive1;
        private System.Windows.Forms.Panel pnlHive2;
        private System.Windows.Forms.Button btnHive2;
        private System.Windows.Forms.Panel pnLTanoa;
        private System.Windows.Forms.Button btnTanoa;
        private System.Windows.Forms.Panel pnlRules;
        private System.Windows.Forms.Button btnRules;
        private System.Windows.Forms.Panel pnlForum;
        private System.Windows.Forms.Button btnForum;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.Label txtWastelandTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label geloescht1;
        private System.Windows.Forms.Label geaendert1;
        private System.Windows.Forms.Label gedownloaded1;
        private System.Windows.Forms.Label geloescht;
        private System.Windows.Forms.Label geaendert;
        private System.Windows.Forms.Label gedownloaded;
        private System.Windows.Forms.Label downloadStatus1;
        private System.Windows.Forms.ProgressBar downloadProgressBar;
        private System.Windows.Forms.ProgressBar downloadProgressBar1;
        private System.Windows.Forms.Button modownloadbutton;
        private System.Windows.Forms.Label downloadSpeed1;
        private System.Windows.Forms.Label downloadSize1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label downloadFile1;
        private System.Windows.Forms.Label downloadStatus;
        private System.Windows.Forms.Label downloadSize;
        private System.Windows.Forms.Label downloadSpeed;
        private System.Windows.Forms.Label downloadServer;
        private System.Windows.Forms.Label downloadFile;
        private System.Windows.Forms.Label downloadServer1;
        private System.Windows.Forms.Panel downloadpanel;
        private System.Windows.Forms.ListBox lbPlayers;
        private System.Windows.Forms.Label txtVersion;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label txtMap;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label txtName;
        private System.Windows.Forms.Label label1;
        private CircularProgressBar.CircularProgressBar txtCountPlayers;
        private System.Windows.Forms.Label txtPing;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label txtPort;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label txtDomain;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label txtStatus;
        private System.Windows.Forms.Label lblStatusTitle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlUpper;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel pnlDownload;
        private System.Windows.Forms.Button updateMission;
        private System.Windows.Forms.ProgressBar missionsProgressBar;
        private System.Windows.Forms.NotifyIcon ESnotifyIcon;
        private System.Windows.Forms.ContextMenuStrip EScontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem lansanexGamingdeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem homePageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem teamSpeakToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem direkteVerbindungToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lansanexHive1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lansanexHive2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lansanexTanoaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem lansanexAustraliaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lansanexWastelandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lansanexRustToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verlassenToolStripMenuItem;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Timer Countdown;
        private System.Windows.Forms.Timer CheckDownload;
        private System.Windows.Forms.Panel pnLTanoa2;
        private System.Windows.Forms.Button btnTanoa2;
    }
}
