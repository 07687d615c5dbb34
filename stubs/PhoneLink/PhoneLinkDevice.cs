// Stand-in for the phone link: the device (the adapter and the phone paired on it) the agent talks to the phone through.
// A phone is played by a TCP client of 127.0.0.1:<port> (appSettings "PhoneLinkPort" of the agent, default 9400).
// Its coming and going are the link's status (1 connected, 2 disconnected). Each line it sends is one packet: the
// header, a tab, then the content. The link keeps the content in a .bin file, as it keeps what it receives, and hands
// the file's path on with the packet; a program takes the file by moving it, and what is left is deleted.
// Data for the phone is written to it as a line: function key, tab, application, tab, data.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PhoneLink
{
    public class PhoneLinkDevice : IDisposable
    {
        public delegate void PacketHandler(string header, string content, string savePath);

        public event PacketHandler PacketReceived;
        public event Action<int> StatusChanged;

        private readonly string receiveFolder = Path.Combine(Path.GetTempPath(), "PhoneLink");
        private TcpListener listener;
        private StreamWriter phone;

        public bool IsConnected { get { return phone != null; } }

        public void Start()
        {
            int port;
            if (!int.TryParse(ConfigurationManager.AppSettings["PhoneLinkPort"], out port))
                port = 9400;
            Directory.CreateDirectory(receiveFolder);
            listener = new TcpListener(IPAddress.Loopback, port);
            try
            {
                listener.Start();
            }
            catch (SocketException e)
            {
                Console.WriteLine("PhoneLink: port " + port + ": " + e.Message);
                return;
            }
            new Thread(Listen) { IsBackground = true }.Start();
        }

        // One phone at a time, as over the paired link.
        private void Listen()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                using (client)
                {
                    Encoding utf8 = new UTF8Encoding(false);
                    StreamReader reader = new StreamReader(client.GetStream(), utf8);
                    phone = new StreamWriter(client.GetStream(), utf8) { AutoFlush = true };
                    StatusChanged?.Invoke(1);
                    try
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                            Receive(line);
                    }
                    catch (IOException) { }
                    phone = null;
                    StatusChanged?.Invoke(2);
                }
            }
        }

        private void Receive(string line)
        {
            int tab = line.IndexOf('\t');
            string header = tab < 0 ? line : line.Substring(0, tab);
            string content = tab < 0 ? "" : line.Substring(tab + 1);
            string savePath = Path.Combine(receiveFolder, Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllText(savePath, content);
            try
            {
                PacketReceived?.Invoke(header, content, savePath);
            }
            catch (Exception e)
            {
                Console.WriteLine("PhoneLink: " + e.Message);
            }
            File.Delete(savePath);
        }

        public void Send(string functionKey, string app, string data)
        {
            StreamWriter writer = phone;
            try
            {
                if (writer != null)
                    lock (writer) writer.WriteLine(functionKey + "\t" + app + "\t" + data);
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        public void Dispose()
        {
            if (listener != null)
                listener.Stop();
        }
    }
}
