/*
 * Runs two xUnit tests of the board punch app. The first copies the app's DLLs and executable into
 * a service install folder and registers the service. It then starts the executable under mono in
 * that folder and reads the app's user log and header through DABoard until the app's Started line
 * appears, then checks the admin session log. The second fills an AdvComboBox with three statuses
 * and checks which entry SettingsForm.SelectItem chooses for each mix of item and numbers.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DAEBPunch;
using EIOBoard_Punch;
using HelperLibrary;
using Xunit;

namespace EIOBoardPunch.Tests
{
    public class AppTests
    {
        [Fact]
        public void AppStartsLogsInAndWritesItsAdminLog()
        {
            // These are disposed in reverse order: first the install, then the registry values,
            // then the context.
            using (BoardContext c = new BoardContext())
            using (new RegistryValues(BoardContext.Key, BoardContext.RegistrationNames))
            using (ServiceInstall install = new ServiceInstall())
            {
                c.Settings.FirstRun = false;
                c.Settings.StartInTray = false;
                c.Settings.SuppressMessages = true;
                BoardContext.TrialStartedDaysAgo(0);
                // Each DLL and the executable are copied over any earlier copies, so the process
                // starts from the install folder with its own files.
                foreach (string file in System.IO.Directory.GetFiles(StandInProcess.InstallFolder, "*.dll").Concat(new[] { System.IO.Path.Combine(StandInProcess.InstallFolder, "EIOBoardPunch.exe") }))
                    System.IO.File.Copy(file, System.IO.Path.Combine(install.Folder, System.IO.Path.GetFileName(file)), true);
                install.Register("demand");

                using (System.Diagnostics.Process app = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "EIOBoardPunch.exe") { WorkingDirectory = install.Folder, UseShellExecute = false }))
                {
                    try
                    {
                        // DataDirectory is set to the install folder before DABoard is created,
                        // and the finally block sets it back to the context's database folder.
                        AppDomain.CurrentDomain.SetData("DataDirectory", install.Folder);
                        DABoard log = new DABoard(c.Settings);
                        // This re-reads the User log until it holds a line, because the app writes
                        // it only after it has started; lines[0] depends on that.
                        var lines = Poll.WaitFor(() => log.LogLineTA.GetLogLinesBySource("User"), l => l.Count > 0);
                        Assert.Equal("[Started]", lines[0].StatusName);
                        Assert.True(lines[0].ActionStatus == "Succeeded", lines[0].Message);
                        Assert.Equal("Test Org", log.LogHeaderTA.GetHeader(log.LogHeaderTA.GetLastHeader("Application").Value)[0].OrganizationName);
                        Assert.False(app.HasExited);
                        Assert.Contains("Set Working File", System.IO.File.ReadAllText(System.IO.Path.Combine(install.Folder, "EBPunchAdminSession.log")));
                    }
                    finally
                    {
                        AppDomain.CurrentDomain.SetData("DataDirectory", c.Database.Folder);
                        // The process is killed even when an assert fails, so no app outlives the
                        // test.
                        app.Kill();
                    }
                }
            }
        }


        [Fact]
        public void SelectItemPriority()
        {
            AdvComboBox cb = new AdvComboBox();
            DataTable statuses = new DataTable();
            statuses.Columns.Add("Status");
            statuses.Columns.Add("StatusSys", typeof(int));
            statuses.Columns.Add("ColorCode");
            foreach (object[] row in new[] { new object[] { "In", 1, "00FF00" }, new object[] { "Out", 2, "FF0000" }, new object[] { "Lunch", 3, "" } })
                statuses.Rows.Add(row);
            cb.Fill(statuses, "Status", "StatusSys", "ColorCode", null);

            // The expected order is the given item, then the StatusSys equal to the first number,
            // then the second, then index 0; for example, null, 9, 1 finds no 9 and selects
            // StatusSys 1, "In", at index 0.
            SettingsForm.SelectItem(cb, new Item("Lunch", 3), 2, 1);
            Assert.Equal(2, cb.SelectedIndex);
            SettingsForm.SelectItem(cb, null, 2, 1);
            Assert.Equal(1, cb.SelectedIndex);
            SettingsForm.SelectItem(cb, null, 9, 1);
            Assert.Equal(0, cb.SelectedIndex);
            SettingsForm.SelectItem(cb, new Item("Gone", 7), 9, 3);
            Assert.Equal(2, cb.SelectedIndex);
            SettingsForm.SelectItem(cb, null, 9, 9);
            Assert.Equal(0, cb.SelectedIndex);

            // A port saved by name selects its item.
            cb.Items.Add(new Item("/dev/ttyS1"));
            // A plain string is assigned here, and the assert expects it to select the Item added
            // at index 3.
            cb.SelectedItem = "/dev/ttyS1";
            Assert.Equal(3, cb.SelectedIndex);
        }
    }
}
