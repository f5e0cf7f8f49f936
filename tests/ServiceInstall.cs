using System;
using System.Diagnostics;
using System.IO;
using HelperLibrary;

namespace EIOBoardPunch.Tests
{
    /// <summary>
    /// The service installed in a temp folder (the exe, its libraries and a fresh copy of the
    /// shipped database) and registered with the sc.exe stand-in, which keeps its registrations
    /// in a temp folder of its own; sc.exe is found on the PATH.
    /// </summary>
    sealed class ServiceInstall : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ebpunch-service-" + Guid.NewGuid().ToString("N"));
        readonly string scHome;

        public ServiceInstall()
        {
            Directory.CreateDirectory(Folder);
            foreach (string file in new[] { "WS_EIOBoard_Punch.exe", "DAEBPunch.dll", "GlobalLibrary.dll", "HelperLibrary.dll", "EBReg.dll", "EBInstaller.dll", "sc.exe" })
                File.Copy(Path.Combine(StandInProcess.InstallFolder, file), Path.Combine(Folder, file));
            File.Copy(TestDatabase.Shipped, Path.Combine(Folder, "EBPunch.db"));
            scHome = Path.Combine(Folder, "scm");
            Environment.SetEnvironmentVariable("SC_STANDIN_HOME", scHome);
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(StandInProcess.InstallFolder))
                Environment.SetEnvironmentVariable("PATH", StandInProcess.InstallFolder + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public string Exe
        {
            get { return Path.Combine(Folder, "WS_EIOBoard_Punch.exe"); }
        }

        public string Log
        {
            get { return File.Exists(Path.Combine(Folder, "EBPunchServiceSession.log")) ? File.ReadAllText(Path.Combine(Folder, "EBPunchServiceSession.log")) : ""; }
        }

        /// <summary>
        /// Runs a managed program of the install folder with mono; its output.
        /// </summary>
        public static string Mono(string exe, string arguments, string folder = "")
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", exe + " " + arguments);
            psi.UseShellExecute = false;
            psi.WorkingDirectory = folder;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(120000))
                    p.Kill();
                return output;
            }
        }

        public void Register(string start)
        {
            Mono(Path.Combine(StandInProcess.InstallFolder, "sc.exe"), "create EBPunchService binPath= " + Exe + " start= " + start);
        }

        public void Dispose()
        {
            AdvServiceController sc = new AdvServiceController("EBPunchService");
            if (sc.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                sc.Stop();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
