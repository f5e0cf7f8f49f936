using System;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace RelayFormApp
{
    /// <summary>
    /// An Ethernet (IoT) relay of the organization: where it listens and which terminal it
    /// switches.
    /// </summary>
    public class IOTDevice
    {
        public int IOTDeviceSys { get; set; }
        public string IOTDeviceName { get; set; }
        public string IpAddress { get; set; }
        public string Port { get; set; }
        public string Terminal { get; set; }
        public string DeviceTypeId { get; set; }
        public string CurrentValue { get; set; }
    }

    /// <summary>
    /// A relay's answer: Error when the relay refused the command or could not be reached, and
    /// what it said.
    /// </summary>
    public class RelayReturn
    {
        public bool Error { get; set; }
        public string Resp { get; set; }
    }

    /// <summary>
    /// Talks to an Ethernet relay over TCP: one line "on 1" or "off 1" (command and terminal),
    /// answered by one line, "OK ..." when the terminal was switched.
    /// </summary>
    public class NetworkComm
    {
        public async Task<RelayReturn> FireRelay(string command, string ipAddress, int port, int terminal)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    await client.ConnectAsync(ipAddress, port);
                    NetworkStream stream = client.GetStream();
                    StreamWriter writer = new StreamWriter(stream) { AutoFlush = true };
                    await writer.WriteLineAsync(String.Format("{0} {1}", command, terminal));
                    string resp = await new StreamReader(stream).ReadLineAsync();
                    return new RelayReturn { Error = resp == null || !resp.StartsWith("OK"), Resp = resp };
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is IOException)
            {
                return new RelayReturn { Error = true, Resp = ex.Message };
            }
        }
    }
}
