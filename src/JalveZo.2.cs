/*
 * Brings four mission files in the local Arma 3 mission cache up to date: a click pings the
 * mission host, marks each mission whose versioned file is already cached and downloads the others
 * in the background. Each mission's file name is its version value in the ArmA3 section of the ini
 * settings, and MissionCachePath turns it into a path that must stay inside the cache folder. The
 * shared counter downloadFertig counts missions that are done, whether found in the cache or
 * finished downloading. The step that brings it to 4 hands the menu back and starts CheckDownload,
 * unless modownloadbutton reads PAUSIEREN. Download events arrive off the UI thread and reach
 * controls and the counter only through BeginInvoke.
 */
using JalveZo;
using CircularProgressBar;
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Microsoft.Win32;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Threading;

namespace JalveZo
{
	public partial class JalveZo : Form
	{
		private void updateMission_Click(object sender, EventArgs e)
		{
			// Both folders are created first because the cache checks and the downloads below read
			// and write files in MPMissionsCache.
			if (!Directory.Exists(Environment.GetEnvironmentVariable("LocalAppData")+ @"\Arma 3"))
			{
				Directory.CreateDirectory(Environment.GetEnvironmentVariable("LocalAppData")+ @"\Arma 3");
			}
			if (!Directory.Exists(Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache"))
			{
				Directory.CreateDirectory(Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache");
			}
			
			// Every menu button but btnSettings is locked while missions are checked and
			// downloaded; MissionUpdateEnde or the last completion handler unlocks them again.
			this.button1.Enabled = false;
			this.btnWasteland.Enabled = false;
			this.btnClose.Enabled = false;
			this.btnRust.Enabled = false;
			this.btnDownload.Enabled = false;
			this.btnNews.Enabled = false;
			this.buttonAustralia.Enabled = false;
			this.btnSettings.Enabled = true;
			Ping ping =new Ping();
			bool flag1 = false;
			try
			{
				// Ping.Send throws, rather than returning a status, when the host name cannot be
				// resolved or the ping cannot be sent, so the catch shows the same message as a
				// failed reply and flag1 stays false.
				bool status = ping.Send("launcher.mission-host.example").Status == IPStatus.Success;
				if (status)
				{
					flag1 = true;
				}
				else
				{
					MessageBox.Show("Keine Verbindung zum Server! Später Versuchen!", "Keine Verbindung zum Server!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			catch
			{
				MessageBox.Show("Keine Verbindung zum Server! Später Versuchen!", "Keine Verbindung zum Server!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// Without a successful ping no download starts and the else branch gives the menu back
			// at once.
			if (flag1)
			{
					if (ini.IniReadValue("ArmA3", "AltisLifeVersion") != Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + ini.IniReadValue("ArmA3", "AltisLifeVersion"))
					{
						try { //Prüfe ob Datei mit der selben Versionsbezeichnung im Cache vorhanden ist.
							// MissionCachePath throws IOException for a version value that is
							// empty or points outside the cache; the catch then gives the menu
							// back and returns, so later missions are not checked while downloads
							// already started keep running.
							if (File.Exists(MissionCachePath(ini.IniReadValue("ArmA3", "AltisLifeVersion"))))
							{
									this.txtMap.Text = "Aktuell";
									this.txtMap.ForeColor = Color.LawnGreen;
									// A cached mission is counted here; a downloaded one is
									// counted by its completion handler.
									this.downloadFertig++;
								

							}
							else
							{
								this.startDownloadAltis();
							}
						   
						}
						catch
						{
							this.MissionUpdateEnde();
							return;

						}
						

						
					}
				if (ini.IniReadValue("ArmA3", "TanoaLifeVersion") != Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + ini.IniReadValue("ArmA3", "TanoaLifeVersion"))
				{
						try { //Prüfe ob Datei mit der selben Versionsbezeichnung im Cache vorhanden ist.
							// Same check as for Altis; the Tanoa result goes to txtVersion.
							if (File.Exists(MissionCachePath(ini.IniReadValue("ArmA3", "TanoaLifeVersion"))))
							{
								this.txtVersion.Text = "Aktuell";
								this.txtVersion.ForeColor = Color.LawnGreen;
								this.downloadFertig++;

							}
							else
							{
								this.startDownloadTanoa();
							}

						}
						catch
						{
							this.MissionUpdateEnde();
							return;

						}
					}

					if (ini.IniReadValue("ArmA3", "AustraliaLifeVersion") != Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + ini.IniReadValue("ArmA3", "AustraliaLifeVersion"))
					{
						try { //Prüfe ob Datei mit der selben Versionsbezeichnung im Cache vorhanden ist.
							// Same check for Australia, reported in txtDomain.
							if (File.Exists(MissionCachePath(ini.IniReadValue("ArmA3", "AustraliaLifeVersion"))))
							{
								this.txtDomain.Text = "Aktuell";
								this.txtDomain.ForeColor = Color.LawnGreen;
								this.downloadFertig++;

							}
							else
							{
								this.startDownloadAustralia();
							}

						}
						catch
						{
							this.MissionUpdateEnde();
							return;

						}
					}
				if (ini.IniReadValue("ArmA3", "WastelandVersion") != Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\" + ini.IniReadValue("ArmA3", "WastelandVersion"))
				{
						try { //Prüfe ob Datei mit der selben Versionsbezeichnung im Cache vorhanden ist.
							// Same check for Wasteland, reported in txtPort.
							if (File.Exists(MissionCachePath(ini.IniReadValue("ArmA3", "WastelandVersion"))))
							{
								this.txtPort.Text = "Aktuell";
								this.txtPort.ForeColor = Color.LawnGreen;
								this.downloadFertig++;

							}
							else
							{
								this.startDownloadWasteland();
							}

						}
						catch
						{
							this.MissionUpdateEnde();
							return;

						}
					// These three steps sit inside the Wasteland branch, so they run once every
					// mission has been found in the cache or had its download started.
					this.btnDownload.ForeColor = Color.White;
					this.pnlDownload.Hide();
					this.updateMission.Hide();
					}
				// Every mission was in the cache already, so no completion handler gives the menu back.
				if (this.downloadFertig == 4 && this.modownloadbutton.Text != "PAUSIEREN")
				{
					// Completion handlers post through BeginInvoke, and the UI thread runs them
					// only after this click handler returns, so here the counter holds only cache
					// hits. Example: Altis and Tanoa cached gives 2; the two later completions
					// raise it to 4 and the second of them unlocks the menu.
					this.MissionUpdateEnde();
					this.CheckDownload.Start();
				}
			}
			else
			{
				this.MissionUpdateEnde();
			}
		}
		/// <summary>Gives the menu back when the mission update ends without a download to wait for.</summary>
		private void MissionUpdateEnde()
		{
			this.button1.Enabled = true;
			this.btnWasteland.Enabled = true;
			this.btnClose.Enabled = true;
			this.btnRust.Enabled = true;
			this.btnDownload.Enabled = true;
			this.btnNews.Enabled = true;
			this.buttonAustralia.Enabled = true;
			this.btnSettings.Enabled = true;
			// Reset so the next click counts from zero; the completion handlers do the same reset
			// when they unlock the menu.
			this.downloadFertig = 0;
		}
		/// <summary>
		/// Shows a mission's download result. A failed download leaves no file behind that the next
		/// check would take for the mission.
		/// </summary>
		private void MissionErgebnis(Label status, string versionKey, AsyncCompletedEventArgs e)
		{
			// A cancelled or failed download counts as not finished, yet the caller still raises
			// the counter, so one failed mission does not keep the menu locked.
			bool fertig = e.Error == null && !e.Cancelled;
			// File.Delete does nothing when the file is missing, so a download that failed before
			// creating its file needs no separate case.
			if (!fertig) File.Delete(MissionCachePath(ini.IniReadValue("ArmA3", versionKey)));
			status.Text = fertig ? "Aktuell" : "UPDATE";
			status.ForeColor = fertig ? Color.LawnGreen : Color.Red;
		}
		private static string MissionCachePath(string fileName)
		{
			// GetFullPath keeps the trailing backslash, so the prefix test below cannot match a
			// sibling folder such as MPMissionsCacheOld.
			string baseDir = Path.GetFullPath(Environment.GetEnvironmentVariable("LocalAppData") + @"\Arma 3\MPMissionsCache\");
			// GetFullPath folds '..' segments and Combine returns a rooted fileName unchanged, so
			// either kind of escape ends up outside baseDir. Example: '..\x.pbo' resolves into the
			// Arma 3 folder itself and fails the prefix test.
			string fullPath = Path.GetFullPath(Path.Combine(baseDir, fileName));
			// An empty name resolves to baseDir itself, which the length test rejects; case is
			// ignored as in Windows paths.
			if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || fullPath.Length == baseDir.Length)
			{
				throw new IOException("Invalid mission file name: " + fileName);
			}
			return fullPath;
		}
		private void startDownloadAltis()
		{
			
			// The target is resolved on the calling thread, so an invalid version value throws
			// into the try block of updateMission_Click instead of on the worker thread.
			string target = MissionCachePath(ini.IniReadValue("ArmA3", "AltisLifeVersion"));
			WebClient Client = new WebClient();
			// The worker thread only subscribes the handlers and starts the asynchronous download,
			// then ends; the completion handler disposes the WebClient. The URL is built from a
			// fresh read of the same version value used for target.
			Thread thread = new Thread(new ThreadStart(() => {
				Client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.Client_DownloadProgressChanged_Altis);
				Client.DownloadFileCompleted += new AsyncCompletedEventHandler(this.Client_DownloadFileCompleted_Altis);
				Client.DownloadFileAsync(new Uri("http://launcher.mission-host.example/JalveZo/Missions/" + ini.IniReadValue("ArmA3", "AltisLifeVersion")), target);
			}));
			thread.Start();
		}
		private void startDownloadTanoa()
		{
			
			// Resolved before the thread starts, as for Altis.
			string target = MissionCachePath(ini.IniReadValue("ArmA3", "TanoaLifeVersion"));
			WebClient Client = new WebClient();
			Thread thread = new Thread(new ThreadStart(() =>
			{
				Client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.Client_DownloadProgressChanged_Tanoa);
				Client.DownloadFileCompleted += new AsyncCompletedEventHandler(this.Client_DownloadFileCompleted_Tanoa);
				Client.DownloadFileAsync(new Uri("http://launcher.mission-host.example/JalveZo/Missions/" + ini.IniReadValue("ArmA3", "TanoaLifeVersion")), target);
			}));
			thread.Start();
		}
		private void startDownloadAustralia()
		{

			// Resolved before the thread starts, as for Altis.
			string target = MissionCachePath(ini.IniReadValue("ArmA3", "AustraliaLifeVersion"));
			WebClient Client = new WebClient();
			Thread thread = new Thread(new ThreadStart(() => {
				Client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.Client_DownloadProgressChanged_Australia);
				Client.DownloadFileCompleted += new AsyncCompletedEventHandler(this.Client_DownloadFileCompleted_Australia);
				Client.DownloadFileAsync(new Uri("http://launcher.mission-host.example/JalveZo/Missions/" + ini.IniReadValue("ArmA3", "AustraliaLifeVersion")), target);
			}));
			thread.Start();
		}
		private void startDownloadWasteland()
		{
			
			// Resolved before the thread starts, as for Altis.
			string target = MissionCachePath(ini.IniReadValue("ArmA3", "WastelandVersion"));
			WebClient Client = new WebClient();
			Thread thread = new Thread(new ThreadStart(() =>
			{
				Client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.Client_DownloadProgressChanged_Wasteland);
				Client.DownloadFileCompleted += new AsyncCompletedEventHandler(this.Client_DownloadFileCompleted_Wasteland);
				Client.DownloadFileAsync(new Uri("http://launcher.mission-host.example/JalveZo/Missions/" + ini.IniReadValue("ArmA3", "WastelandVersion")), target);
			}));
			thread.Start();
		}
		private void Client_DownloadProgressChanged_Altis(object sender, DownloadProgressChangedEventArgs e)
		{
			this.BeginInvoke(new MethodInvoker(() => {
				// The events come on pool threads in no fixed order: a progress after the completion is stale.
				if (this.txtMap.Text == "Aktuell") return;
				// The byte counts become doubles so the percentage keeps its fraction. Example:
				// 5,242,880 of 10,485,760 bytes shows DOWNLOAD... 5.00 MB / 10.00 MB, with the
				// current culture's decimal separator, and sets the bar to 50.
				double num = double.Parse(e.BytesReceived.ToString());
				double num2 = double.Parse(e.TotalBytesToReceive.ToString());
				double num3 = num / num2 * 100;
				this.txtMap.Text = "DOWNLOAD... " + (e.BytesReceived / 1024.0 / 1024.0).ToString("0.00 MB") + " / " + (e.TotalBytesToReceive / 1024.0 / 1024.0).ToString("0.00 MB");
				this.txtMap.ForeColor = Color.Orange;
				// When the server sends no length, TotalBytesToReceive is -1 and the bar keeps its
				// last value; the bar is shared by all four missions, so whichever progress
				// arrives last sets it.
				if (num2 > 0) this.missionsProgressBar.Value = int.Parse(Math.Truncate(num3).ToString());
			}));
		}
		private void Client_DownloadFileCompleted_Altis(object sender, AsyncCompletedEventArgs e)
		{
			((WebClient)sender).Dispose();
			// Only label, counter and menu work is marshalled to the UI thread, where increments
			// from all four handlers run one at a time and cannot race.
			this.BeginInvoke(new MethodInvoker(() => {
				this.MissionErgebnis(this.txtMap, "AltisLifeVersion", e);
				this.downloadFertig++;
				
				// Only the completion that brings the counter to 4 unlocks the menu and starts
				// CheckDownload; while modownloadbutton reads PAUSIEREN the counter is left as it
				// is.
				if (this.downloadFertig == 4 && this.modownloadbutton.Text != "PAUSIEREN")
				{
					this.button1.Enabled = true;
					this.btnWasteland.Enabled = true;
					this.btnClose.Enabled = true;
					this.btnRust.Enabled = true;
					this.btnDownload.Enabled = true;
					this.btnNews.Enabled = true;
					this.buttonAustralia.Enabled = true;
					this.btnSettings.Enabled = true;
					this.downloadFertig = 0;
					this.CheckDownload.Start();
				}
			}));
		}

		private void Client_DownloadProgressChanged_Tanoa(object sender, DownloadProgressChangedEventArgs e)
		{
			this.BeginInvoke(new MethodInvoker(() => {
				// Same stale-progress guard as for Altis, keyed on txtVersion.
				if (this.txtVersion.Text == "Aktuell") return;
				double num = double.Parse(e.BytesReceived.ToString());
				double num2 = double.Parse(e.TotalBytesToReceive.ToString());
				double num3 = num / num2 * 100;
				this.txtVersion.Text = "DOWNLOAD... " + (e.BytesReceived / 1024.0 / 1024.0).ToString("0.00 MB") + " / " + (e.TotalBytesToReceive / 1024.0 / 1024.0).ToString("0.00 MB");
				this.txtVersion.ForeColor = Color.Orange;
				if (num2 > 0) this.missionsProgressBar.Value = int.Parse(Math.Truncate(num3).ToString());
			}));
		}
		private void Client_DownloadFileCompleted_Tanoa(object sender, AsyncCompletedEventArgs e)
		{
			((WebClient)sender).Dispose();
			this.BeginInvoke(new MethodInvoker(() => {
				// Same flow as the Altis handler, for txtVersion and the Tanoa version key.
				this.MissionErgebnis(this.txtVersion, "TanoaLifeVersion", e);
				this.downloadFertig++;
	
				if (this.downloadFertig == 4 && this.modownloadbutton.Text != "PAUSIEREN")
				{
					this.button1.Enabled = true;
					this.btnWasteland.Enabled = true;
					this.btnClose.Enabled = true;
					this.btnRust.Enabled = true;
					this.btnDownload.Enabled = true;
					this.btnNews.Enabled = true;
					this.buttonAustralia.Enabled = true;
					this.btnSettings.Enabled = true;
					this.downloadFertig = 0;
					this.CheckDownload.Start();
				}
			}));
		}
		private void Client_DownloadProgressChanged_Australia(object sender, DownloadProgressChangedEventArgs e)
		{
			this.BeginInvoke(new MethodInvoker(() => {
				// Same stale-progress guard, keyed on txtDomain.
				if (this.txtDomain.Text == "Aktuell") return;
				double num = double.Parse(e.BytesReceived.ToString());
				double num2 = double.Parse(e.TotalBytesToReceive.ToString());
				double num3 = num / num2 * 100;
				this.txtDomain.Text = "DOWNLOAD... " + (e.BytesReceived / 1024.0 / 1024.0).ToString("0.00 MB") + " / " + (e.TotalBytesToReceive / 1024.0 / 1024.0).ToString("0.00 MB");
				this.txtDomain.ForeColor = Color.Orange;
				if (num2 > 0) this.missionsProgressBar.Value = int.Parse(Math.Truncate(num3).ToString());
			}));
		}
		private void Client_DownloadFileCompleted_Australia(object sender, AsyncCompletedEventArgs e)
		{
			((WebClient)sender).Dispose();
			this.BeginInvoke(new MethodInvoker(() => {
				// Same flow as the Altis handler, for txtDomain and the Australia version key.
				this.MissionErgebnis(this.txtDomain, "AustraliaLifeVersion", e);
				this.downloadFertig++;

				if (this.downloadFertig == 4 && this.modownloadbutton.Text != "PAUSIEREN")
				{
					this.button1.Enabled = true;
					this.btnWasteland.Enabled = true;
					this.btnClose.Enabled = true;
					this.btnRust.Enabled = true;
					this.btnDownload.Enabled = true;
					this.btnNews.Enabled = true;
					this.buttonAustralia.Enabled = true;
					this.btnSettings.Enabled = true;
					this.downloadFertig = 0;
					this.CheckDownload.Start();
				}
			}));
		}
		private void Client_DownloadProgressChanged_Wasteland(object sender, DownloadProgressChangedEventArgs e)
		{
			this.BeginInvoke(new MethodInvoker(() => {
				// Same stale-progress guard, keyed on txtPort.
				if (this.txtPort.Text == "Aktuell") return;
				double num = double.Parse(e.BytesReceived.ToString());
				double num2 = double.Parse(e.TotalBytesToReceive.ToString());
				double num3 = num / num2 * 100;
				this.txtPort.Text = "DOWNLOAD... " + (e.BytesReceived / 1024.0 / 1024.0).ToString("0.00 MB") + " / " + (e.TotalBytesToReceive / 1024.0 / 1024.0).ToString("0.00 MB");
				this.txtPort.ForeColor = Color.Orange;
				if (num2 > 0) this.missionsProgressBar.Value = int.Parse(Math.Truncate(num3).ToString());
			}));
		}
		private void Client_DownloadFileCompleted_Wasteland(object sender, AsyncCompletedEventArgs e)
		{
			((WebClient)sender).Dispose();
			this.BeginInvoke(new MethodInvoker(() => {
				// Same flow as the Altis handler, for txtPort and the Wasteland version key.
				this.MissionErgebnis(this.txtPort, "WastelandVersion", e);
				this.downloadFertig++;
				if (this.downloadFertig == 4 && this.modownloadbutton.Text != "PAUSIEREN")
				{
					this.button1.Enabled = true;
					this.btnWasteland.Enabled = true;
					this.btnClose.Enabled = true;
					this.btnRust.Enabled = true;
					this.btnDownload.Enabled = true;
					this.btnNews.Enabled = true;
					this.buttonAustralia.Enabled = true;
					this.btnSettings.Enabled = true;
					this.downloadFertig = 0;
					this.CheckDownload.Start();
				}
			}));
		}
	}
}
