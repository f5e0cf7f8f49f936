// Stand-in for the Windows Service Control Manager and its command line, sc.exe, which Mono
// does not have. It keeps each service's registration (executable, start type) in a folder
// (SC_STANDIN_HOME, default /var/lib/sc-standin) and runs the service with mono-service, whose
// lock file holds the service's pid; SIGTERM stops it, and OnStop runs.
//
//   sc.exe create NAME binPath= EXE [start= auto|demand|disabled]
//   sc.exe delete NAME | start NAME | stop NAME | query NAME | qc NAME
//
// query and qc answer as sc.exe does ("STATE : 4 RUNNING", "START_TYPE : 2 AUTO_START"); an
// unknown service exits 1060 (ERROR_SERVICE_DOES_NOT_EXIST).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ScStandIn
{
    /// <summary>
    /// Keeps each service as NAME.service under Home, in two lines: the full executable path and
    /// the start word. Create writes that file; every other command needs it, and each reads once
    /// whether NAME.lock names a pid still under /proc. Start runs mono-service with that lock
    /// file, and stop sends SIGTERM to the pid. Each then polls for up to 30 seconds, 300 checks
    /// 100 ms apart.
    /// </summary>
    static class Program
    {
        static readonly string Home = Environment.GetEnvironmentVariable("SC_STANDIN_HOME") ?? "/var/lib/sc-standin";
        static readonly Dictionary<string, string> StartTypes = new Dictionary<string, string>
        {
            { "auto", "2 AUTO_START" }, { "demand", "3 DEMAND_START" }, { "disabled", "4 DISABLED" }
        };

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: sc.exe create|delete|start|stop|query|qc NAME [binPath= EXE] [start= auto|demand|disabled]");
                return 87;
            }
            Directory.CreateDirectory(Home);
            string command = args[0].ToLowerInvariant(), name = args[1];
            string file = Path.Combine(Home, name + ".service");
            Dictionary<string, string> options = new Dictionary<string, string>();
            for (int i = 2; i + 1 < args.Length; i += 2)
                options[args[i].TrimEnd('=').ToLowerInvariant()] = args[i + 1];

            if (command == "create")
            {
                if (File.Exists(file))
                    return Fail(1073, "The specified service already exists.");
                File.WriteAllLines(file, new[] { Path.GetFullPath(options["binpath"]), options.ContainsKey("start") ? options["start"] : "demand" });
                Console.WriteLine("[SC] CreateService SUCCESS");
                return 0;
            }
            if (!File.Exists(file))
                return Fail(1060, "The specified service does not exist as an installed service.");
            string[] registration = File.ReadAllLines(file);
            string lockFile = Path.Combine(Home, name + ".lock");
            int pid = RunningPid(lockFile);

            switch (command)
            {
                case "delete":
                    File.Delete(file);
                    Console.WriteLine("[SC] DeleteService SUCCESS");
                    return 0;
                case "qc":
                    Console.WriteLine("SERVICE_NAME: {0}\n        START_TYPE         : {1}\n        BINARY_PATH_NAME   : {2}", name, StartTypes[registration[1]], registration[0]);
                    return 0;
                case "query":
                    Console.WriteLine("SERVICE_NAME: {0}\n        STATE              : {1}", name, pid > 0 ? "4  RUNNING" : "1  STOPPED");
                    return 0;
                case "start":
                    if (registration[1] == "disabled")
                        return Fail(1058, "The service cannot be started, because it is disabled.");
                    if (pid > 0)
                        return Fail(1056, "An instance of the service is already running.");
                    Process.Start(new ProcessStartInfo("mono-service", String.Format("-l:{0} -d:{1} -n:{2} {3}",
                        lockFile, Path.GetDirectoryName(registration[0]), name, registration[0])) { UseShellExecute = false }).WaitForExit();
                    // Unlike sc.exe, which answers START_PENDING without waiting, this returns
                    // only once the service has written its pid, or fails with 1053.
                    for (int i = 0; i < 300 && RunningPid(lockFile) == 0; i++)
                        Thread.Sleep(100);
                    if (RunningPid(lockFile) == 0)
                        return Fail(1053, "The service did not respond to the start request in a timely fashion.");
                    Console.WriteLine("SERVICE_NAME: {0}\n        STATE              : 4  RUNNING", name);
                    return 0;
                case "stop":
                    if (pid == 0)
                        return Fail(1062, "The service has not been started.");
                    Process.Start(new ProcessStartInfo("kill", "-TERM " + pid) { UseShellExecute = false }).WaitForExit();
                    for (int i = 0; i < 300 && Directory.Exists("/proc/" + pid); i++)
                        Thread.Sleep(100);
                    File.Delete(lockFile);
                    Console.WriteLine("SERVICE_NAME: {0}\n        STATE              : 1  STOPPED", name);
                    return 0;
            }
            return Fail(87, "Unknown command " + command);
        }

        /// <summary>
        /// The pid in the lock file while that process runs, else 0.
        /// </summary>
        static int RunningPid(string lockFile)
        {
            int pid;
            if (File.Exists(lockFile) && int.TryParse(File.ReadAllText(lockFile).Trim(), out pid) && Directory.Exists("/proc/" + pid))
                return pid;
            return 0;
        }

        static int Fail(int code, string message)
        {
            Console.WriteLine("[SC] FAILED {0}:\n\n{1}", code, message);
            return code;
        }
    }
}
