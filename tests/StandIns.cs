using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace EIOBoardPunch.Tests
{
    /// <summary>
    /// Starts a stand-in program of stubs/ from the tests' output folder with mono, on a free
    /// port of 127.0.0.1, and ends it after the tests.
    /// </summary>
    class StandInProcess : IDisposable
    {
        public readonly int Port = FreePort();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ebpunch-standin-" + Guid.NewGuid().ToString("N"));
        readonly Process process;
        readonly System.Text.StringBuilder output = new System.Text.StringBuilder();

        public StandInProcess(string exe, string arguments)
        {
            Directory.CreateDirectory(Folder);
            string args = String.Format(arguments, Port, Folder);
            ProcessStartInfo psi = exe.EndsWith(".exe")
                ? new ProcessStartInfo("mono", Path.Combine(TestsFolder, exe) + " " + args)
                : new ProcessStartInfo(Path.Combine(InstallFolder, exe), args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            process = Process.Start(psi);
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (TcpClient c = new TcpClient("127.0.0.1", Port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException(exe + " did not start: " + Output);
        }

        /// <summary>
        /// The tests' output folder (the tests run in the test host's own domain, whose base is
        /// the host's folder).
        /// </summary>
        public static readonly string TestsFolder = Path.GetDirectoryName(typeof(StandInProcess).Assembly.Location);

        /// <summary>
        /// The folder all parts build into.
        /// </summary>
        public static readonly string InstallFolder = Path.GetFullPath(Path.Combine(TestsFolder, "..", "..", "bin"));

        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            try { process.Kill(); process.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// The EIOBoard server stand-in with its own seeded database.
    /// </summary>
    class EBServerStandIn : StandInProcess
    {
        public EBServerStandIn()
            : base("EBServer.exe", "{0} {1}/EBServer.db")
        {
        }

        public string Url
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        /// <summary>
        /// Reads the stand-in's data through the same web method DABoard calls.
        /// </summary>
        public System.Data.DataTable Query(string sql)
        {
            System.Data.DataSet ds = new DAEBPunch.DASytariaWS { URL = Url + "/WebService/Service.asmx" }.LoadSQLFromWeb(sql);
            return ds == null ? new System.Data.DataTable() : ds.Tables[0];
        }
    }

    static class Poll
    {
        /// <summary>
        /// Reads until done says the value is there, or the time is up; the last value read.
        /// </summary>
        public static T WaitFor<T>(Func<T> read, Func<T, bool> done, int milliseconds = 20000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            T value = read();
            while (!done(value) && sw.ElapsedMilliseconds < milliseconds)
            {
                Thread.Sleep(100);
                value = read();
            }
            return value;
        }
    }
}
