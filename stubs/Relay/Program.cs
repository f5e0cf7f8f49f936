// Stand-in for an Ethernet (IoT) door relay, a device that cannot be had here. It listens on
// 127.0.0.1 and switches its terminals as NetworkComm asks: each connection sends one line,
// "on N" or "off N", and gets one line back, "OK N ON" / "OK N OFF", or "ERR ..." for a command
// it does not know. It prints every switch.
//
//   mono RelayStandIn.exe PORT
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace RelayStandIn
{
    static class Program
    {
        const int Terminals = 8;

        static void Main(string[] args)
        {
            bool[] on = new bool[Terminals + 1];
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("Relay stand-in on 127.0.0.1:{0}", args[0]);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                try
                {
                    NetworkStream stream = client.GetStream();
                    string line = new StreamReader(stream).ReadLine() ?? "";
                    string[] parts = line.Trim().Split(' ');
                    int terminal;
                    string answer;
                    if (parts.Length == 2 && (parts[0] == "on" || parts[0] == "off") && int.TryParse(parts[1], out terminal)
                        && terminal >= 1 && terminal <= Terminals)
                    {
                        on[terminal] = parts[0] == "on";
                        answer = String.Format("OK {0} {1}", terminal, on[terminal] ? "ON" : "OFF");
                        Console.WriteLine("Terminal {0} {1}", terminal, parts[0]);
                    }
                    else
                    {
                        answer = "ERR unknown command '" + line + "'";
                        Console.WriteLine(answer);
                    }
                    StreamWriter writer = new StreamWriter(stream);
                    writer.WriteLine(answer);
                    writer.Flush();
                }
                catch (IOException)
                {
                    // The caller went away before its answer.
                }
            }
        }
    }
}
