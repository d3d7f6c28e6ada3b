using System;
using System.Net.Sockets;
using System.Text;
using JalveZo;

namespace Socket
{
    /// <summary>
    /// Tells the launcher's message host what the player does: one UTF-8 line a message over TCP.
    /// Host and port come from UpdateVersion.ini, [LauncherParameter] MessageHost and MessagePort.
    /// </summary>
    public class SocketClient
    {
        private readonly IniFile ini;

        public SocketClient(IniFile ini)
        {
            this.ini = ini;
        }

        /// <summary>Sends the text; throws when the host is not set or cannot be reached.</summary>
        public void SendMessageToHost(string message)
        {
            string host = ini.IniReadValue("LauncherParameter", "MessageHost");
            int port = Convert.ToInt32(ini.IniReadValue("LauncherParameter", "MessagePort"));
            using (TcpClient client = new TcpClient())
            {
                client.Connect(host, port);
                byte[] line = Encoding.UTF8.GetBytes(message + "\n");
                client.GetStream().Write(line, 0, line.Length);
            }
        }
    }
}
