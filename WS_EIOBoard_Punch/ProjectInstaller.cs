/*
 * Installer, marked with RunInstaller, that registers EBPunchService as an automatically started
 * service running under LocalSystem. Before an install it stops any existing service, kills
 * EIOBoardPunch processes and deletes the old service entry with sc.exe, so the new registration
 * does not clash with the old one. After the install it starts the service, and before an
 * uninstall it stops the service and kills the processes. Each helper shows its errors through
 * AdvMessageBox instead of rethrowing, so a failed step does not cancel the install.
 */
using System;
using System.Configuration.Install;
using System.Diagnostics;

using EBInstaller;
using HelperLibrary;
using System.IO;

namespace WS_EIOBoard_Punch
{
    [System.ComponentModel.RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        InstallationSession iSess = new InstallationSession(EBInterfaces.EBPunch);

        Version currVer = typeof(EBPunchService).Assembly.GetName().Version;

        private System.ComponentModel.IContainer components = null;
        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
        private System.ServiceProcess.ServiceInstaller serviceInstaller1;

        public ProjectInstaller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Kills every process named EIOBoardPunch; a failed kill is shown and the loop moves on to
        /// the next process.
        /// </summary>
        protected static void CloseEBApp()
        {
            try
            {
                Process[] allEBApps = Process.GetProcessesByName("EIOBoardPunch");

                if (allEBApps != null)
                {
                    foreach (Process process in allEBApps)
                    {
                        try
                        {
                            process.Kill();
                        }
                        catch (Exception ex)
                        {
                            AdvMessageBox.Show(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AdvMessageBox.Show(ex);
            }
        }

        /// <summary>
        /// Stops the service only when its startup type is not Disabled and it is neither stopped
        /// nor already stopping.
        /// </summary>
        protected static void StopEBPunchService()
        {
            try
            {
                AdvServiceController advControllerEBPunchService = new AdvServiceController(EBPunchService.SName);

                if (advControllerEBPunchService != null)
                {
                    if (advControllerEBPunchService.ServiceStartupType != ServiceStartupType.Disabled)
                    {
                        if ((advControllerEBPunchService.Status != System.ServiceProcess.ServiceControllerStatus.Stopped) &&
                        (advControllerEBPunchService.Status != System.ServiceProcess.ServiceControllerStatus.StopPending))
                        {
                            advControllerEBPunchService.Stop();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AdvMessageBox.Show(ex);
            }
        }

        /// <summary>
        /// Starts the service only when its startup type is not Disabled and it is neither running
        /// nor already starting.
        /// </summary>
        protected static void StartEBPunchService()
        {
            try
            {
                AdvServiceController advControllerEBPunchService = new AdvServiceController(EBPunchService.SName);

                if (advControllerEBPunchService != null)
                {
                    if (advControllerEBPunchService.ServiceStartupType != ServiceStartupType.Disabled)
                    {
                        if ((advControllerEBPunchService.Status != System.ServiceProcess.ServiceControllerStatus.Running) &&
                        (advControllerEBPunchService.Status != System.ServiceProcess.ServiceControllerStatus.StartPending))
                        {
                            advControllerEBPunchService.Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AdvMessageBox.Show(ex);
            }
        }

        /// <summary>
        /// Runs sc.exe from the system folder with "delete EBPunchService" and polls every 100 ms
        /// until it exits; this is skipped when the service is Disabled.
        /// </summary>
        protected static void DeleteEBService()
        {
            try
            {
                AdvServiceController advControllerEBPunchService = new AdvServiceController(EBPunchService.SName);

                if (advControllerEBPunchService != null)
                {
                    if (advControllerEBPunchService.ServiceStartupType != ServiceStartupType.Disabled)
                    {
                        ProcessStartInfo pi = new ProcessStartInfo();
                        Process scDelete = new Process();

                        pi.FileName = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System), "sc.exe");
                        pi.Arguments = string.Format("delete {0}", EBPunchService.SName);

                        scDelete.StartInfo = pi;
                        scDelete.Start();

                        while (!scDelete.HasExited)
                        {
                            System.Threading.Thread.Sleep(100);
                        }
                        scDelete.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                AdvMessageBox.Show(ex);
            }
        }

        protected override void OnAfterInstall(System.Collections.IDictionary savedState)
        {
            // The base call runs first so the service is registered before it is started.
            base.OnAfterInstall(savedState);

            StartEBPunchService();
        }

        protected override void OnBeforeInstall(System.Collections.IDictionary savedState)
        {
            base.OnBeforeInstall(savedState);

            // The order matters: the service is stopped before the processes are killed and before
            // its entry is deleted.
            StopEBPunchService();
            CloseEBApp();
            DeleteEBService();
        }

        protected override void OnBeforeUninstall(System.Collections.IDictionary savedState)
        {
            base.OnBeforeUninstall(savedState);

            StopEBPunchService();
            CloseEBApp();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With the LocalSystem account, no username or password is needed; the ServiceName literal
        /// must equal EBPunchService.SName, or the start and stop helpers address a different
        /// service.
        /// </summary>
        private void InitializeComponent()
        {
            this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller1 = new System.ServiceProcess.ServiceInstaller();
            this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;
            this.serviceInstaller1.ServiceName = "EBPunchService";
            this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            this.Installers.AddRange(new Installer[] {
            this.serviceProcessInstaller1,
            this.serviceInstaller1});
        }
    }
}
