/*
 * Creates and styles the borderless form's controls, applies their layouts from resources, and
 * wires their event handlers.
 */
using CircularProgressBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using WinFormAnimation;

namespace JalveZo
{
    public partial class JalveZo : Form
    {
        /// <summary>
        /// Layout stays suspended until all controls are added, then resumes once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JalveZo));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.btnInfo = new System.Windows.Forms.Button();
            this.btnMin = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblPlayerOnAll = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPlayerOnServer = new System.Windows.Forms.Label();
            this.buttonAustralia = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.labelmenu = new System.Windows.Forms.Panel();
            this.TWITCH = new System.Windows.Forms.Button();
            this.btnShop = new System.Windows.Forms.Button();
            this.btnSupport = new System.Windows.Forms.Button();
            this.btnTeamspeak = new System.Windows.Forms.Button();
            this.btnHomepage = new System.Windows.Forms.Button();
            this.btnNews = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnWasteland = new System.Windows.Forms.Button();
            this.btnRust = new System.Windows.Forms.Button();
            this.btnHive1 = new System.Windows.Forms.Button();
            this.pnlHive1 = new System.Windows.Forms.Panel();
            this.pnlHive2 = new System.Windows.Forms.Panel();
            this.btnHive2 = new System.Windows.Forms.Button();
            this.pnLTanoa = new System.Windows.Forms.Panel();
            this.btnTanoa = new System.Windows.Forms.Button();
            this.pnlRules = new System.Windows.Forms.Panel();
            this.btnRules = new System.Windows.Forms.Button();
            this.pnlForum = new System.Windows.Forms.Panel();
            this.btnForum = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnSync = new System.Windows.Forms.Button();
            this.txtWastelandTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.geloescht1 = new System.Windows.Forms.Label();
            this.geaendert1 = new System.Windows.Forms.Label();
            this.gedownloaded1 = new System.Windows.Forms.Label();
            this.geloescht = new System.Windows.Forms.Label();
            this.geaendert = new System.Windows.Forms.Label();
            this.gedownloaded = new System.Windows.Forms.Label();
            this.downloadStatus1 = new System.Windows.Forms.Label();
            this.downloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.downloadProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.modownloadbutton = new System.Windows.Forms.Button();
            this.downloadSpeed1 = new System.Windows.Forms.Label();
            this.downloadSize1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.downloadFile1 = new System.Windows.Forms.Label();
            this.downloadStatus = new System.Windows.Forms.Label();
            this.downloadSize = new System.Windows.Forms.Label();
            this.downloadSpeed = new System.Windows.Forms.Label();
            this.downloadServer = new System.Windows.Forms.Label();
            this.downloadFile = new System.Windows.Forms.Label();
            this.downloadServer1 = new System.Windows.Forms.Label();
            this.downloadpanel = new System.Windows.Forms.Panel();
            this.lbPlayers = new System.Windows.Forms.ListBox();
            this.txtVersion = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMap = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCountPlayers = new CircularProgressBar.CircularProgressBar();
            this.txtPing = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDomain = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.Label();
            this.lblStatusTitle = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlUpper = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlDownload = new System.Windows.Forms.Panel();
            this.updateMission = new System.Windows.Forms.Button();
            this.missionsProgressBar = new System.Windows.Forms.ProgressBar();
            this.ESnotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.EScontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lansanexGamingdeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.homePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teamSpeakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.direkteVerbindungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lansanexHive1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lansanexHive2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lansanexTanoaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lansanexAustraliaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lansanexWastelandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lansanexRustToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verlassenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.Countdown = new System.Windows.Forms.Timer(this.components);
            this.CheckDownload = new System.Windows.Forms.Timer(this.components);
            this.pnLTanoa2 = new System.Windows.Forms.Panel();
            this.btnTanoa2 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.EScontextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.btnInfo);
            this.panel1.Controls.Add(this.btnMin);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnSettings);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Name = "panel1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label13.Name = "label13";
            // 
            // btnInfo
            // 
            this.btnInfo.BackColor = System.Drawing.Color.Transparent;
            this.btnInfo.BackgroundImage = global::JalveZo.Properties.Resources.ES_Info;
            this.btnInfo.FlatAppearance.BorderSize = 0;
            this.btnInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnInfo, "btnInfo");
            this.btnInfo.ForeColor = System.Drawing.Color.Transparent;
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.UseVisualStyleBackColor = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // btnMin
            // 
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.BackgroundImage = global::JalveZo.Properties.Resources.ES_Min;
            resources.ApplyResources(this.btnMin, "btnMin");
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(187)))), ((int)(((byte)(0)))));
            this.btnMin.ForeColor = System.Drawing.Color.Transparent;
            this.btnMin.Name = "btnMin";
            this.btnMin.UseVisualStyleBackColor = false;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.btnClose.ForeColor = System.Drawing.Color.Transparent;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.BackgroundImage = global::JalveZo.Properties.Resources.ES_Zahnrad;
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.ForeColor = System.Drawing.Color.Transparent;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lblPlayerOnAll
            // 
            resources.ApplyResources(this.lblPlayerOnAll, "lblPlayerOnAll");
            this.lblPlayerOnAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.lblPlayerOnAll.Name = "lblPlayerOnAll";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.panel2.Controls.Add(this.lblPlayerOnServer);
            this.panel2.Controls.Add(this.buttonAustralia);
            this.panel2.Controls.Add(this.btnDownload);
            this.panel2.Controls.Add(this.labelmenu);
            this.panel2.Controls.Add(this.lblPlayerOnAll);
            this.panel2.Controls.Add(this.TWITCH);
            this.panel2.Controls.Add(this.btnShop);
            this.panel2.Controls.Add(this.btnSupport);
            this.panel2.Controls.Add(this.btnTeamspeak);
            this.panel2.Controls.Add(this.btnHomepage);
            this.panel2.Controls.Add(this.btnNews);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.btnWasteland);
            this.panel2.Controls.Add(this.btnRust);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // lblPlayerOnServer
            // 
            resources.ApplyResources(this.lblPlayerOnServer, "lblPlayerOnServer");
            this.lblPlayerOnServer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.lblPlayerOnServer.Name = "lblPlayerOnServer";
            // 
            // buttonAustralia
            // 
            this.buttonAustralia.FlatAppearance.BorderSize = 0;
            this.buttonAustralia.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.buttonAustralia, "buttonAustralia");
            this.buttonAustralia.ForeColor = System.Drawing.Color.Transparent;
            this.buttonAustralia.Name = "buttonAustralia";
            this.buttonAustralia.UseVisualStyleBackColor = true;
            this.buttonAustralia.Click += new System.EventHandler(this.buttonAustralia_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.FlatAppearance.BorderSize = 0;
            this.btnDownload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.ForeColor = System.Drawing.Color.Transparent;
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click_1);
            // 
            // labelmenu
            // 
            this.labelmenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            resources.ApplyResources(this.labelmenu, "labelmenu");
            this.labelmenu.Name = "labelmenu";
            // 
            // TWITCH
            // 
            this.TWITCH.FlatAppearance.BorderSize = 0;
            this.TWITCH.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.TWITCH, "TWITCH");
            this.TWITCH.ForeColor = System.Drawing.Color.Transparent;
            this.TWITCH.Name = "TWITCH";
            this.TWITCH.UseVisualStyleBackColor = true;
            this.TWITCH.Click += new System.EventHandler(this.btnTwitch_Click);
            // 
            // btnShop
            // 
            this.btnShop.FlatAppearance.BorderSize = 0;
            this.btnShop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnShop, "btnShop");
            this.btnShop.ForeColor = System.Drawing.Color.Transparent;
            this.btnShop.Name = "btnShop";
            this.btnShop.UseVisualStyleBackColor = true;
            this.btnShop.Click += new System.EventHandler(this.btnShop_Click);
            // 
            // btnSupport
            // 
            this.btnSupport.FlatAppearance.BorderSize = 0;
            this.btnSupport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnSupport, "btnSupport");
            this.btnSupport.ForeColor = System.Drawing.Color.Transparent;
            this.btnSupport.Name = "btnSupport";
            this.btnSupport.UseVisualStyleBackColor = true;
            this.btnSupport.Click += new System.EventHandler(this.btnSupport_Click);
            // 
            // btnTeamspeak
            // 
            this.btnTeamspeak.FlatAppearance.BorderSize = 0;
            this.btnTeamspeak.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnTeamspeak, "btnTeamspeak");
            this.btnTeamspeak.ForeColor = System.Drawing.Color.Transparent;
            this.btnTeamspeak.Name = "btnTeamspeak";
            this.btnTeamspeak.UseVisualStyleBackColor = true;
            this.btnTeamspeak.Click += new System.EventHandler(this.btnTeamspeak_Click);
            // 
            // btnHomepage
            // 
            this.btnHomepage.FlatAppearance.BorderSize = 0;
            this.btnHomepage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnHomepage, "btnHomepage");
            this.btnHomepage.ForeColor = System.Drawing.Color.Transparent;
            this.btnHomepage.Name = "btnHomepage";
            this.btnHomepage.UseVisualStyleBackColor = true;
            this.btnHomepage.Click += new System.EventHandler(this.btnHomepage_Click);
            // 
            // btnNews
            // 
            this.btnNews.FlatAppearance.BorderSize = 0;
            this.btnNews.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnNews, "btnNews");
            this.btnNews.ForeColor = System.Drawing.Color.Transparent;
            this.btnNews.Name = "btnNews";
            this.btnNews.UseVisualStyleBackColor = true;
            this.btnNews.Click += new System.EventHandler(this.btnNews_Click);
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.button1, "button1");
            this.button1.ForeColor = System.Drawing.Color.Transparent;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnWasteland
            // 
            this.btnWasteland.FlatAppearance.BorderSize = 0;
            this.btnWasteland.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnWasteland, "btnWasteland");
            this.btnWasteland.ForeColor = System.Drawing.Color.Transparent;
            this.btnWasteland.Name = "btnWasteland";
            this.btnWasteland.UseVisualStyleBackColor = true;
            this.btnWasteland.Click += new System.EventHandler(this.btnWasteland_Click);
            // 
            // btnRust
            // 
            this.btnRust.FlatAppearance.BorderSize = 0;
            this.btnRust.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnRust, "btnRust");
            this.btnRust.ForeColor = System.Drawing.Color.Transparent;
            this.btnRust.Name = "btnRust";
            this.btnRust.UseVisualStyleBackColor = true;
            this.btnRust.Click += new System.EventHandler(this.btnRust_Click);
            // 
            // btnHive1
            // 
            this.btnHive1.BackColor = System.Drawing.Color.Transparent;
            this.btnHive1.FlatAppearance.BorderSize = 0;
            this.btnHive1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnHive1, "btnHive1");
            this.btnHive1.ForeColor = System.Drawing.Color.Transparent;
            this.btnHive1.Name = "btnHive1";
            this.btnHive1.UseVisualStyleBackColor = false;
            this.btnHive1.Click += new System.EventHandler(this.btnHive1_Click);
            // 
            // pnlHive1
            // 
            this.pnlHive1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            resources.ApplyResources(this.pnlHive1, "pnlHive1");
            this.pnlHive1.Name = "pnlHive1";
            // 
            // pnlHive2
            // 
            this.pnlHive2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            resources.ApplyResources(this.pnlHive2, "pnlHive2");
            this.pnlHive2.Name = "pnlHive2";
            // 
            // btnHive2
            // 
            this.btnHive2.BackColor = System.Drawing.Color.Transparent;
            this.btnHive2.FlatAppearance.BorderSize = 0;
            this.btnHive2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnHive2, "btnHive2");
            this.btnHive2.ForeColor = System.Drawing.Color.Transparent;
            this.btnHive2.Name = "btnHive2";
            this.btnHive2.UseVisualStyleBackColor = false;
            this.btnHive2.Click += new System.EventHandler(this.btnHive2_Click);
            // 
            // pnLTanoa
            // 
            this.pnLTanoa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            resources.ApplyResources(this.pnLTanoa, "pnLTanoa");
            this.pnLTanoa.Name = "pnLTanoa";
            // 
            // btnTanoa
            // 
            this.btnTanoa.BackColor = System.Drawing.Color.Transparent;
            this.btnTanoa.FlatAppearance.BorderSize = 0;
            this.btnTanoa.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnTanoa, "btnTanoa");
            this.btnTanoa.ForeColor = System.Drawing.Color.Transparent;
            this.btnTanoa.Name = "btnTanoa";
            this.btnTanoa.UseVisualStyleBackColor = false;
            this.btnTanoa.Click += new System.EventHandler(this.btnTanoa_Click);
            // 
            // pnlRules
            // 
            this.pnlRules.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            resources.ApplyResources(this.pnlRules, "pnlRules");
            this.pnlRules.Name = "pnlRules";
            // 
            // btnRules
            // 
            this.btnRules.BackColor = System.Drawing.Color.Transparent;
            this.btnRules.FlatAppearance.BorderSize = 0;
            this.btnRules.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnRules, "btnRules");
            this.btnRules.ForeColor = System.Drawing.Color.Transparent;
            this.btnRules.Name = "btnRules";
            this.btnRules.UseVisualStyleBackColor = false;
            this.btnRules.Click += new System.EventHandler(this.btnRules_Click);
            // 
            // pnlForum
            // 
            this.pnlForum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            resources.ApplyResources(this.pnlForum, "pnlForum");
            this.pnlForum.Name = "pnlForum";
            // 
            // btnForum
            // 
            this.btnForum.BackColor = System.Drawing.Color.Transparent;
            this.btnForum.FlatAppearance.BorderSize = 0;
            this.btnForum.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnForum, "btnForum");
            this.btnForum.ForeColor = System.Drawing.Color.Transparent;
            this.btnForum.Name = "btnForum";
            this.btnForum.UseVisualStyleBackColor = false;
            this.btnForum.Click += new System.EventHandler(this.btnForum_Click);
            // 
            // button4
            // 
            this.button4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.button4.FlatAppearance.BorderSize = 3;
            this.button4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.button4, "button4");
            this.button4.ForeColor = System.Drawing.Color.Transparent;
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnSync
            // 
            this.btnSync.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.btnSync.FlatAppearance.BorderSize = 3;
            this.btnSync.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnSync, "btnSync");
            this.btnSync.ForeColor = System.Drawing.Color.Transparent;
            this.btnSync.Name = "btnSync";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // txtWastelandTitle
            // 
            resources.ApplyResources(this.txtWastelandTitle, "txtWastelandTitle");
            this.txtWastelandTitle.BackColor = System.Drawing.Color.Transparent;
            this.txtWastelandTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.txtWastelandTitle.Name = "txtWastelandTitle";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.geloescht1);
            this.groupBox1.Controls.Add(this.geaendert1);
            this.groupBox1.Controls.Add(this.gedownloaded1);
            this.groupBox1.Controls.Add(this.geloescht);
            this.groupBox1.Controls.Add(this.geaendert);
            this.groupBox1.Controls.Add(this.gedownloaded);
            this.groupBox1.Controls.Add(this.downloadStatus1);
            this.groupBox1.Controls.Add(this.downloadProgressBar);
            this.groupBox1.Controls.Add(this.downloadProgressBar1);
            this.groupBox1.Controls.Add(this.modownloadbutton);
            this.groupBox1.Controls.Add(this.downloadSpeed1);
            this.groupBox1.Controls.Add(this.downloadSize1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.downloadFile1);
            this.groupBox1.Controls.Add(this.downloadStatus);
            this.groupBox1.Controls.Add(this.downloadSize);
            this.groupBox1.Controls.Add(this.downloadSpeed);
            this.groupBox1.Controls.Add(this.downloadServer);
            this.groupBox1.Controls.Add(this.downloadFile);
            this.groupBox1.Controls.Add(this.downloadServer1);
            this.groupBox1.Controls.Add(this.downloadpanel);
            this.groupBox1.Controls.Add(this.lbPlayers);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // geloescht1
            // 
            resources.ApplyResources(this.geloescht1, "geloescht1");
            this.geloescht1.BackColor = System.Drawing.Color.Transparent;
            this.geloescht1.ForeColor = System.Drawing.Color.Red;
            this.geloescht1.Name = "geloescht1";
            // 
            // geaendert1
            // 
            resources.ApplyResources(this.geaendert1, "geaendert1");
            this.geaendert1.BackColor = System.Drawing.Color.Transparent;
            this.geaendert1.ForeColor = System.Drawing.Color.Cyan;
            this.geaendert1.Name = "geaendert1";
            // 
            // gedownloaded1
            // 
            resources.ApplyResources(this.gedownloaded1, "gedownloaded1");
            this.gedownloaded1.BackColor = System.Drawing.Color.Transparent;
            this.gedownloaded1.ForeColor = System.Drawing.Color.Lime;
            this.gedownloaded1.Name = "gedownloaded1";
            // 
            // geloescht
            // 
            resources.ApplyResources(this.geloescht, "geloescht");
            this.geloescht.BackColor = System.Drawing.Color.Transparent;
            this.geloescht.ForeColor = System.Drawing.Color.Transparent;
            this.geloescht.Name = "geloescht";
            // 
            // geaendert
            // 
            resources.ApplyResources(this.geaendert, "geaendert");
            this.geaendert.BackColor = System.Drawing.Color.Transparent;
            this.geaendert.ForeColor = System.Drawing.Color.Transparent;
            this.geaendert.Name = "geaendert";
            this.geaendert.Click += new System.EventHandler(this.label13_Click);
            // 
            // gedownloaded
            // 
            resources.ApplyResources(this.gedownloaded, "gedownloaded");
            this.gedownloaded.BackColor = System.Drawing.Color.Transparent;
            this.gedownloaded.ForeColor = System.Drawing.Color.Transparent;
            this.gedownloaded.Name = "gedownloaded";
            // 
            // downloadStatus1
            // 
            resources.ApplyResources(this.downloadStatus1, "downloadStatus1");
            this.downloadStatus1.BackColor = System.Drawing.Color.Transparent;
            this.downloadStatus1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.downloadStatus1.Name = "downloadStatus1";
            // 
            // downloadProgressBar
            // 
            resources.ApplyResources(this.downloadProgressBar, "downloadProgressBar");
            this.downloadProgressBar.Name = "downloadProgressBar";
            // 
            // downloadProgressBar1
            // 
            resources.ApplyResources(this.downloadProgressBar1, "downloadProgressBar1");
            this.downloadProgressBar1.Name = "downloadProgressBar1";
            // 
            // modownloadbutton
            // 
            this.modownloadbutton.FlatAppearance.BorderSize = 0;
            this.modownloadbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.modownloadbutton, "modownloadbutton");
            this.modownloadbutton.ForeColor = System.Drawing.Color.Transparent;
            this.modownloadbutton.Name = "modownloadbutton";
            this.modownloadbutton.UseVisualStyleBackColor = false;
            this.modownloadbutton.Click += new System.EventHandler(this.modownloadbutton_Click);
            // 
            // downloadSpeed1
            // 
            resources.ApplyResources(this.downloadSpeed1, "downloadSpeed1");
            this.downloadSpeed1.BackColor = System.Drawing.Color.Transparent;
            this.downloadSpeed1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.downloadSpeed1.Name = "downloadSpeed1";
            // 
            // downloadSize1
            // 
            resources.ApplyResources(this.downloadSize1, "downloadSize1");
            this.downloadSize1.BackColor = System.Drawing.Color.Transparent;
            this.downloadSize1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.downloadSize1.Name = "downloadSize1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // downloadFile1
            // 
            resources.ApplyResources(this.downloadFile1, "downloadFile1");
            this.downloadFile1.BackColor = System.Drawing.Color.Transparent;
            this.downloadFile1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.downloadFile1.Name = "downloadFile1";
            // 
            // downloadStatus
            // 
            resources.ApplyResources(this.downloadStatus, "downloadStatus");
            this.downloadStatus.BackColor = System.Drawing.Color.Transparent;
            this.downloadStatus.ForeColor = System.Drawing.Color.Transparent;
            this.downloadStatus.Name = "downloadStatus";
            // 
            // downloadSize
            // 
            resources.ApplyResources(this.downloadSize, "downloadSize");
            this.downloadSize.BackColor = System.Drawing.Color.Transparent;
            this.downloadSize.ForeColor = System.Drawing.Color.Transparent;
            this.downloadSize.Name = "downloadSize";
            // 
            // downloadSpeed
            // 
            resources.ApplyResources(this.downloadSpeed, "downloadSpeed");
            this.downloadSpeed.BackColor = System.Drawing.Color.Transparent;
            this.downloadSpeed.ForeColor = System.Drawing.Color.Transparent;
            this.downloadSpeed.Name = "downloadSpeed";
            // 
            // downloadServer
            // 
            resources.ApplyResources(this.downloadServer, "downloadServer");
            this.downloadServer.BackColor = System.Drawing.Color.Transparent;
            this.downloadServer.ForeColor = System.Drawing.Color.Transparent;
            this.downloadServer.Name = "downloadServer";
            // 
            // downloadFile
            // 
            resources.ApplyResources(this.downloadFile, "downloadFile");
            this.downloadFile.BackColor = System.Drawing.Color.Transparent;
            this.downloadFile.ForeColor = System.Drawing.Color.Transparent;
            this.downloadFile.Name = "downloadFile";
            // 
            // downloadServer1
            // 
            resources.ApplyResources(this.downloadServer1, "downloadServer1");
            this.downloadServer1.BackColor = System.Drawing.Color.Transparent;
            this.downloadServer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.downloadServer1.Name = "downloadServer1";
            // 
            // downloadpanel
            // 
            this.downloadpanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            resources.ApplyResources(this.downloadpanel, "downloadpanel");
            this.downloadpanel.Name = "downloadpanel";
            // 
            // lbPlayers
            // 
            this.lbPlayers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lbPlayers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lbPlayers, "lbPlayers");
            this.lbPlayers.ForeColor = System.Drawing.Color.Orange;
            this.lbPlayers.FormattingEnabled = true;
            this.lbPlayers.Name = "lbPlayers";
            this.lbPlayers.Sorted = true;
            this.lbPlayers.SelectedIndexChanged += new System.EventHandler(this.lbPlayers_SelectedIndexChanged);
            // 
            // txtVersion
            // 
            resources.ApplyResources(this.txtVersion, "txtVersion");
            this.txtVersion.BackColor = System.Drawing.Color.Transparent;
            this.txtVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.txtVersion.Name = "txtVersion";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // txtMap
            // 
            resources.ApplyResources(this.txtMap, "txtMap");
            this.txtMap.BackColor = System.Drawing.Color.Transparent;
            this.txtMap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.txtMap.Name = "txtMap";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.txtName.Name = "txtName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // txtCountPlayers
            // 
            this.txtCountPlayers.AnimationFunction = ((WinFormAnimation.AnimationFunctions.Function)(resources.GetObject("txtCountPlayers.AnimationFunction")));
            this.txtCountPlayers.AnimationSpeed = 500;
            this.txtCountPlayers.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.txtCountPlayers, "txtCountPlayers");
            this.txtCountPlayers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.txtCountPlayers.InnerColor = System.Drawing.Color.Transparent;
            this.txtCountPlayers.InnerMargin = 2;
            this.txtCountPlayers.InnerWidth = -1;
            this.txtCountPlayers.MarqueeAnimationSpeed = 2000;
            this.txtCountPlayers.Name = "txtCountPlayers";
            this.txtCountPlayers.OuterColor = System.Drawing.Color.Gray;
            this.txtCountPlayers.OuterMargin = -25;
            this.txtCountPlayers.OuterWidth = 25;
            this.txtCountPlayers.ProgressColor = System.Drawing.Color.Orange;
            this.txtCountPlayers.ProgressWidth = 10;
            this.txtCountPlayers.SecondaryFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtCountPlayers.StartAngle = 270;
            this.txtCountPlayers.SubscriptColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
            this.txtCountPlayers.SubscriptMargin = new System.Windows.Forms.Padding(10, -35, 0, 0);
            this.txtCountPlayers.SubscriptText = "";
            this.txtCountPlayers.SuperscriptColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
            this.txtCountPlayers.SuperscriptMargin = new System.Windows.Forms.Padding(10, 35, 0, 0);
            this.txtCountPlayers.SuperscriptText = "";
            this.txtCountPlayers.TextMargin = new System.Windows.Forms.Padding(0);
            this.txtCountPlayers.Value = 68;
            // 
            // txtPing
            // 
            resources.ApplyResources(this.txtPing, "txtPing");
            this.txtPing.BackColor = System.Drawing.Color.Transparent;
            this.txtPing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.txtPing.Name = "txtPing";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.Transparent;
            this.label9.Name = "label9";
            // 
            // txtPort
            // 
            resources.ApplyResources(this.txtPort, "txtPort");
            this.txtPort.BackColor = System.Drawing.Color.Transparent;
            this.txtPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.txtPort.Name = "txtPort";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // txtDomain
            // 
            resources.ApplyResources(this.txtDomain, "txtDomain");
            this.txtDomain.BackColor = System.Drawing.Color.Transparent;
            this.txtDomain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.txtDomain.Name = "txtDomain";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // txtStatus
            // 
            resources.ApplyResources(this.txtStatus, "txtStatus");
            this.txtStatus.BackColor = System.Drawing.Color.Transparent;
            this.txtStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.txtStatus.Name = "txtStatus";
            // 
            // lblStatusTitle
            // 
            resources.ApplyResources(this.lblStatusTitle, "lblStatusTitle");
            this.lblStatusTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblStatusTitle.ForeColor = System.Drawing.Color.Transparent;
            this.lblStatusTitle.Name = "lblStatusTitle";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.Name = "pnlLeft";
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlRight, "pnlRight");
            this.pnlRight.Name = "pnlRight";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // pnlUpper
            // 
            this.pnlUpper.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlUpper, "pnlUpper");
            this.pnlUpper.Name = "pnlUpper";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Name = "label10";
            // 
            // pnlDownload
            // 
            this.pnlDownload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            resources.ApplyResources(this.pnlDownload, "pnlDownload");
            this.pnlDownload.Name = "pnlDownload";
            // 
            // updateMission
            // 
            this.updateMission.FlatAppearance.BorderSize = 0;
            this.updateMission.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.updateMission, "updateMission");
            this.updateMission.ForeColor = System.Drawing.Color.Transparent;
            this.updateMission.Name = "updateMission";
            this.updateMission.UseVisualStyleBackColor = true;
            this.updateMission.Click += new System.EventHandler(this.updateMission_Click);
            // 
            // missionsProgressBar
            // 
            resources.ApplyResources(this.missionsProgressBar, "missionsProgressBar");
            this.missionsProgressBar.Name = "missionsProgressBar";
            // 
            // ESnotifyIcon
            // 
            this.ESnotifyIcon.ContextMenuStrip = this.EScontextMenuStrip;
            resources.ApplyResources(this.ESnotifyIcon, "ESnotifyIcon");
            this.ESnotifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ESnotifyIcon_MouseClick);
            this.ESnotifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ESnotifyIcon_MouseDoubleClick);
            // 
            // EScontextMenuStrip
            // 
            this.EScontextMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            resources.ApplyResources(this.EScontextMenuStrip, "EScontextMenuStrip");
            this.EScontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lansanexGamingdeToolStripMenuItem,
            this.toolStripSeparator1,
            this.direkteVerbindungToolStripMenuItem,
            this.toolStripSeparator2,
            this.settingsToolStripMenuItem,
            this.verlassenToolStripMenuItem});
            this.EScontextMenuStrip.Name = "EScontextMenuStrip";
            this.EScontextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // lansanexGamingdeToolStripMenuItem
            // 
            this.lansanexGamingdeToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lansanexGamingdeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.homePageToolStripMenuItem,
            this.forumToolStripMenuItem,
            this.teamSpeakToolStripMenuItem});
            this.lansanexGamingdeToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.lansanexGamingdeToolStripMenuItem.Image = global::JalveZo.Properties.Resources.ES_LogoPNG;
            this.lansanexGamingdeToolStripMenuItem.Name = "lansanexGamingdeToolStripMenuItem";
            resources.ApplyResources(this.lansanexGamingdeToolStripMenuItem, "lansanexGamingdeToolStripMenuItem");
            // 
            // homePageToolStripMenuItem
            // 
            this.homePageToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.homePageToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.homePageToolStripMenuItem.Name = "homePageToolStripMenuItem";
            resources.ApplyResources(this.homePageToolStripMenuItem, "homePageToolStripMenuItem");
            this.homePageToolStripMenuItem.Click += new System.EventHandler(this.homePageToolStripMenuItem_Click);
            // 
            // forumToolStripMenuItem
            // 
            this.forumToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.forumToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.forumToolStripMenuItem.Name = "forumToolStripMenuItem";
            resources.ApplyResources(this.forumToolStripMenuItem, "forumToolStripMenuItem");
            // 
            // teamSpeakToolStripMenuItem
            // 
            this.teamSpeakToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.teamSpeakToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.teamSpeakToolStripMenuItem.Name = "teamSpeakToolStripMenuItem";
            resources.ApplyResources(this.teamSpeakToolStripMenuItem, "teamSpeakToolStripMenuItem");
            this.teamSpeakToolStripMenuItem.Click += new System.EventHandler(this.teamSpeakToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // direkteVerbindungToolStripMenuItem
            // 
            this.direkteVerbindungToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.direkteVerbindungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lansanexHive1ToolStripMenuItem,
            this.lansanexHive2ToolStripMenuItem,
            this.lansanexTanoaToolStripMenuItem,
            this.toolStripMenuItem1,
            this.lansanexAustraliaToolStripMenuItem,
            this.lansanexWastelandToolStripMenuItem,
            this.lansanexRustToolStripMenuItem});
            this.direkteVerbindungToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.direkteVerbindungToolStripMenuItem.Name = "direkteVerbindungToolStripMenuItem";
            resources.ApplyResources(this.direkteVerbindungToolStripMenuItem, "direkteVerbindungToolStripMenuItem");
            // 
            // lansanexHive1ToolStripMenuItem
            // 
            this.lansanexHive1ToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lansanexHive1ToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.lansanexHive1ToolStripMenuItem.Name = "lansanexHive1ToolStripMenuItem";
            resources.ApplyResources(this.lansanexHive1ToolStripMenuItem, "lansanexHive1ToolStripMenuItem");
            this.lansanexHive1ToolStripMenuItem.Click += new System.EventHandler(this.lansanexHive1ToolStripMenuItem_Click);
            // 
            // lansanexHive2ToolStripMenuItem
            // 
            this.lansanexHive2ToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lansanexHive2ToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.lansanexHive2ToolStripMenuItem.Name = "lansanexHive2ToolStripMenuItem";
            resources.ApplyResources(this.lansanexHive2ToolStripMenuItem, "lansanexHive2ToolStripMenuItem");
            this.lansanexHive2ToolStripMenuItem.Click += new System.EventHandler(this.lansanexHive2ToolStripMenuItem_Click);
            // 
            // lansanexTanoaToolStripMenuItem
            // 
            this.lansanexTanoaToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lansanexTanoaToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.lansanexTanoaToolStripMenuItem.Name = "lansanexTanoaToolStripMenuItem";
            resources.ApplyResources(this.lansanexTanoaToolStripMenuItem, "lansanexTanoaToolStripMenuItem");
            this.lansanexTanoaToolStripMenuItem.Click += new System.EventHandler(this.lansanexTanoaToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // lansanexAustraliaToolStripMenuItem
            // 
            this.lansanexAustraliaToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lansanexAustraliaToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.lansanexAustraliaToolStripMenuItem.Name = "lansanexAustraliaToolStripMenuItem";
            resources.ApplyResources(this.lansanexAustraliaToolStripMenuItem, "lansanexAustraliaToolStripMenuItem");
            this.lansanexAustraliaToolStripMenuItem.Click += new System.EventHandler(this.lansanexAustraliaToolStripMenuItem_Click);
            // 
            // lansanexWastelandToolStripMenuItem
            // 
            this.lansanexWastelandToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lansanexWastelandToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.lansanexWastelandToolStripMenuItem.Name = "lansanexWastelandToolStripMenuItem";
            resources.ApplyResources(this.lansanexWastelandToolStripMenuItem, "lansanexWastelandToolStripMenuItem");
            this.lansanexWastelandToolStripMenuItem.Click += new System.EventHandler(this.lansanexWastelandToolStripMenuItem_Click);
            // 
            // lansanexRustToolStripMenuItem
            // 
            this.lansanexRustToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lansanexRustToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.lansanexRustToolStripMenuItem.Name = "lansanexRustToolStripMenuItem";
            resources.ApplyResources(this.lansanexRustToolStripMenuItem, "lansanexRustToolStripMenuItem");
            this.lansanexRustToolStripMenuItem.Click += new System.EventHandler(this.lansanexRustToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // verlassenToolStripMenuItem
            // 
            this.verlassenToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.verlassenToolStripMenuItem.Name = "verlassenToolStripMenuItem";
            resources.ApplyResources(this.verlassenToolStripMenuItem, "verlassenToolStripMenuItem");
            this.verlassenToolStripMenuItem.Click += new System.EventHandler(this.verlassenToolStripMenuItem_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            this.label2.Name = "label2";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Orange;
            this.label11.Name = "label11";
            // 
            // Countdown
            // 
            this.Countdown.Tick += new System.EventHandler(this.Countdown_Tick);
            // 
            // CheckDownload
            // 
            this.CheckDownload.Interval = 10000;
            this.CheckDownload.Tick += new System.EventHandler(this.CheckDownload_Tick);
            // 
            // pnLTanoa2
            // 
            this.pnLTanoa2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(140)))), ((int)(((byte)(6)))));
            resources.ApplyResources(this.pnLTanoa2, "pnLTanoa2");
            this.pnLTanoa2.Name = "pnLTanoa2";
            // 
            // btnTanoa2
            // 
            this.btnTanoa2.BackColor = System.Drawing.Color.Transparent;
            this.btnTanoa2.FlatAppearance.BorderSize = 0;
            this.btnTanoa2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnTanoa2, "btnTanoa2");
            this.btnTanoa2.ForeColor = System.Drawing.Color.Transparent;
            this.btnTanoa2.Name = "btnTanoa2";
            this.btnTanoa2.UseVisualStyleBackColor = false;
            this.btnTanoa2.Click += new System.EventHandler(this.btnTanoa2_Click);
            // 
            // JalveZo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.Controls.Add(this.pnLTanoa2);
            this.Controls.Add(this.btnTanoa2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.missionsProgressBar);
            this.Controls.Add(this.pnlDownload);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.pnlUpper);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMap);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCountPlayers);
            this.Controls.Add(this.txtPing);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtDomain);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.lblStatusTitle);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.pnlForum);
            this.Controls.Add(this.btnForum);
            this.Controls.Add(this.pnlRules);
            this.Controls.Add(this.btnRules);
            this.Controls.Add(this.pnLTanoa);
            this.Controls.Add(this.btnTanoa);
            this.Controls.Add(this.pnlHive2);
            this.Controls.Add(this.btnHive2);
            this.Controls.Add(this.pnlHive1);
            this.Controls.Add(this.btnHive1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.updateMission);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.txtWastelandTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "JalveZo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JalveZo_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.JalveZo_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.EScontextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
