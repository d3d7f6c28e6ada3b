/*
 * Refreshes a form panel that shows one game server's details. Each refresh method downloads the
 * shared JalveZoServer.ini and a per-server player file into the ESDataPfad folder, reads one
 * named section through server.IniReadValue, and fills the name, map, version, player gauge,
 * domain and port controls. The Status value then decides how the player list is filled and
 * coloured, whether the host is pinged (which sets button4), and the status label's colour.
 * ServerNixOnline writes placeholders without any network access. All methods write the same
 * controls and block the calling thread while downloading or pinging.
 */
using CircularProgressBar;
using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using WinFormAnimation;

namespace JalveZo
{
    public partial class JalveZo : Form
    {
        /// <summary>
        /// Puts the panel into an offline look: every text field shows "-/-", the gauge gets range
        /// 0..121 at 0, and the list holds only the "Keine Spieler online" entry. It does not touch
        /// button4 or lbPlayers.ForeColor, so both keep whatever the last refresh left.
        /// </summary>
        private void ServerNixOnline()
        {
            // Clearing first makes the placeholder the only entry; without it, names from an
            // earlier refresh would stay above it.
            this.lbPlayers.Items.Clear();
            this.txtName.Text = "-/-";
            this.txtMap.Text = "-/-";
            this.txtVersion.Text = "-/-";
            this.txtCountPlayers.Text = "-/-";
            // Minimum and Maximum are set before Value, so Value 0 lands inside the range being
            // set. The fixed maximum of 121 is the same figure as the "0/121" restart text used by
            // several refreshes.
            this.txtCountPlayers.Minimum = 0;
            this.txtCountPlayers.Maximum = 121;
            this.txtCountPlayers.Value = 0;
            this.txtDomain.Text = "-/-";
            this.txtPort.Text = "-/-";
            // The list colour is not reset here, so this entry appears in the orange or green left
            // by the previous refresh.
            this.lbPlayers.Items.Add((object) "Keine Spieler online");
            this.txtPing.Text = "-/-";
            this.txtStatus.Text = "Offline";
            // Red is also the colour a refresh gives any status other than Online, Restart or
            // Wartungsmodus.
            this.txtStatus.ForeColor = Color.Red;
        }

        /// <summary>
        /// Refreshes every field for the LansanexHive1 section. The two downloads come first because
        /// the player list below is read from the file they write. DownloadFile blocks until it
        /// finishes, and a network failure throws out of this method before any control is touched.
        /// </summary>
        private void hive1_info()
        {
		
		this.Client.DownloadFile("http://files.example/JalveZoServer/JalveZoServer.ini" , ESDataPfad + "\\JalveZoServer.ini");
		this.Client.DownloadFile("http://files.example/JalveZoServer/LansanexHive1Players.ini", ESDataPfad + "\\LansanexHive1Players.ini");

            // The list is cleared once per refresh and then filled by exactly one of the branches
            // below, so it never mixes entries from two servers.
            this.lbPlayers.Items.Clear();
            // Status is compared by exact, case-sensitive string equality, here and in every later
            // check, and each check calls IniReadValue again. Every value other than Wartungsmodus
            // takes this branch, including Restart, Online and an empty value, and colours the
            // list orange.
            if (server.IniReadValue("LansanexHive1", "Status") != "Wartungsmodus")
            {
                this.lbPlayers.ForeColor = Color.Orange;
                // PlayerCount is compared as text, so only the exact string "0" shows the
                // placeholder; a value such as "00" goes on to read the player file.
                if (server.IniReadValue("LansanexHive1", "PlayerCount") == "0")
                {                    
                    this.lbPlayers.Items.Add((object) "Keine Spieler online");
                }
                else
                {
                    string path = ESDataPfad + "\\LansanexHive1Players.ini";
                    string str;
                    // Each line of the downloaded player file becomes one list entry as it stands,
                    // blank lines included. An empty file leaves the list empty instead of showing
                    // the placeholder.
                    StreamReader streamReader = new StreamReader(path);
                    while ((str = streamReader.ReadLine()) != null)
                        this.lbPlayers.Items.Add((object) str);
                    streamReader.Close();
                }
            }
            else
            {
                // In Wartungsmodus the file is listed whatever PlayerCount says, so a count of "0"
                // gives no placeholder here, and the list turns green instead of orange.
                string path = ESDataPfad + "\\LansanexHive1Players.ini";
                string str;
                StreamReader streamReader = new StreamReader(path);
                while ((str = streamReader.ReadLine()) != null)
                    this.lbPlayers.Items.Add((object) str);
                streamReader.Close();
                this.lbPlayers.ForeColor = Color.LawnGreen;
            }
            // These values are copied from the section as text. Players goes into the gauge's Text
            // and is overwritten below only when the status is Restart.
            this.txtName.Text = server.IniReadValue("LansanexHive1", "Name");
            this.txtMap.Text = server.IniReadValue("LansanexHive1", "Map");
            this.txtVersion.Text = server.IniReadValue("LansanexHive1", "GameVersion");
            this.txtCountPlayers.Text = server.IniReadValue("LansanexHive1", "Players");
            this.txtCountPlayers.Minimum = 0;
            // Convert.ToInt32 throws FormatException for non-numeric text, which ends the refresh
            // with domain, port, ping and status not yet updated. Maximum is assigned before
            // Value, so Value is checked against this section's limit, not the one left by the
            // previous server.
            this.txtCountPlayers.Maximum = Convert.ToInt32(server.IniReadValue("LansanexHive1", "MaximumPlayerCount"));
            // Example: MaximumPlayerCount "121" and PlayerCount "37" give a gauge range of 0..121
            // at 37. The text shown is whatever Players holds, not a value computed from these
            // two.
            this.txtCountPlayers.Value = Convert.ToInt32(server.IniReadValue("LansanexHive1", "PlayerCount"));
            this.txtDomain.Text = server.IniReadValue("LansanexHive1", "Domain");
            this.txtPort.Text = server.IniReadValue("LansanexHive1", "Port");
            // The ping is skipped in Wartungsmodus, which keeps button4 disabled even if the host
            // would answer.
            if (server.IniReadValue("LansanexHive1", "Status") != "Wartungsmodus")
            {
                Ping ping = new Ping();
                try
                {
                    // The second argument is the timeout in milliseconds. A reply with any status
                    // other than Success, such as TimedOut, clears the ping text and disables
                    // button4.
                    PingReply pingReply = ping.Send(this.hive1_ip, 2303);
                    if (pingReply.Status == IPStatus.Success)
                    {
                        // RoundtripTime is in milliseconds; a reply after 42 ms shows "42ms".
                        this.txtPing.Text = pingReply.RoundtripTime.ToString() + "ms";
                        button4.Enabled = true;
                    }
                    else
                    {
                        this.txtPing.Text = "-/-";
                        button4.Enabled = false;
                    }
                }
                catch
                {
                    // The bare catch gives every exception from Send the same outcome as a failed
                    // reply, so the refresh continues to the status label.
                    this.txtPing.Text = "-/-";
                    button4.Enabled = false;
                }
                // The catch swallows the exception, so Dispose is reached on both the success and
                // the failure path.
                ping.Dispose();
            }
            else
            {
                this.txtPing.Text = "-/-";
                button4.Enabled = false;
            }

            // Colours are chosen in this order: Restart orange, Wartungsmodus green, Online green,
            // anything else red. The label always shows the raw Status text. Example: "Offline"
            // passes the first two checks, fails the Online check and is shown red.
            if (server.IniReadValue("LansanexHive1", "Status") != "Restart")
            {
                if (server.IniReadValue("LansanexHive1", "Status") != "Wartungsmodus")
                {
                    if (server.IniReadValue("LansanexHive1", "Status") == "Online")
                    {
                        this.txtStatus.Text = server.IniReadValue("LansanexHive1", "Status");
                        this.txtStatus.ForeColor = Color.LawnGreen;
                    }
                    else
                    {
                        this.txtStatus.Text = server.IniReadValue("LansanexHive1", "Status");
                        this.txtStatus.ForeColor = Color.Red;
                    }
                }
                else
                {
                    this.txtStatus.Text = server.IniReadValue("LansanexHive1", "Status");
                    this.txtStatus.ForeColor = Color.LawnGreen;
                }
            }
            else
            {
                this.txtStatus.Text = server.IniReadValue("LansanexHive1", "Status");
                this.txtStatus.ForeColor = Color.Orange;
                // This overwrites the Players text written above, while the gauge Value keeps the
                // PlayerCount read earlier. Example: PlayerCount "37" on Restart shows "0/121"
                // over a gauge still at 37.
                this.txtCountPlayers.Text = "0/121";
            }
        }
        /// <summary>
        /// Same flow as hive1_info, but for the LansanexHive2 section and its player file. Only the
        /// INI section, file name and host field differ.
        /// </summary>
        private void hive2_info()
        {
		
		// The files go to the same ESDataPfad folder as in hive1_info, so the shared
		// JalveZoServer.ini is overwritten by a refresh of any server. Only the player file name
		// differs.
		this.Client.DownloadFile("http://files.example/JalveZoServer/JalveZoServer.ini" , ESDataPfad + "\\JalveZoServer.ini");
		this.Client.DownloadFile("http://files.example/JalveZoServer/LansanexHive2Players.ini", ESDataPfad + "\\LansanexHive2Players.ini");

            this.lbPlayers.Items.Clear();
            if (server.IniReadValue("LansanexHive2", "Status") != "Wartungsmodus")
            {
                this.lbPlayers.ForeColor = Color.Orange;
                // As in hive1_info, only the exact text "0" yields the placeholder, and this
                // branch is reached for every status except Wartungsmodus.
                if (server.IniReadValue("LansanexHive2", "PlayerCount") == "0")
                {                    
                    this.lbPlayers.Items.Add((object) "Keine Spieler online");
                }
                else
                {
                    string path = ESDataPfad + "\\LansanexHive2Players.ini";
                    string str;
                    StreamReader streamReader = new StreamReader(path);
                    while ((str = streamReader.ReadLine()) != null)
                        this.lbPlayers.Items.Add((object) str);
                    streamReader.Close();
                }
            }
            else
            {
                string path = ESDataPfad + "\\LansanexHive2Players.ini";
                string str;
                // In Wartungsmodus this server's player file is listed line by line regardless of
                // PlayerCount, and the list turns green after filling.
                StreamReader streamReader = new StreamReader(path);
                while ((str = streamReader.ReadLine()) != null)
                    this.lbPlayers.Items.Add((object) str);
                streamReader.Close();
                this.lbPlayers.ForeColor = Color.LawnGreen;
            }
            this.txtName.Text = server.IniReadValue("LansanexHive2", "Name");
            this.txtMap.Text = server.IniReadValue("LansanexHive2", "Map");
            this.txtVersion.Text = server.IniReadValue("LansanexHive2", "GameVersion");
            this.txtCountPlayers.Text = server.IniReadValue("LansanexHive2", "Players");
            this.txtCountPlayers.Minimum = 0;
            // A non-numeric MaximumPlayerCount or PlayerCount in the LansanexHive2 section throws
            // here, before the ping and status are updated.
            this.txtCountPlayers.Maximum = Convert.ToInt32(server.IniReadValue("LansanexHive2", "MaximumPlayerCount"));
            this.txtCountPlayers.Value = Convert.ToInt32(server.IniReadValue("LansanexHive2", "PlayerCount"));
            this.txtDomain.Text = server.IniReadValue("LansanexHive2", "Domain");
            this.txtPort.Text = server.IniReadValue("LansanexHive2", "Port");
            if (server.IniReadValue("LansanexHive2", "Status") != "Wartungsmodus")
            {
                Ping ping = new Ping();
                try
                {
                    // The address comes from hive2_ip; the timeout and the handling of failed
                    // replies match hive1_info.
                    PingReply pingReply = ping.Send(this.hive2_ip, 2303);
                    if (pingReply.Status == IPStatus.Success)
                    {
                        this.txtPing.Text = pingReply.RoundtripTime.ToString() + "ms";
                        button4.Enabled = true;
                    }
                    else
                    {
                        this.txtPing.Text = "-/-";
                        button4.Enabled = false;
                    }
                }
                catch
                {
                    this.txtPing.Text = "-/-";
                    button4.Enabled = false;
                }
                ping.Dispose();
            }
            else
            {
                this.txtPing.Text = "-/-";
                button4.Enabled = false;
            }

            // The same four-way colour choice as in hive1_info, applied to the LansanexHive2
            // Status value.
            if (server.IniReadValue("LansanexHive2", "Status") != "Restart")
            {
                if (server.IniReadValue("LansanexHive2", "Status") != "Wartungsmodus")
                {
                    if (server.IniReadValue("LansanexHive2", "Status") == "Online")
                    {
                        this.txtStatus.Text = server.IniReadValue("LansanexHive2", "Status");
                        this.txtStatus.ForeColor = Color.LawnGreen;
                    }
                    else
                    {
                        this.txtStatus.Text = server.IniReadValue("LansanexHive2", "Status");
                        this.txtStatus.ForeColor = Color.Red;
                    }
                }
                else
                {
                    this.txtStatus.Text = server.IniReadValue("LansanexHive2", "Status");
                    this.txtStatus.ForeColor = Color.LawnGreen;
                }
            }
            else
            {
                this.txtStatus.Text = server.IniReadValue("LansanexHive2", "Status");
                this.txtStatus.ForeColor = Color.Orange;
                // The restart text is fixed at "0/121" and does not follow this section's
                // MaximumPlayerCount.
                this.txtCountPlayers.Text = "0/121";
            }
        }

        /// <summary>
        /// Same flow as hive1_info, using the LansanexHive3 section, its player file and hive3_ip.
        /// </summary>
        private void hive3_info()
        {
		
		this.Client.DownloadFile("http://files.example/JalveZoServer/JalveZoServer.ini" , ESDataPfad + "\\JalveZoServer.ini");
		// Both downloads must succeed before the LansanexHive3 player file below is opened; the
		// shared JalveZoServer.ini is fetched again here.
		this.Client.DownloadFile("http://files.example/JalveZoServer/LansanexHive3Players.ini", ESDataPfad + "\\LansanexHive3Players.ini");

            this.lbPlayers.Items.Clear();
            if (server.IniReadValue("LansanexHive3", "Status") != "Wartungsmodus")
            {
                this.lbPlayers.ForeColor = Color.Orange;
                if (server.IniReadValue("LansanexHive3", "PlayerCount") == "0")
                {                    
                    this.lbPlayers.Items.Add((object) "Keine Spieler online");
                }
                else
                {
                    // Reached only when Status is not Wartungsmodus and PlayerCount is not exactly
                    // "0"; the list stays orange from the line above.
                    string path = ESDataPfad + "\\LansanexHive3Players.ini";
                    string str;
                    StreamReader streamReader = new StreamReader(path);
                    while ((str = streamReader.ReadLine()) != null)
                        this.lbPlayers.Items.Add((object) str);
                    streamReader.Close();
                }
            }
            else
            {
                // The Wartungsmodus path reads the file without consulting PlayerCount, then sets
                // the list colour to green.
                string path = ESDataPfad + "\\LansanexHive3Players.ini";
                string str;
                StreamReader streamReader = new StreamReader(path);
                while ((str = streamReader.ReadLine()) != null)
                    this.lbPlayers.Items.Add((object) str);
                streamReader.Close();
                this.lbPlayers.ForeColor = Color.LawnGreen;
            }
            this.txtName.Text = server.IniReadValue("LansanexHive3", "Name");
            this.txtMap.Text = server.IniReadValue("LansanexHive3", "Map");
            this.txtVersion.Text = server.IniReadValue("LansanexHive3", "GameVersion");
            this.txtCountPlayers.Text = server.IniReadValue("LansanexHive3", "Players");
            this.txtCountPlayers.Minimum = 0;
            // The gauge range and value are taken from the LansanexHive3 section; Maximum is set
            // first so Value is checked against this server's limit.
            this.txtCountPlayers.Maximum = Convert.ToInt32(server.IniReadValue("LansanexHive3", "MaximumPlayerCount"));
            this.txtCountPlayers.Value = Convert.ToInt32(server.IniReadValue("LansanexHive3", "PlayerCount"));
            this.txtDomain.Text = server.IniReadValue("LansanexHive3", "Domain");
            this.txtPort.Text = server.IniReadValue("LansanexHive3", "Port");
            if (server.IniReadValue("LansanexHive3", "Status") != "Wartungsmodus")
            {
                Ping ping = new Ping();
                try
                {
                    // Pinged with hive3_ip and the same 2303 ms timeout; only an IPStatus.Success
                    // reply enables button4.
                    PingReply pingReply = ping.Send(this.hive3_ip, 2303);
                    if (pingReply.Status == IPStatus.Success)
                    {
                        this.txtPing.Text = pingReply.RoundtripTime.ToString() + "ms";
                        button4.Enabled = true;
                    }
                    else
                    {
                        this.txtPing.Text = "-/-";
                        button4.Enabled = false;
                    }
                }
                catch
                {
                    this.txtPing.Text = "-/-";
                    button4.Enabled = false;
                }
                // Disposing after the try/catch releases the Ping on both the reply and the
                // exception path.
                ping.Dispose();
            }
            else
            {
                this.txtPing.Text = "-/-";
                button4.Enabled = false;
            }

            // Restart orange, Wartungsmodus green, Online green, every other value red.
            if (server.IniReadValue("LansanexHive3", "Status") != "Restart")
            {
                if (server.IniReadValue("LansanexHive3", "Status") != "Wartungsmodus")
                {
                    if (server.IniReadValue("LansanexHive3", "Status") == "Online")
                    {
                        this.txtStatus.Text = server.IniReadValue("LansanexHive3", "Status");
                        this.txtStatus.ForeColor = Color.LawnGreen;
                    }
                    else
                    {
                        this.txtStatus.Text = server.IniReadValue("LansanexHive3", "Status");
                        this.txtStatus.ForeColor = Color.Red;
                    }
                }
                else
                {
                    this.txtStatus.Text = server.IniReadValue("LansanexHive3", "Status");
                    this.txtStatus.ForeColor = Color.LawnGreen;
                }
            }
            else
            {
                this.txtStatus.Text = server.IniReadValue("LansanexHive3", "Status");
                this.txtStatus.ForeColor = Color.Orange;
                // The Players text is replaced here as in the other refreshes, while the gauge
                // Value keeps the PlayerCount read earlier.
                this.txtCountPlayers.Text = "0/121";
            }
        }

        /// <summary>
        /// Same flow as hive1_info, using the LansanexHive4 section, its player file and hive4_ip.
        /// </summary>
        private void hive4_info()
        {
		
		// The LansanexHive4 player file is downloaded alongside the shared file; a failure of
		// either call throws before the list is cleared.
		this.Client.DownloadFile("http://files.example/JalveZoServer/JalveZoServer.ini" , ESDataPfad + "\\JalveZoServer.ini");
		this.Client.DownloadFile("http://files.example/JalveZoServer/LansanexHive4Players.ini", ESDataPfad + "\\LansanexHive4Players.ini");

            this.lbPlayers.Items.Clear();
            // Any status other than Wartungsmodus, Restart included, gives the orange list and the
            // PlayerCount check.
            if (server.IniReadValue("LansanexHive4", "Status") != "Wartungsmodus")
            {
                this.lbPlayers.ForeColor = Color.Orange;
                if (server.IniReadValue("LansanexHive4", "PlayerCount") == "0")
                {                    
                    this.lbPlayers.Items.Add((object) "Keine Spieler online");
                }
                else
                {
                    string path = ESDataPfad + "\\LansanexHive4Players.ini";
                    string str;
                    StreamReader streamReader = new StreamReader(path);
                    while ((str = streamReader.ReadLine()) != null)
                        this.lbPlayers.Items.Add((object) str);
                    streamReader.Close();
                }
            }
            else
            {
                // The Wartungsmodus branch lists every line of the LansanexHive4 file and then
                // colours the list green.
                string path = ESDataPfad + "\\LansanexHive4Players.ini";
                string str;
                StreamReader streamReader = new StreamReader(path);
                while ((str = streamReader.ReadLine()) != null)
                    this.lbPlayers.Items.Add((object) str);
                streamReader.Close();
                this.lbPlayers.ForeColor = Color.LawnGreen;
            }
            this.txtName.Text = server.IniReadValue("LansanexHive4", "Name");
            this.txtMap.Text = server.IniReadValue("LansanexHive4", "Map");
            this.txtVersion.Text = server.IniReadValue("LansanexHive4", "GameVersion");
            this.txtCountPlayers.Text = server.IniReadValue("LansanexHive4", "Players");
            this.txtCountPlayers.Minimum = 0;
            // Example: MaximumPlayerCount "60" and PlayerCount "12" set the gauge range to 0..60
            // and its value to 12.
            this.txtCountPlayers.Maximum = Convert.ToInt32(server.IniReadValue("LansanexHive4", "MaximumPlayerCount"));
            this.txtCountPlayers.Value = Convert.ToInt32(server.IniReadValue("LansanexHive4", "PlayerCount"));
            this.txtDomain.Text = server.IniReadValue("LansanexHive4", "Domain");
            this.txtPort.Text = server.IniReadValue("LansanexHive4", "Port");
            if (server.IniReadValue("LansanexHive4", "Status") != "Wartungsmodus")
            {
                Ping ping = new Ping();
                try
                {
                    PingReply pingReply = ping.Send(this.hive4_ip, 2303);
                    if (pingReply.Status == IPStatus.Success)
                    {
                        // A successful reply shows the round-trip time with an "ms" suffix and
                        // enables button4; any other result clears both.
                        this.txtPing.Text = pingReply.RoundtripTime.ToString() + "ms";
                        button4.Enabled = true;
                    }
                    else
                    {
                        this.txtPing.Text = "-/-";
                        button4.Enabled = false;
                    }
                }
                catch
                {
                    this.txtPing.Text = "-/-";
                    button4.Enabled = false;
                }
                ping.Dispose();
            }
            else
            {
                this.txtPing.Text = "-/-";
                button4.Enabled = false;
            }

            // The status label shows the raw Status text, coloured by the same ordered checks as
            // in hive1_info.
            if (server.IniReadValue("LansanexHive4", "Status") != "Restart")
            {
                if (server.IniReadValue("LansanexHive4", "Status") != "Wartungsmodus")
                {
                    if (server.IniReadValue("LansanexHive4", "Status") == "Online")
                    {
                        this.txtStatus.Text = server.IniReadValue("LansanexHive4", "Status");
                        this.txtStatus.ForeColor = Color.LawnGreen;
                    }
                    else
                    {
                        this.txtStatus.Text = server.IniReadValue("LansanexHive4", "Status");
                        this.txtStatus.ForeColor = Color.Red;
                    }
                }
                else
                {
                    this.txtStatus.Text = server.IniReadValue("LansanexHive4", "Status");
                    this.txtStatus.ForeColor = Color.LawnGreen;
                }
            }
            else
            {
                this.txtStatus.Text = server.IniReadValue("LansanexHive4", "Status");
                this.txtStatus.ForeColor = Color.Orange;
                // The gauge text becomes "0/121" on Restart, whatever the section's
                // MaximumPlayerCount is.
                this.txtCountPlayers.Text = "0/121";
            }
        }
        /// <summary>
        /// Same flow as hive1_info, using the LansanexAustralia section, its player file and
        /// australia_ip.
        /// </summary>
        private void australia_info()
        {
		
		this.Client.DownloadFile("http://files.example/JalveZoServer/JalveZoServer.ini" , ESDataPfad + "\\JalveZoServer.ini");
		// The LansanexAustralia player file is saved under its own name in ESDataPfad, next to the
		// shared JalveZoServer.ini.
		this.Client.DownloadFile("http://files.example/JalveZoServer/LansanexAustraliaPlayers.ini", ESDataPfad + "\\LansanexAustraliaPlayers.ini");

            this.lbPlayers.Items.Clear();
            if (server.IniReadValue("LansanexAustralia", "Status") != "Wartungsmodus")
            {
                this.lbPlayers.ForeColor = Color.Orange;
                if (server.IniReadValue("LansanexAustralia", "PlayerCount") == "0")
                {                    
                    this.lbPlayers.Items.Add((object) "Keine Spieler online");
                }
                else
                {
                    // Each line of the file becomes one list entry; this path runs only when
                    // PlayerCount is not exactly "0".
                    string path = ESDataPfad + "\\LansanexAustraliaPlayers.ini";
                    string str;
                    StreamReader streamReader = new StreamReader(path);
                    while ((str = streamReader.ReadLine()) != null)
                        this.lbPlayers.Items.Add((object) str);
                    streamReader.Close();
                }
            }
            else
            {
                // In Wartungsmodus the file is listed even when PlayerCount is "0", and the list
                // turns green.
                string path = ESDataPfad + "\\LansanexAustraliaPlayers.ini";
                string str;
                StreamReader streamReader = new StreamReader(path);
                while ((str = streamReader.ReadLine()) != null)
                    this.lbPlayers.Items.Add((object) str);
                streamReader.Close();
                this.lbPlayers.ForeColor = Color.LawnGreen;
            }
            this.txtName.Text = server.IniReadValue("LansanexAustralia", "Name");
            this.txtMap.Text = server.IniReadValue("LansanexAustralia", "Map");
            this.txtVersion.Text = server.IniReadValue("LansanexAustralia", "GameVersion");
            this.txtCountPlayers.Text = server.IniReadValue("LansanexAustralia", "Players");
            this.txtCountPlayers.Minimum = 0;
            // Maximum is assigned before Value, so the gauge is checked against the
            // LansanexAustralia limit rather than the previous server's.
            this.txtCountPlayers.Maximum = Convert.ToInt32(server.IniReadValue("LansanexAustralia", "MaximumPlayerCount"));
            this.txtCountPlayers.Value = Convert.ToInt32(server.IniReadValue("LansanexAustralia", "PlayerCount"));
            this.txtDomain.Text = server.IniReadValue("LansanexAustralia", "Domain");
            this.txtPort.Text = server.IniReadValue("LansanexAustralia", "Port");
            if (server.IniReadValue("LansanexAustralia", "Status") != "Wartungsmodus")
            {
                Ping ping = new Ping();
                try
                {
                    // The timeout is 2303 ms. Any failure disables the join button.
                    PingReply pingReply = ping.Send(this.australia_ip, 2303);
                    // Any status other than Success shows "-/-" and disables button4.
                    if (pingReply.Status == IPStatus.Success)
                    {
                        this.txtPing.Text = pingReply.RoundtripTime.ToString() + "ms";
                        button4.Enabled = true;
                    }
                    else
                    {
                        this.txtPing.Text = "-/-";
                        button4.Enabled = false;
                    }
                }
                catch
                {
                    this.txtPing.Text = "-/-";
                    button4.Enabled = false;
                }
                // The Ping is disposed after both the reply and the exception path.
                ping.Dispose();
            }
            else
            {
                this.txtPing.Text = "-/-";
                button4.Enabled = false;
            }

            // Example: Status "Restart" shows orange; "Online" or "Wartungsmodus" shows green; an
            // empty or unknown value shows red.
            if (server.IniReadValue("LansanexAustralia", "Status") != "Restart")
            {
                if (server.IniReadValue("LansanexAustralia", "Status") != "Wartungsmodus")
                {
                    if (server.IniReadValue("LansanexAustralia", "Status") == "Online")
                    {
                        this.txtStatus.Text = server.IniReadValue("LansanexAustralia", "Status");
                        this.txtStatus.ForeColor = Color.LawnGreen;
                    }
                    else
                    {
                        this.txtStatus.Text = server.IniReadValue("LansanexAustralia", "Status");
                        this.txtStatus.ForeColor = Color.Red;
                    }
                }
                else
                {
                    this.txtStatus.Text = server.IniReadValue("LansanexAustralia", "Status");
                    this.txtStatus.ForeColor = Color.LawnGreen;
                }
            }
            else
            {
                this.txtStatus.Text = server.IniReadValue("LansanexAustralia", "Status");
                this.txtStatus.ForeColor = Color.Orange;
                // Only the gauge text is replaced on Restart; the gauge Value still holds the
                // PlayerCount read above.
                this.txtCountPlayers.Text = "0/121";
            }
        }
        /// <summary>
        /// Same flow as hive1_info, using the LansanexWasteland section, its player file and
        /// wasteland_ip. The only other difference is the restart text.
        /// </summary>
        private void wasteland_fill()
        {
		
		this.Client.DownloadFile("http://files.example/JalveZoServer/JalveZoServer.ini" , ESDataPfad + "\\JalveZoServer.ini");
		// The LansanexWasteland player file is fetched along with the shared JalveZoServer.ini and
		// read below in both list branches.
		this.Client.DownloadFile("http://files.example/JalveZoServer/LansanexWastelandPlayers.ini", ESDataPfad + "\\LansanexWastelandPlayers.ini");

            this.lbPlayers.Items.Clear();
            if (server.IniReadValue("LansanexWasteland", "Status") != "Wartungsmodus")
            {
                this.lbPlayers.ForeColor = Color.Orange;
                if (server.IniReadValue("LansanexWasteland", "PlayerCount") == "0")
                {                    
                    // The placeholder appears only for the exact PlayerCount text "0" when the
                    // status is not Wartungsmodus.
                    this.lbPlayers.Items.Add((object) "Keine Spieler online");
                }
                else
                {
                    string path = ESDataPfad + "\\LansanexWastelandPlayers.ini";
                    string str;
                    StreamReader streamReader = new StreamReader(path);
                    while ((str = streamReader.ReadLine()) != null)
                        this.lbPlayers.Items.Add((object) str);
                    streamReader.Close();
                }
            }
            else
            {
                // The Wartungsmodus path lists the file line by line and ends with the list in
                // green.
                string path = ESDataPfad + "\\LansanexWastelandPlayers.ini";
                string str;
                StreamReader streamReader = new StreamReader(path);
                while ((str = streamReader.ReadLine()) != null)
                    this.lbPlayers.Items.Add((object) str);
                streamReader.Close();
                this.lbPlayers.ForeColor = Color.LawnGreen;
            }
            this.txtName.Text = server.IniReadValue("LansanexWasteland", "Name");
            this.txtMap.Text = server.IniReadValue("LansanexWasteland", "Map");
            this.txtVersion.Text = server.IniReadValue("LansanexWasteland", "GameVersion");
            this.txtCountPlayers.Text = server.IniReadValue("LansanexWasteland", "Players");
            this.txtCountPlayers.Minimum = 0;
            // The gauge range comes from this section's MaximumPlayerCount, independent of the
            // "0/80" restart text below.
            this.txtCountPlayers.Maximum = Convert.ToInt32(server.IniReadValue("LansanexWasteland", "MaximumPlayerCount"));
            this.txtCountPlayers.Value = Convert.ToInt32(server.IniReadValue("LansanexWasteland", "PlayerCount"));
            this.txtDomain.Text = server.IniReadValue("LansanexWasteland", "Domain");
            this.txtPort.Text = server.IniReadValue("LansanexWasteland", "Port");
            if (server.IniReadValue("LansanexWasteland", "Status") != "Wartungsmodus")
            {
                Ping ping = new Ping();
                try
                {
                    // The timeout is 2303 ms, and an exception clears the ping and the join button.
                    PingReply pingReply = ping.Send(this.wasteland_ip, 2303);
                    // Only IPStatus.Success shows the round-trip time and enables button4.
                    if (pingReply.Status == IPStatus.Success)
                    {
                        this.txtPing.Text = pingReply.RoundtripTime.ToString() + "ms";
                        button4.Enabled = true;
                    }
                    else
                    {
                        this.txtPing.Text = "-/-";
                        button4.Enabled = false;
                    }
                }
                catch
                {
                    this.txtPing.Text = "-/-";
                    button4.Enabled = false;
                }
                ping.Dispose();
            }
            else
            {
                this.txtPing.Text = "-/-";
                button4.Enabled = false;
            }

            // The same ordered colour checks as the other refreshes, applied to the
            // LansanexWasteland Status value.
            if (server.IniReadValue("LansanexWasteland", "Status") != "Restart")
            {
                if (server.IniReadValue("LansanexWasteland", "Status") != "Wartungsmodus")
                {
                    if (server.IniReadValue("LansanexWasteland", "Status") == "Online")
                    {
                        this.txtStatus.Text = server.IniReadValue("LansanexWasteland", "Status");
                        this.txtStatus.ForeColor = Color.LawnGreen;
                    }
                    else
                    {
                        this.txtStatus.Text = server.IniReadValue("LansanexWasteland", "Status");
                        this.txtStatus.ForeColor = Color.Red;
                    }
                }
                else
                {
                    this.txtStatus.Text = server.IniReadValue("LansanexWasteland", "Status");
                    this.txtStatus.ForeColor = Color.LawnGreen;
                }
            }
            else
            {
                this.txtStatus.Text = server.IniReadValue("LansanexWasteland", "Status");
                this.txtStatus.ForeColor = Color.Orange;
                // On Restart the fixed text is "0/80" instead of "0/121"; it does not follow
                // MaximumPlayerCount.
                this.txtCountPlayers.Text = "0/80";
            }
        }
        /// <summary>
        /// Same flow as the other refreshes, using the LansanexRust section and its player file.
        /// </summary>
        private void rust_fill()
        {
		
		this.Client.DownloadFile("http://files.example/JalveZoServer/JalveZoServer.ini" , ESDataPfad + "\\JalveZoServer.ini");
		// The LansanexRust player file is downloaded with the shared file; both calls block until
		// they finish.
		this.Client.DownloadFile("http://files.example/JalveZoServer/LansanexRustPlayers.ini", ESDataPfad + "\\LansanexRustPlayers.ini");

            this.lbPlayers.Items.Clear();
            if (server.IniReadValue("LansanexRust", "Status") != "Wartungsmodus")
            {
                this.lbPlayers.ForeColor = Color.Orange;
                if (server.IniReadValue("LansanexRust", "PlayerCount") == "0")
                {                    
                    this.lbPlayers.Items.Add((object) "Keine Spieler online");
                }
                else
                {
                    // Reached for any status except Wartungsmodus when PlayerCount is not exactly
                    // "0"; each file line becomes one list entry.
                    string path = ESDataPfad + "\\LansanexRustPlayers.ini";
                    string str;
                    StreamReader streamReader = new StreamReader(path);
                    while ((str = streamReader.ReadLine()) != null)
                        this.lbPlayers.Items.Add((object) str);
                    streamReader.Close();
                }
            }
            else
            {
                // In Wartungsmodus the file is listed without checking PlayerCount, and the list
                // is coloured green.
                string path = ESDataPfad + "\\LansanexRustPlayers.ini";
                string str;
                StreamReader streamReader = new StreamReader(path);
                while ((str = streamReader.ReadLine()) != null)
                    this.lbPlayers.Items.Add((object) str);
                streamReader.Close();
                this.lbPlayers.ForeColor = Color.LawnGreen;
            }
            this.txtName.Text = server.IniReadValue("LansanexRust", "Name");
            this.txtMap.Text = server.IniReadValue("LansanexRust", "Map");
            this.txtVersion.Text = server.IniReadValue("LansanexRust", "GameVersion");
            this.txtCountPlayers.Text = server.IniReadValue("LansanexRust", "Players");
            this.txtCountPlayers.Minimum = 0;
            // A non-numeric MaximumPlayerCount or PlayerCount in the LansanexRust section throws
            // here and leaves domain, port, ping and status from the previous refresh.
            this.txtCountPlayers.Maximum = Convert.ToInt32(server.IniReadValue("LansanexRust", "MaximumPlayerCount"));
            this.txtCountPlayers.Value = Convert.ToInt32(server.IniReadValue("LansanexRust", "PlayerCount"));
            this.txtDomain.Text = server.IniReadValue("LansanexRust", "Domain");
            this.txtPort.Text = server.IniReadValue("LansanexRust", "Port");
            if (server.IniReadValue("LansanexRust", "Status") != "Wartungsmodus")
            {
                Ping ping = new Ping();
                try
                {
                    // The timeout is 2303 ms, as in the other refreshes.
                    PingReply pingReply = ping.Send(this.rust_ip, 2303);
                    // Only the ping text is chosen by this if/else; button4 is set once below from
                    // the same status.
                    if (pingReply.Status == IPStatus.Success)
                        this.txtPing.Text = pingReply.RoundtripTime.ToString() + "ms";
                    else
                        this.txtPing.Text = "-/-";
                    // Enables button4 only for a Success reply, which matches the separate
                    // branches in the other refreshes.
                    button4.Enabled = pingReply.Status == IPStatus.Success;
                }
                catch
                {
                    this.txtPing.Text = "-/-";
                    button4.Enabled = false;
                }
                ping.Dispose();
            }
            else
            {
                this.txtPing.Text = "-/-";
                button4.Enabled = false;
            }

            // Restart orange, Wartungsmodus green, Online green, any other value red, with the raw
            // Status as the label text.
            if (server.IniReadValue("LansanexRust", "Status") != "Restart")
            {
                if (server.IniReadValue("LansanexRust", "Status") != "Wartungsmodus")
                {
                    if (server.IniReadValue("LansanexRust", "Status") == "Online")
                    {
                        this.txtStatus.Text = server.IniReadValue("LansanexRust", "Status");
                        this.txtStatus.ForeColor = Color.LawnGreen;
                    }
                    else
                    {
                        this.txtStatus.Text = server.IniReadValue("LansanexRust", "Status");
                        this.txtStatus.ForeColor = Color.Red;
                    }
                }
                else
                {
                    this.txtStatus.Text = server.IniReadValue("LansanexRust", "Status");
                    this.txtStatus.ForeColor = Color.LawnGreen;
                }
            }
            else
            {
                this.txtStatus.Text = server.IniReadValue("LansanexRust", "Status");
                this.txtStatus.ForeColor = Color.Orange;
                // The fixed restart text here is "0/131"; the gauge Value keeps the PlayerCount
                // read earlier.
                this.txtCountPlayers.Text = "0/131";
            }
        }
    }
}
