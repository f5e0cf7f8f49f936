/*
 * Runs the installed service under mono and checks it end to end. The checks cover serial badge
 * reads changing a contact's status on the server, the log lines and purge it writes, the trial
 * gate that stops it, the installer hooks that stop and unregister it, and the registration form.
 * Each test registers the copied exe with sc.exe through ServiceInstall. It points the AppDomain's
 * DataDirectory at the install folder to read the service's own database, then points it back at
 * the context's database. RegistryValues restores the trial and registration values afterward.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using DAEBPunch;
using EBInstaller;
using EBReg;
using HelperLibrary;
using Microsoft.Win32;
using Xunit;

namespace EIOBoardPunch.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void ServiceRunsUnderMonoService()
        {
            using (BoardContext c = new BoardContext())
            using (new RegistryValues(BoardContext.Key, BoardContext.RegistrationNames))
            using (SerialPair reader = new SerialPair())
            using (SerialPair reader2 = new SerialPair())
            using (ServiceInstall install = new ServiceInstall())
            {
                // A trial started today is inside the 30 days, so the registration gate lets the
                // service start.
                BoardContext.TrialStartedDaysAgo(0);
                // DataDirectory decides which database DABoard opens. Here that is the copy in the
                // install folder that the service writes to.
                AppDomain.CurrentDomain.SetData("DataDirectory", install.Folder);
                DABoard log = new DABoard(c.Settings);
                // The header is dated 40 days back and PurgeHistory is set to 30 below, so the
                // service's purge must remove it.
                log.LogHeaderTA.InsertLogHeader("admin", c.Server.Url, 1, "Test Org", DateTime.Now.AddDays(-40), "Succeeded", "", "Windows_Service");
                int oldHeader = log.LogHeaderTA.GetMaxID().Value;
                // "auto" is what makes sc.ServiceStartupType read Automatic.
                install.Register("auto");
                // Written right before the start: the service reads what DASetting wrote.
                c.Settings.Com1 = reader.PortName;
                c.Settings.Com1Option = COMM_Option.COMM_OPT_PCPROX;
                // Reads on Com1 set status 2, which the server names "Out". Com2 is the port that
                // output is echoed to.
                c.Settings.StatusSys1 = 2;
                c.Settings.PurgeHistory = 30;
                c.Settings.Com2 = reader2.PortName;
                c.Settings.Com2Option = COMM_Option.COMM_OPT_PCPROX;
                c.Settings.DoorControl = true;
                c.Settings.DoorOpenTime = 1;
                c.Settings.EchoComPortAction = true;

                AdvServiceController sc = new AdvServiceController("EBPunchService");
                Assert.Equal(ServiceStartupType.Automatic, sc.ServiceStartupType);
                Assert.Equal(ServiceControllerStatus.Stopped, sc.Status);
                sc.Start();
                Assert.Equal(ServiceControllerStatus.Running, sc.Status);

                // Poll.WaitFor waits up to its default 20 seconds for the service's first device
                // log line.
                var lines = Poll.WaitFor(() => log.LogLineTA.GetLogLinesBySource("Device"), l => l.Count > 0);
                Assert.Equal("[Started]", lines[0].StatusName);
                Assert.Equal("Test Org", log.LogHeaderTA.GetHeader(log.LogHeaderTA.GetLastHeader("Windows_Service").Value)[0].OrganizationName);
                // The purge loop's first pass removed the 40 days old header.
                Assert.Equal(0, Poll.WaitFor(() => log.LogHeaderTA.GetHeader(oldHeader).Count, n => n == 0));

                // Badge ID 12345 belongs to contact 11, so a read on Com1 must move that contact
                // to status 2 on the server.
                reader.Send("12345\r");
                Assert.Equal(2L, Poll.WaitFor(() => c.Server.Query("SELECT StatusSys FROM Contacts WHERE ContactSys = 11").Rows[0]["StatusSys"], s => 2L.Equals(s)));
                Assert.StartsWith("OA1", reader2.ReadUntil("OA1"));
                // This only drains what the service wrote to the reading port, so the next read
                // starts from an empty buffer.
                reader.ReadUntil("OD1OD1");

                // With the echo reader gone, a read opens and closes the reader's door and the
                // service goes on.
                reader2.Dispose();
                reader.Send("12345\r");
                Assert.StartsWith("OA1OD1", reader.ReadUntil("OD1"));

                sc.Stop();
                Assert.Equal(ServiceControllerStatus.Stopped, sc.Status);
                lines = log.LogLineTA.GetLogLinesBySource("Device");
                // One line for the start, one "Out" for each of the two badge reads, and one
                // written when the stop closes the ports.
                Assert.Equal(new[] { "[Started]", "Out", "Out", "[Disconnected]" }, lines.Rows.Cast<EBPunchDataSet.LogLineRow>().Select(r => r.StatusName));
                Assert.Contains("Service stopped.", install.Log);
                // Later code in the same process reads the context's own database again.
                AppDomain.CurrentDomain.SetData("DataDirectory", c.Database.Folder);
            }
        }

        [Fact]
        public void ServiceStopsAtTheRegistrationGateWhenTheTrialIsOver()
        {
            using (BoardContext c = new BoardContext())
            using (new RegistryValues(BoardContext.Key, BoardContext.RegistrationNames))
            using (ServiceInstall install = new ServiceInstall())
            {
                // Thirty-one days exceeds the 30-day trial, and nothing is registered.
                BoardContext.TrialStartedDaysAgo(31);
                // "demand" is what maps to the Manual startup type.
                install.Register("demand");
                AdvServiceController sc = new AdvServiceController("EBPunchService");
                Assert.Equal(ServiceStartupType.Manual, sc.ServiceStartupType);

                // The service stops itself at the gate, so Start may report a failure. That
                // failure is ignored and the log decides the outcome.
                try { sc.Start(); } catch (InvalidOperationException) { }

                // ServiceBase.Stop runs OnStop; mono-service, the host, keeps its process.
                string log = Poll.WaitFor(() => install.Log, l => l.Contains("Service stopped."));
                Assert.Contains("The trial period of EIOBoard Punch", log);
                Assert.Contains("is not registered", log);
                Assert.DoesNotContain("Service started.", log);
                AppDomain.CurrentDomain.SetData("DataDirectory", install.Folder);
                // No log header was written, because the service never got past the gate.
                Assert.Null(new DABoard(c.Settings).LogHeaderTA.GetMaxID());
                AppDomain.CurrentDomain.SetData("DataDirectory", c.Database.Folder);
            }
        }

        [Fact]
        public void InstallerStopsAndUnregistersTheOldService()
        {
            using (BoardContext c = new BoardContext())
            using (new RegistryValues(BoardContext.Key, BoardContext.RegistrationNames))
            using (ServiceInstall install = new ServiceInstall())
            {
                BoardContext.TrialStartedDaysAgo(0);
                install.Register("auto");
                AdvServiceController sc = new AdvServiceController("EBPunchService");
                sc.Start();

                // installutil runs in the install folder so it loads the exe and its libraries
                // from there. Only standard output is captured.
                string output = ServiceInstall.Mono("/usr/lib/mono/4.5/installutil.exe", "WS_EIOBoard_Punch.exe", install.Folder);

                Assert.Contains("OnAfterInstall", output);
                sc.Refresh();
                Assert.Equal(ServiceControllerStatus.Stopped, sc.Status);
                // The old registration is gone; Mono's ServiceInstaller registers nothing new.
                Assert.Equal(ServiceStartupType.Disabled, sc.ServiceStartupType);

                // The service is registered and started again to check that uninstalling also
                // stops it.
                install.Register("auto");
                sc.Start();
                output = ServiceInstall.Mono("/usr/lib/mono/4.5/installutil.exe", "/uninstall WS_EIOBoard_Punch.exe", install.Folder);

                Assert.Contains("OnBeforeUninstall", output);
                sc.Refresh();
                Assert.Equal(ServiceControllerStatus.Stopped, sc.Status);
            }
        }

        [Fact]
        public void RegistrationGate()
        {
            using (new RegistryValues(BoardContext.Key, BoardContext.RegistrationNames))
            {
                InstallationSession session = new InstallationSession(EBInterfaces.EBPunch);
                Version version = new Version(1, 0);

                // The first question starts the trial.
                Assert.Equal(30, session.GetTrialDaysLeft());
                Assert.NotNull(Registry.GetValue(BoardContext.Key, "EBPunchTrialStart", null));
                BoardContext.TrialStartedDaysAgo(10);
                Assert.Equal(20, session.GetTrialDaysLeft());
                // Inside the trial ValidateRegistration returns without throwing.
                SoftwareActivation.ValidateRegistration(session, version, false);

                BoardContext.TrialStartedDaysAgo(31);
                Assert.Equal(0, session.GetTrialDaysLeft());
                Assert.Throws<PException>(() => SoftwareActivation.ValidateRegistration(session, version, false));
                Registry.SetValue(BoardContext.Key, "EBPunchTrialStart", "not a date");
                // A start value that does not parse counts as an expired trial.
                Assert.Equal(0, session.GetTrialDaysLeft());

                using (FormTrial form = new FormTrial("EB Punch Registration", session, version, 0))
                {
                    // Show creates the controls so Find can reach them by name.
                    form.Show();
                    Assert.Equal(session.DeviceID, form.Controls.Find("tbDeviceID", false)[0].Text);
                    // A malformed code and one made for another device ID must both be rejected
                    // with the same message.
                    foreach (string code in new[] { "0102", EIOBoardRegistration.CreateActivationCode("MADEUP-1234", EIOBoardRegistrationAppType.sytariaebpunch, null) })
                    {
                        form.Controls.Find("tbActivationCode", false)[0].Text = code;
                        ((Button)form.Controls.Find("btnRegister", false)[0]).PerformClick();
                        Assert.Equal("The activation code is not valid for this device.", form.Controls.Find("lblMessage", false)[0].Text);
                    }
                    // A rejected code stores no installation info, so the gate below still throws.
                    Assert.Null(session.GetRegistryInstallationInfo());
                }
                Assert.Throws<PException>(() => SoftwareActivation.ValidateRegistration(session, version, false));
            }
        }
    }
}
