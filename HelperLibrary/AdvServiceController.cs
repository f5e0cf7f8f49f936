using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Text.RegularExpressions;

namespace HelperLibrary
{
    public enum ServiceStartupType
    {
        Automatic,
        Manual,
        Disabled,
        ManualProcessStartup
    }

    /// <summary>
    /// Controls a service through the Service Control Manager's command line (sc.exe on the
    /// PATH). Status and ServiceStartupType are read on creation and on each Refresh; a service
    /// that is not registered reads as Stopped and Disabled.
    /// </summary>
    public class AdvServiceController
    {
        private readonly string serviceName;

        public AdvServiceController(string serviceName)
        {
            this.serviceName = serviceName;
            Refresh();
        }

        public ServiceControllerStatus Status { get; private set; }

        public ServiceStartupType ServiceStartupType { get; private set; }

        public void Refresh()
        {
            string output;
            if (Sc("qc", out output) != 0)
            {
                Status = ServiceControllerStatus.Stopped;
                ServiceStartupType = ServiceStartupType.Disabled;
                return;
            }
            Match start = Regex.Match(output, @"START_TYPE\s*:\s*\d+\s+(\w+)");
            ServiceStartupType = start.Groups[1].Value == "AUTO_START" ? ServiceStartupType.Automatic
                : start.Groups[1].Value == "DEMAND_START" ? ServiceStartupType.Manual : ServiceStartupType.Disabled;

            Sc("query", out output);
            Match state = Regex.Match(output, @"STATE\s*:\s*(\d+)");
            Status = state.Success ? (ServiceControllerStatus)int.Parse(state.Groups[1].Value) : ServiceControllerStatus.Stopped;
        }

        public void Start()
        {
            Run("start");
        }

        public void Stop()
        {
            Run("stop");
        }

        public void Restart()
        {
            if (Status != ServiceControllerStatus.Stopped)
                Run("stop");
            Run("start");
        }

        private void Run(string command)
        {
            string output;
            if (Sc(command, out output) != 0)
                throw new InvalidOperationException(String.Format("Cannot {0} service {1}: {2}", command, serviceName, output.Trim()));
            Refresh();
        }

        private int Sc(string command, out string output)
        {
            ProcessStartInfo psi = new ProcessStartInfo("sc.exe", command + " " + serviceName);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.CreateNoWindow = true;
            using (Process p = Process.Start(psi))
            {
                output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode;
            }
        }
    }
}
