using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace EIOBoardPunch.Tests
{
    /// <summary>
    /// A badge reader on a serial line: a socat pty pair whose PortName end the program opens,
    /// while the test plays the reader on the other end.
    /// </summary>
    sealed class SerialPair : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "ebpunch-pty-" + Guid.NewGuid().ToString("N"));
        readonly Process socat;
        readonly SerialPort reader;

        public SerialPair()
        {
            Directory.CreateDirectory(folder);
            PortName = Path.Combine(folder, "ttyUSB0");
            string readerName = Path.Combine(folder, "reader");
            socat = Process.Start(new ProcessStartInfo("socat", String.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", readerName, PortName))
            {
                UseShellExecute = false
            });
            for (int i = 0; i < 50 && !(File.Exists(PortName) && File.Exists(readerName)); i++)
                Thread.Sleep(100);
            reader = new SerialPort(readerName, 9600);
            reader.Open();
        }

        public readonly string PortName;

        public void Send(string data)
        {
            reader.Write(data);
        }

        /// <summary>
        /// What the program wrote to the reader until the text holds what is expected, or the
        /// time is up.
        /// </summary>
        public string ReadUntil(string expected, int milliseconds = 10000)
        {
            StringBuilder sb = new StringBuilder();
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < milliseconds && !sb.ToString().Contains(expected))
            {
                if (reader.BytesToRead > 0)
                    sb.Append(reader.ReadExisting());
                Thread.Sleep(50);
            }
            return sb.ToString();
        }

        public void Dispose()
        {
            reader.Dispose();
            try { socat.Kill(); socat.WaitForExit(2000); } catch (InvalidOperationException) { }
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }
}
