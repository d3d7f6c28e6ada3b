using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalveZo.Tests
{
    /// <summary>
    /// The launcher as the program starts it: a JalveZo window shown in a message loop of an STA
    /// thread. Mono lets only the first UI thread of a process take the posts of async code, so all
    /// windows share one such thread, whose loop starts again when a window's closing ends it.
    /// Message boxes are answered and their texts kept; errors of the UI thread are kept.
    /// </summary>
    public sealed class Launcher : IDisposable
    {
        private static readonly Control Marshal;
        private static int loopsEnded;
        private static Launcher current;
        public JalveZo Form;
        public readonly List<string> Messages = new List<string>();
        public readonly List<Exception> Errors = new List<Exception>();
        public DialogResult Answer = DialogResult.Yes;
        private readonly int loopsBefore;

        static Launcher()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Control marshal = null;
            Thread ui = new Thread(() =>
            {
                marshal = new Control();
                marshal.CreateControl();
                Application.ThreadException += (s, e) => current.Errors.Add(e.Exception);
                System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 100 };
                boxes.Tick += (s, e) => current?.AnswerMessageBoxes();
                boxes.Start();
                ready.Set();
                while (true)
                {
                    Application.Run();
                    Interlocked.Increment(ref loopsEnded);
                }
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ready.WaitOne();
            Marshal = marshal;
        }

        public Launcher()
        {
            current = this;
            loopsBefore = loopsEnded;
            ManualResetEvent shown = new ManualResetEvent(false);
            Marshal.Invoke((Action)(() =>
            {
                Form = new JalveZo();
                Form.Shown += (s, e) => shown.Set();
                Form.Show();
            }));
            Assert.True(shown.WaitOne(TimeSpan.FromSeconds(60)), "the window did not open");
        }

        /// <summary>Whether the launcher ended the message loop that showed its window.</summary>
        public bool Ended
        {
            get { return loopsEnded > loopsBefore; }
        }

        private void AnswerMessageBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                bool ok = (MessageBoxButtons)box.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box) == MessageBoxButtons.OK;
                box.DialogResult = ok ? DialogResult.OK : Answer;
            }
        }

        public T On<T>(Func<T> read)
        {
            return (T)Form.Invoke(read);
        }

        public void Do(Action action)
        {
            Form.Invoke(action);
        }

        public Control Find(string name)
        {
            return On(() => Form.Controls.Find(name, true).Single());
        }

        public string Text(string name)
        {
            Control control = Find(name);
            return On(() => control.Text);
        }

        public void Click(string name)
        {
            Button button = (Button)Find(name);
            Do(() => button.PerformClick());
        }

        /// <summary>A private field of the window, such as a tray menu item.</summary>
        public T Field<T>(string name)
        {
            return (T)typeof(JalveZo).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void ClickMenu(string name)
        {
            ToolStripMenuItem item = Field<ToolStripMenuItem>(name);
            Do(() => item.PerformClick());
        }

        public string[] Players()
        {
            ListBox list = (ListBox)Find("lbPlayers");
            return On(() => list.Items.Cast<object>().Select(o => o.ToString()).ToArray());
        }

        public static void WaitFor(Func<bool> condition, string what, int seconds = 30)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "waited in vain for " + what);
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            if (!Ended)
            {
                Do(() => Form.Close());
                WaitFor(() => Ended, "the launcher's end");
            }
        }
    }

    /// <summary>A message host for one test: keeps every line it receives.</summary>
    public sealed class MessageListener : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
        public readonly List<string> Lines = new List<string>();
        public int Port;

        public MessageListener()
        {
            listener.Start();
            Port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        using (StreamReader reader = new StreamReader(client.GetStream()))
                        {
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                lock (Lines) Lines.Add(line);
                            }
                        }
                    }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true }.Start();
        }

        public bool Has(string line)
        {
            lock (Lines) return Lines.Contains(line);
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }

    /// <summary>
    /// The stand-ins for one test: a copy of stubs/www served on 127.0.0.1:80, and the launcher's
    /// local files, the missions, the mod and the stand-ins' logs removed.
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        public static readonly string LocalAppData = Environment.GetEnvironmentVariable("LocalAppData");
        public static readonly string Temp = Path.Combine(LocalAppData, "Temp", "JalveZo");
        public static readonly string Run = Environment.GetEnvironmentVariable("JALVEZO_STUBS");
        public static readonly string Arma = Path.Combine(Run, "Steam", "steamapps", "common", "Arma 3");
        public static readonly string ArmaLog = Path.Combine(Arma, "arma3battleye.log");
        public static readonly string SteamLog = Path.Combine(Run, "Steam", "Steam.log");
        public static readonly string Missions = Path.Combine(LocalAppData, "Arma 3", "MPMissionsCache");
        public readonly string Www = Path.Combine(Path.GetTempPath(), "jalvezo-www");
        private Process server;

        public StandIns()
        {
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs", "www")))
            {
                stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            }
            if (Directory.Exists(Www))
            {
                Directory.Delete(Www, true);
            }
            Process.Start("cp", "-r \"" + Path.Combine(stubs, "stubs", "www") + "\" \"" + Www + "\"").WaitForExit();
            foreach (string path in new[] { Temp, Missions, Path.Combine(Arma, "@Lansanex") })
            {
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            File.Delete(ArmaLog);
            File.Delete(SteamLog);
            StartServer();
        }

        public void StartServer()
        {
            server = Process.Start("sh", "-c 'exec python3 -m http.server 80 --bind 127.0.0.1 --directory " + Www + " > /dev/null 2>&1'");
            Launcher.WaitFor(() => { try { new TcpClient("127.0.0.1", 80).Close(); return true; } catch (SocketException) { return false; } }, "the file server");
        }

        public void StopServer()
        {
            server.Kill();
            server.WaitForExit();
        }

        /// <summary>Replaces a line of a served file.</summary>
        public void Serve(string file, string line, string newLine)
        {
            string path = Path.Combine(Www, file);
            File.WriteAllText(path, File.ReadAllText(path).Replace(line, newLine));
        }

        /// <summary>The one line that a start of the stand-in wrote into its log.</summary>
        public static string Launch(string log)
        {
            Launcher.WaitFor(() => Log(log).Length == 1, "a start of " + Path.GetFileName(log));
            return Log(log)[0];
        }

        public static string[] Log(string path)
        {
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        public void Dispose()
        {
            StopServer();
        }
    }
}
