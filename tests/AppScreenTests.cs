/*
 * Screen-level tests that run the whole app in an AppWindow and act on its controls, found by
 * their field names, or call its handlers by name. Do is used for steps that return, Post where a
 * click opens a modal form that WaitForForm then picks up, and Get to read a control's value.
 * Results are checked on the screen, in the stored settings read back through a new DASetting, and
 * in rows queried from the server's database. Poll.WaitFor retries a read until its condition
 * holds, since lines and forms can appear after the step that causes them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EIOBoard_Punch;
using RelayFormApp;
using Xunit;

namespace EIOBoardPunch.Tests
{
    public class AppScreenTests
    {
        /// <summary>
        /// A manual punch of user 12345 as Out should show as a succeeded line under the first log
        /// entry, colour its status cell, update the entry's summary and change the contact's
        /// status on the server.
        /// </summary>
        [Fact]
        public void ManualPunchShowsItsLineUnderApplicationLog()
        {
            using (AppWindow app = new AppWindow())
            {
                MainForm f = app.Form;
                app.Do(() =>
                {
                    AppWindow.Field<TextBox>(f, "tbUserID").Text = "12345";
                    ComboBox status = AppWindow.Field<ComboBox>(f, "cbStatus");
                    // Out is found by the text the item shows, not by a fixed index, so the test
                    // holds whatever order the statuses come in.
                    status.SelectedIndex = status.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Out");
                    AppWindow.Field<Button>(f, "btnSendData").PerformClick();
                });
                TreeListView current = AppWindow.Field<TreeListView>(f, "tvCurrentLog");
                // The line is looked up by the user ID in column 2; FirstOrDefault gives null
                // until the line exists, and WaitFor keeps reading until it does.
                var line = Poll.WaitFor(() => app.Get(() => current.Items[0].Items.Cast<TreeListViewItem>().FirstOrDefault(l => l.SubItems[2].Text == "12345")), l => l != null);
                app.Do(() =>
                {
                    Assert.Equal("Succeeded", line.SubItems[3].Text);
                    Assert.Equal("Out", line.SubItems[5].Text);
                    // The Out cell's back colour is expected to be pure red, 255, 0, 0.
                    Assert.Equal(System.Drawing.Color.FromArgb(255, 0, 0), line.SubItems[5].BackColor);
                    // Two inputs: the line that was already under the entry plus this punch,
                    // neither of them failed.
                    Assert.Equal("2 inputs, 0 error, 2 successful", current.Items[0].SubItems[2].Text);
                });
                // The punch must reach the server too: after punching Out, contact 11's StatusSys
                // is expected to read 2.
                Assert.Equal("2", app.Context.Server.Query("SELECT StatusSys FROM Contacts WHERE ContactSys = 11").Rows[0][0].ToString());

                app.Do(() =>
                {
                    AppWindow.Field<TextBox>(f, "tbUserID").Text = "";
                    // An empty ID followed by Enter, the '\r' key press, must cancel the send
                    // instead of sending, and the status strip says so.
                    AppWindow.Raise(f, "tbUserID_KeyPress", new KeyPressEventArgs('\r'));
                    Assert.Equal("Send Data is canceled", AppWindow.Field<ToolStripStatusLabel>(f, "tsslMessage").Text);
                });
            }
        }

        /// <summary>
        /// On a first run the settings form opens by itself; the stored callback seeds values from
        /// an earlier run that must survive the login and the save.
        /// </summary>
        [Fact]
        public void FirstRunOpensSettingsWhereTestConnectionAndApplyLogIn()
        {
            using (AppWindow app = new AppWindow(suppressMessages: false, firstRun: true, stored: stored =>
            {
                stored.Baud1 = 19200;
                stored.PurgeHistory = 60;
                stored.DoorLimitAccessToStatus = 3;
            }))
            {
                SettingsForm s = app.WaitForForm<SettingsForm>();
                app.Do(() =>
                {
                    // The server is typed without its scheme and with the web service path added,
                    // to check how the form reads such an address.
                    AppWindow.Field<TextBox>(s, "tbEBServer").Text = app.Context.Server.Url.Substring("http://".Length) + "/WebService/Service.asmx";
                    AppWindow.Field<TextBox>(s, "tbEBUsername").Text = "admin";
                    AppWindow.Field<TextBox>(s, "tbEBPassword").Text = "wrong";
                });
                Button test = AppWindow.Field<Button>(s, "btnEBTestConnection");
                // With the wrong password the test must fail; the assert compares the text of the
                // message the click shows, since messages are not suppressed here.
                Assert.Equal("Test connection failed.", app.Message(() => test.PerformClick()));
                Assert.Equal(app.Context.Server.Url, app.Get(() => AppWindow.Field<TextBox>(s, "tbEBServer").Text));
                app.Do(() => AppWindow.Field<TextBox>(s, "tbEBPassword").Text = "admin123");
                Assert.Equal("Test connection succeeded.", app.Message(() => test.PerformClick()));

                app.Do(() =>
                {
                    AppWindow.Field<TextBox>(s, "tbComment").Text = "At the front desk";
                    // Apply logs in: the cached login check is set and the status and group combos
                    // are filled from the server.
                    AppWindow.Field<Button>(s, "btnApply").PerformClick();
                    Assert.NotNull(Globals.Board.CachedLoginCheck);
                    Assert.Equal(new[] { "In", "Out", "Lunch" }, AppWindow.Field<ComboBox>(s, "cbStatus1").Items.Cast<object>().Select(i => i.ToString()));
                    Assert.Equal("In", AppWindow.Field<ComboBox>(s, "cbStatus1").Text);
                    Assert.Equal("Out", AppWindow.Field<ComboBox>(s, "cbStatus2").Text);
                    // [DO NOT LIMIT] is the entry that stands for no status limit; it is also the
                    // first group entry.
                    Assert.Equal("[DO NOT LIMIT]", AppWindow.Field<ComboBox>(s, "cbOnlyIfStatus1").Text);
                    Assert.Equal(new[] { "[DO NOT LIMIT]", "Staff", "Visitors" }, AppWindow.Field<ComboBox>(s, "cmbGroups").Items.Cast<object>().Select(i => i.ToString()));
                    AppWindow.Field<TextBox>(s, "tbOpenTime").Text = "soon";
                });
                // Save with an open time that is no number says so and stays open.
                Assert.StartsWith("[System.Exception]: Invalid Open Time Value.", app.Message(() => AppWindow.Field<Button>(s, "btnSave").PerformClick()));
                // WaitFor gives up after 2000 ms, so a true result means the form never hid in
                // that time: the failed Save left it open.
                Assert.True(Poll.WaitFor(() => app.Get(() => s.Visible), visible => !visible, 2000));
                app.Do(() =>
                {
                    // Checking the IoT relay box fills the device combo with the "Select a Relay"
                    // entry followed by the server's relays.
                    AppWindow.Field<CheckBox>(s, "chkIotRelay").Checked = true;
                    Assert.Equal(new[] { "Select a Relay", "Front Door" }, AppWindow.Field<ComboBox>(s, "cbIotDevices").Items.Cast<IOTDevice>().Select(r => r.IOTDeviceName));
                    AppWindow.Field<Button>(s, "btnSave").PerformClick();
                });
                // A successful Save hides the settings form and shows the main form.
                Assert.True(app.Get(() => app.Form.Visible && !s.Visible));
                // A new DASetting reads the stored settings again, so these checks see what was
                // persisted and not the form's state.
                DAEBPunch.DASetting saved = new DAEBPunch.DASetting();
                Assert.Equal(app.Context.Server.Url, saved.EBServer);
                Assert.Equal("At the front desk", saved.DefaultComment);
                // StatusSys1 is 1, the id of In, the status the combo selected.
                Assert.Equal(1, saved.StatusSys1);
                Assert.False(saved.FirstRun);
                // What an earlier run stored is kept by the Apply before the login.
                Assert.Equal(19200, saved.Baud1);
                Assert.Equal(60, saved.PurgeHistory);
                Assert.Equal(3, saved.DoorLimitAccessToStatus);
            }
        }
    
        /// <summary>
        /// Apply with an open time that is not a number must stop on the door control tab; a later
        /// valid Apply saves the values of every tab, and Cancel leaves them as saved.
        /// </summary>
        [Fact]
        public void SettingsTabsApplyTheirValuesAndCancelKeepsThem()
        {
            using (AppWindow app = new AppWindow())
            {
                app.Post(() => app.Form.settingsToolStripMenuItem_Click(app.Form, EventArgs.Empty));
                SettingsForm s = app.WaitForForm<SettingsForm>();
                TabControl tabs = AppWindow.Field<TabControl>(s, "tcSettings");
                app.Do(() =>
                {
                    // An open time that is no number stops Apply on the door control tab; the
                    // tabs show the saved values again.
                    AppWindow.Field<TextBox>(s, "tbComment").Text = "At the door";
                    AppWindow.Field<TextBox>(s, "tbOpenTime").Text = "soon";
                    AppWindow.Field<CheckBox>(s, "chkDoorControl").Checked = true;
                    AppWindow.Field<Button>(s, "btnApply").PerformClick();
                    Assert.Equal("Invalid Open Time Value.", AppWindow.Field<ToolStripStatusLabel>(app.Form, "tsslMessage").Text);
                    Assert.Same(AppWindow.Field<TabPage>(s, "tabDoorControl"), tabs.SelectedTab);
                    Assert.False(AppWindow.Field<CheckBox>(s, "chkDoorControl").Checked);

                    tabs.SelectedTab = AppWindow.Field<TabPage>(s, "tabComms");
                    // The port combo is expected to list the machine's serial ports in sorted
                    // order.
                    string[] ports = System.IO.Ports.SerialPort.GetPortNames().OrderBy(p => p).ToArray();
                    Assert.Equal(ports, AppWindow.Field<ComboBox>(s, "cbPort1").Items.Cast<object>().Select(i => i.ToString()));
                    AppWindow.Field<RadioButton>(s, "rbMagneticStrip1").Checked = true;
                    // SelectedItem is given the string "19200", so the baud combo must hold its
                    // rates as strings for the selection to take.
                    AppWindow.Field<ComboBox>(s, "cbBaud1").SelectedItem = "19200";
                    // Index 2 is the third status, Lunch, which is saved below as StatusSys1 3: In
                    // is 1, Out 2, Lunch 3.
                    AppWindow.Field<ComboBox>(s, "cbStatus1").SelectedIndex = 2;
                    AppWindow.Field<CheckBox>(s, "chkShowSerialPortDebugInfo").Checked = true;

                    tabs.SelectedTab = AppWindow.Field<TabPage>(s, "tabDoorControl");
                    AppWindow.Field<CheckBox>(s, "chkDoorControl").Checked = true;
                    // Index 1 is the first group after [DO NOT LIMIT]; the saved
                    // DoorLimitAccessToGroup is 3, that group's id and not its index.
                    AppWindow.Field<ComboBox>(s, "cmbGroups").SelectedIndex = 1;
                    tabs.SelectedTab = AppWindow.Field<TabPage>(s, "tabAdvanced");
                    AppWindow.Field<NumericUpDown>(s, "numPurgeHistory").Value = 30;
                    AppWindow.Field<CheckBox>(s, "chkUpdateKiosk").Checked = true;
                    // The open time is set while the advanced tab is selected; Apply still reads
                    // it from the door control tab.
                    AppWindow.Field<TextBox>(s, "tbOpenTime").Text = "7";
                    AppWindow.Field<Button>(s, "btnApply").PerformClick();
                    // Apply also changes the main form's log: column 10 is expected to be 120
                    // pixels wide with these settings.
                    Assert.Equal(120, AppWindow.Field<TreeListView>(app.Form, "tvCurrentLog").Columns[10].Width);
                });
                DAEBPunch.DASetting saved = new DAEBPunch.DASetting();
                // Each value set across the three tabs is checked here; the comment typed before
                // the failed Apply still reaches the stored settings.
                Assert.Equal(DAEBPunch.COMM_Option.COMM_OPT_MAGNETIC_STRIP, saved.Com1Option);
                Assert.Equal(19200, saved.Baud1);
                Assert.Equal(3, saved.StatusSys1);
                Assert.True(saved.ShowSerialPortDebugInfo);
                Assert.True(saved.DoorControl);
                Assert.Equal(7, saved.DoorOpenTime);
                Assert.Equal(3, saved.DoorLimitAccessToGroup);
                Assert.Equal(30, saved.PurgeHistory);
                Assert.True(saved.UpdateKiosk);
                Assert.Equal("At the door", saved.DefaultComment);

                app.Do(() =>
                {
                    AppWindow.Field<TextBox>(s, "tbComment").Text = "Not kept";
                    // Cancel hides the form without saving the changed comment, as the read of the
                    // stored settings afterwards confirms.
                    AppWindow.Field<Button>(s, "btnCancel").PerformClick();
                    Assert.False(s.Visible);
                });
                Assert.Equal("At the door", new DAEBPunch.DASetting().DefaultComment);
            }
        }
    
        /// <summary>
        /// Settings the form's tabs were never opened for must keep the values stored before the
        /// form opened when only the door control and advanced values change.
        /// </summary>
        [Fact]
        public void SettingsSaveKeepsTheTabsThatWereNotOpened()
        {
            // Start in tray also writes the app's autorun entry.
            using (new RegistryValues(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Run", "EIOBoardPunch"))
            using (AppWindow app = new AppWindow())
            {
                // What an earlier run stored.
                app.Do(() =>
                {
                    // These are set straight on the live settings, before the form reads them, to
                    // play the part of an earlier run's values.
                    Globals.Settings.Com1Option = DAEBPunch.COMM_Option.COMM_OPT_PCPROX;
                    Globals.Settings.Com2Option = DAEBPunch.COMM_Option.COMM_OPT_MAGNETIC_STRIP;
                    Globals.Settings.StartInTray = true;
                    Globals.Settings.ShowSerialPortDebugInfo = true;
                    Globals.Settings.IoTDoorCtlEnabled = true;
                });
                app.Post(() => app.Form.settingsToolStripMenuItem_Click(app.Form, EventArgs.Empty));
                SettingsForm s = app.WaitForForm<SettingsForm>();
                app.Do(() =>
                {
                    AppWindow.Field<TabControl>(s, "tcSettings").SelectedTab = AppWindow.Field<TabPage>(s, "tabDoorControl");
                    Button save = AppWindow.Field<Button>(s, "btnSave");
                    // Save starts disabled and is enabled only by a change; an Apply that succeeds
                    // disables it again.
                    Assert.False(save.Enabled);
                    AppWindow.Field<CheckBox>(s, "chkOpenBeep").Checked = true;
                    Assert.True(save.Enabled);
                    AppWindow.Field<TextBox>(s, "tbOpenTime").Text = "9";
                    Button apply = AppWindow.Field<Button>(s, "btnApply");
                    apply.PerformClick();
                    Assert.False(save.Enabled);

                    // Only the purge time, or only the status of port 3, is a change too.
                    AppWindow.Field<NumericUpDown>(s, "numPurgeHistory").Value = 45;
                    Assert.True(save.Enabled);
                    apply.PerformClick();
                    // Index 2 on port 3 is saved as StatusSys3 3, the same index-to-id pairing as
                    // on port 1.
                    AppWindow.Field<ComboBox>(s, "cbStatus3").SelectedIndex = 2;
                    Assert.True(save.Enabled);
                    save.PerformClick();
                });
                DAEBPunch.DASetting saved = new DAEBPunch.DASetting();
                Assert.Equal(45, saved.PurgeHistory);
                Assert.Equal(3, saved.StatusSys3);
                Assert.True(saved.DoorOpenBeep);
                Assert.Equal(9, saved.DoorOpenTime);
                // The com options, start in tray and debug info were never shown on an opened tab,
                // yet keep their earlier values after Save.
                Assert.Equal(DAEBPunch.COMM_Option.COMM_OPT_PCPROX, saved.Com1Option);
                Assert.Equal(DAEBPunch.COMM_Option.COMM_OPT_MAGNETIC_STRIP, saved.Com2Option);
                Assert.True(saved.StartInTray);
                Assert.True(saved.ShowSerialPortDebugInfo);
            }
        }

        /// <summary>
        /// The relay manager changes the server's relay list: add one, rename one, remove one, and
        /// the settings' device combo follows.
        /// </summary>
        [Fact]
        public void RelayManagerAddsEditsAndRemovesTheServersRelays()
        {
            using (AppWindow app = new AppWindow())
            {
                app.Post(() => app.Form.settingsToolStripMenuItem_Click(app.Form, EventArgs.Empty));
                SettingsForm s = app.WaitForForm<SettingsForm>();
                app.Do(() =>
                {
                    AppWindow.Field<TabControl>(s, "tcSettings").SelectedTab = AppWindow.Field<TabPage>(s, "tabDoorControl");
                    AppWindow.Field<CheckBox>(s, "chkIotRelay").Checked = true;
                });

                // Posted, since the click opens the relay manager as a modal form and would not
                // return until it closes.
                app.Post(() => AppWindow.Field<Button>(s, "btnRelayMgr").PerformClick());
                frmRelay relays = app.WaitForForm<frmRelay>();
                app.Do(() =>
                {
                    AppWindow.Field<TextBox>(relays, "tbName").Text = "Back Door";
                    AppWindow.Field<TextBox>(relays, "tbIpAddress").Text = "127.0.0.1";
                    AppWindow.Field<TextBox>(relays, "tbPort").Text = "2001";
                    AppWindow.Field<Button>(relays, "btnAdd").PerformClick();
                    AppWindow.Field<ListBox>(relays, "lbRelays").SelectedIndex = 0;
                    AppWindow.Field<TextBox>(relays, "tbName").Text = "Main Door";
                    AppWindow.Field<Button>(relays, "btnUpdate").PerformClick();
                    AppWindow.Field<Button>(relays, "btnOK").PerformClick();
                });
                // The test waits for the manager to close, because OK hands the changes over
                // before it hides.
                Poll.WaitFor(() => app.Get(() => relays.Visible), open => !open);
                // The combo lists the placeholder, then the renamed relay, then the added one.
                Assert.Equal(new[] { "Select a Relay", "Main Door", "Back Door" }, app.Get(() => AppWindow.Field<ComboBox>(s, "cbIotDevices").Items.Cast<IOTDevice>().Select(r => r.IOTDeviceName).ToArray()));
                // The query adds ":Port" only when the port is not 2000, so "Main Door|Back
                // Door:2001" shows the renamed relay kept port 2000 and the added one was stored
                // with 2001; only rows with CurrentValue 1 are counted.
                Assert.Equal("Main Door|Back Door:2001", string.Join("|", app.Context.Server.Query("SELECT IOTDeviceName || CASE WHEN Port = '2000' THEN '' ELSE ':' || Port END FROM IOTDevices WHERE CurrentValue = 1 ORDER BY IOTDeviceSys").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));

                app.Post(() => AppWindow.Field<Button>(s, "btnRelayMgr").PerformClick());
                relays = app.WaitForForm<frmRelay>();
                app.Do(() =>
                {
                    // Index 1 is Back Door, the relay added in the first round.
                    AppWindow.Field<ListBox>(relays, "lbRelays").SelectedIndex = 1;
                    AppWindow.Field<Button>(relays, "btnRemove").PerformClick();
                    AppWindow.Field<Button>(relays, "btnOK").PerformClick();
                });
                Poll.WaitFor(() => app.Get(() => relays.Visible), open => !open);
                // Only Main Door is left among the rows with CurrentValue 1 after the removal.
                Assert.Equal("Main Door", string.Join("|", app.Context.Server.Query("SELECT IOTDeviceName FROM IOTDevices WHERE CurrentValue = 1").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
                app.Do(() => s.Close());
            }
        }
    
        /// <summary>
        /// The service is started, restarted and stopped from the main form; each start writes a
        /// [Started] line under the second log entry, and the service panel tracks the state.
        /// </summary>
        [Fact]
        public void ServiceControlFromTheAppAndTheServiceLinesInItsLogs()
        {
            using (AppWindow app = new AppWindow())
            {
                MainForm f = app.Form;
                TreeListView current = AppWindow.Field<TreeListView>(f, "tvCurrentLog");
                Func<string, bool> enabled = button => app.Get(() => AppWindow.Field<Button>(f, button).Enabled);
                // Counts the [Started] lines in column 5 under the second top-level entry of the
                // current log, read on the UI thread.
                Func<int> serviceStarts = () => app.Get(() => current.Items[1].Items.Cast<TreeListViewItem>().Count(l => l.SubItems[5].Text == "[Started]"));
                // Start is enabled only once the app has seen the service stopped, so the test
                // waits for it before clicking.
                Assert.True(Poll.WaitFor(() => enabled("btnStartService"), on => on));

                app.Do(() => AppWindow.Field<Button>(f, "btnStartService").PerformClick());
                Assert.True(Poll.WaitFor(() => enabled("btnStopService"), on => on));
                // The tray icon's text reports the running service.
                Assert.Equal("EIOBoard Punch Service Running", app.Get(() => AppWindow.Field<NotifyIcon>(f, "niTray").Text));
                Assert.Equal(1, Poll.WaitFor(serviceStarts, n => n == 1));
                // The entry shows the organization name in brackets in column 1.
                Assert.Equal("[Test Org]", app.Get(() => current.Items[1].SubItems[1].Text));

                app.Do(() => AppWindow.Field<Button>(f, "btnRestartService").PerformClick());
                // A restart adds a second [Started] line; the count is awaited rather than read at
                // once.
                Assert.Equal(2, Poll.WaitFor(serviceStarts, n => n == 2));

                app.Do(() =>
                {
                    TabControl tabs = AppWindow.Field<TabControl>(f, "tcLog");
                    tabs.SelectedTab = AppWindow.Field<TabPage>(f, "tpAllLog");
                    TreeListView all = AppWindow.Field<TreeListView>(f, "tvAllLog");
                    // The all-log tab holds the same entries; its first entry opens with a
                    // [Started] line.
                    Assert.Equal("[Started]", all.Items[0].Items[0].SubItems[5].Text);
                    Assert.Equal(2, all.Items[1].Items.Cast<TreeListViewItem>().Count(l => l.SubItems[5].Text == "[Started]"));
                    Assert.Equal("[Test Org]", all.Items[1].SubItems[1].Text);
                    AppWindow.Raise(f, "ServiceControlPanelToolStripMenuItem_Click");
                });
                ServiceForm panel = app.WaitForForm<ServiceForm>();
                Assert.Equal("Status: Running|Startup type: Manual", app.Get(() => AppWindow.Field<Label>(panel, "lblStatus").Text + "|" + AppWindow.Field<Label>(panel, "lblStartupType").Text));

                app.Do(() => AppWindow.Field<Button>(f, "btnStopService").PerformClick());
                Assert.True(Poll.WaitFor(() => enabled("btnStartService"), on => on));
                // The panel that is already open changes to Stopped without being reopened;
                // WaitFor reads its label until it does.
                Assert.Equal("Status: Stopped", Poll.WaitFor(() => app.Get(() => AppWindow.Field<Label>(panel, "lblStatus").Text), t => t == "Status: Stopped"));
            }
        }
    
        /// <summary>
        /// A failed punch's line offers its error and raw data through the context menu, and
        /// clearing the log leaves only the line written by the relogin.
        /// </summary>
        [Fact]
        public void LogLinesAreCopiedAndTheLogCleared()
        {
            using (AppWindow app = new AppWindow())
            {
                MainForm f = app.Form;
                TreeListView current = AppWindow.Field<TreeListView>(f, "tvCurrentLog");
                // Serial debug info is turned on so the menu item that copies raw data is offered.
                Globals.Settings.ShowSerialPortDebugInfo = true;
                app.Do(() =>
                {
                    AppWindow.Field<TextBox>(f, "tbUserID").Text = "99999";
                    AppWindow.Field<Button>(f, "btnSendData").PerformClick();
                });
                TreeListViewItem line = Poll.WaitFor(() => app.Get(() => current.Items[0].Items.Cast<TreeListViewItem>().FirstOrDefault(l => l.SubItems[2].Text == "99999")), l => l != null);
                app.Do(() =>
                {
                    Assert.Equal("Failed", line.SubItems[3].Text);
                    // The failed punch counts as an error: two inputs, one of them failed, one
                    // successful.
                    Assert.Equal("2 inputs, 1 error, 1 successful", current.Items[0].SubItems[2].Text);
                    line.Selected = true;
                    System.ComponentModel.CancelEventArgs opening = new System.ComponentModel.CancelEventArgs();
                    // The menu opens for a selected line; Cancel stays false.
                    AppWindow.Raise(f, "cmsUser_Opening", opening);
                    Assert.False(opening.Cancel);
                    Assert.True(AppWindow.Field<ToolStripMenuItem>(f, "copyRawDataToolStripMenuItem").Available);

                    AppWindow.Raise(f, "copyErrorToolStripMenuItem_Click");
                    // The copied error is the server's reason for refusing the punch.
                    Assert.Contains("It is not allowed to change user status in a different Organization", Clipboard.GetText());
                    AppWindow.Raise(f, "copyRawDataToolStripMenuItem_Click");
                    // The raw data is the typed ID with its carriage return, then the same bytes
                    // in hex: '9' is 39 and the carriage return 0D, so "99999\r" becomes "39 39 39
                    // 39 39 0D".
                    Assert.Equal("99999\r" + Environment.NewLine + "39 39 39 39 39 0D", Clipboard.GetText());

                    AppWindow.Raise(f, "clearLogToolStripMenuItem_Click");
                    Assert.Equal("Log cleared. Relogin to the DB.", AppWindow.Field<ToolStripStatusLabel>(f, "tsslMessage").Text);
                });
                // The relogin writes a new Started line, the only one left.
                Assert.Equal(1, Poll.WaitFor(() => app.Get(() => current.Items[0].Items.Count), n => n == 1));
                // The stored log was cleared too: one line from the source User remains.
                Assert.Equal(1, Globals.Board.LogLineTA.GetLogLinesBySource("User").Count);
            }
        }
    
        /// <summary>
        /// About shows the version and copies system and settings information, and Register opens
        /// the trial form, which refuses a code that does not fit the device.
        /// </summary>
        [Fact]
        public void AboutCopiesSystemInfoAndRegisterOpensTheTrialForm()
        {
            using (AppWindow app = new AppWindow())
            {
                app.Do(() => AppWindow.Raise(app.Form, "aboutToolStripMenuItem_Click"));
                AboutForm about = app.WaitForForm<AboutForm>();
                app.Do(() =>
                {
                    Assert.Equal(GlobalLibrary.Global.Version, AppWindow.Field<Label>(about, "lblVersion").Text);
                    AppWindow.Field<Button>(about, "btnCopySystemInfo").PerformClick();
                    string info = Clipboard.GetText();
                    // The info is expected to carry the spelling "UserLogedIn" and a settings line
                    // for DefaultComment.
                    Assert.Contains("UserLogedIn: True", info);
                    Assert.Contains(" DefaultComment: ", info);
                    // The login password must not appear in the copied information.
                    Assert.DoesNotContain("admin123", info);
                    Assert.Contains("System Information", info);
                    about.Close();
                });

                // Posted, because the trial form opens as a modal form.
                app.Post(() => AppWindow.Raise(app.Form, "registerToolStripMenuItem_Click"));
                EBInstaller.FormTrial trial = app.WaitForForm<EBInstaller.FormTrial>();
                app.Do(() =>
                {
                    // The device ID shown must be the one an installation session for this product
                    // computes.
                    Assert.Equal(new EBInstaller.InstallationSession(EBInstaller.EBInterfaces.EBPunch).DeviceID, AppWindow.Field<TextBox>(trial, "tbDeviceID").Text);
                    Assert.Equal("Trial: 30 days left", AppWindow.Field<Label>(trial, "lblDaysLeft").Text);
                    AppWindow.Field<TextBox>(trial, "tbActivationCode").Text = "AAAA-BBBB-CCCC-DDDD";
                    AppWindow.Field<Button>(trial, "btnRegister").PerformClick();
                    Assert.Equal("The activation code is not valid for this device.", AppWindow.Field<Label>(trial, "lblMessage").Text);
                    trial.Close();
                });
            }
        }

        /// <summary>
        /// A trial started 31 days ago is past the 30 days the fresh trial reports; closing the
        /// trial form must end the app, and no login check is cached, so the app never logged in.
        /// </summary>
        [Fact]
        public void AnExpiredTrialEndsTheApp()
        {
            using (AppWindow app = new AppWindow(trialStartedDaysAgo: 31))
            {
                EBInstaller.FormTrial trial = app.WaitForForm<EBInstaller.FormTrial>();
                Assert.Equal("The trial period is over.", app.Get(() => AppWindow.Field<Label>(trial, "lblDaysLeft").Text));
                app.Do(() => trial.Close());
                Assert.True(app.Exited(10000));
                Assert.Null(Globals.Board.CachedLoginCheck);
            }
        }

        /// <summary>
        /// An error from a failed test connection shows in the error dialog, whose copy puts the
        /// report on the clipboard and whose send, once logged in, leaves one row in the server's
        /// Outbox.
        /// </summary>
        [Fact]
        public void ErrorDialogCopiesAndMailsItsReport()
        {
            using (AppWindow app = new AppWindow(suppressMessages: false))
            {
                app.Post(() => app.Form.settingsToolStripMenuItem_Click(app.Form, EventArgs.Empty));
                SettingsForm s = app.WaitForForm<SettingsForm>();
                // Port 1 on the loopback address is used because it is expected to refuse the
                // connection, so the test fails with an error.
                app.Do(() => AppWindow.Field<TextBox>(s, "tbEBServer").Text = "http://127.0.0.1:1");
                app.Post(() => AppWindow.Field<Button>(s, "btnEBTestConnection").PerformClick());
                HelperLibrary.AdvMessageBox box = app.WaitForForm<HelperLibrary.AdvMessageBox>();
                app.Do(() =>
                {
                    // The dialog text opens with the exception's type in brackets, then the
                    // message.
                    Assert.StartsWith("[HelperLibrary.PException]: Test connection failed.", AppWindow.Field<TextBox>(box, "tbMessage").Text);
                    AppWindow.Field<Button>(box, "btnCopy").PerformClick();
                    Assert.Contains("[HelperLibrary.PException]: Test connection failed.", Clipboard.GetText());
                    Assert.Contains("Main Information", Clipboard.GetText());
                });

                // Posted, because sending ends in a modal "Information" box that the test waits
                // for and closes.
                app.Post(() => AppWindow.Field<Button>(box, "btnSendEmail").PerformClick());
                Form sent = Poll.WaitFor(() => app.Get(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Information")), f => f != null);
                app.Do(() => sent.Close());
                System.Data.DataTable outbox = app.Context.Server.Query("SELECT Subject, EmailBody FROM Outbox");
                Assert.Equal(1, outbox.Rows.Count);
                // The test checks for the error text in body and subject together, not in one of
                // them.
                Assert.Contains("Test connection failed.", outbox.Rows[0]["EmailBody"].ToString() + outbox.Rows[0]["Subject"]);
                app.Do(() =>
                {
                    box.Close();
                    s.Close();
                });
            }
        }

        /// <summary>
        /// Started in the tray the app has no visible form; closing the form only hides it, and
        /// only the tray menu's Exit ends the app.
        /// </summary>
        [Fact]
        public void TrayKeepsTheAppWhenClosedAndExitQuits()
        {
            using (AppWindow app = new AppWindow(startInTray: true))
            {
                MainForm f = app.Form;
                // Started in the tray, the form is hidden and only the tray icon shows.
                Assert.True(app.Get(() => !f.Visible && AppWindow.Field<NotifyIcon>(f, "niTray").Visible));
                app.Do(() => AppWindow.Raise(f, "niTray_MouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                Assert.True(app.Get(() => f.Visible && f.ShowInTaskbar));
                app.Do(() => f.Close());
                Assert.False(app.Get(() => f.Visible));
                // A close leaves the app running; Exited(500) waiting half a second and reporting
                // false shows it did not end.
                Assert.False(app.Exited(500));

                app.Do(() => AppWindow.Field<ToolStripMenuItem>(f, "exitToolStripMenuItem1").PerformClick());
                Assert.True(app.Exited(10000));
                // The tray icon is hidden on exit, so it does not stay behind on the desktop.
                Assert.False(AppWindow.Field<NotifyIcon>(f, "niTray").Visible);
                // Program's end logged the app's sessions out on the server.
                Assert.Equal(0L, app.Context.Server.Query("SELECT COUNT(*) AS Open FROM Sessions WHERE EndedAt IS NULL").Rows[0]["Open"]);
            }
        }
    
        /// <summary>
        /// The admin log, the service log and the app's folder are each handed to the desktop's
        /// opener, xdg-open found on the PATH.
        /// </summary>
        [Fact]
        public void LogsAndTheAppFolderOpenWithTheDesktopsOpener()
        {
            using (AppWindow app = new AppWindow())
            {
                // Mono opens files and folders with xdg-open from the PATH; this one notes them.
                string opener = System.IO.Path.Combine(app.Service.Folder, "opener");
                System.IO.Directory.CreateDirectory(opener);
                string opened = System.IO.Path.Combine(opener, "opened");
                // The script appends its first argument, the path it was asked to open, to the
                // file opened.
                System.IO.File.WriteAllText(System.IO.Path.Combine(opener, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
                // The script must be executable to be found and run through the PATH.
                System.Diagnostics.Process.Start("chmod", "+x " + System.IO.Path.Combine(opener, "xdg-open")).WaitForExit();
                // The opener's folder goes first on the PATH so its xdg-open is found before any
                // other.
                Environment.SetEnvironmentVariable("PATH", opener + ":" + Environment.GetEnvironmentVariable("PATH"));

                app.Do(() =>
                {
                    AppWindow.Raise(app.Form, "viewAdminLogToolStripMenuItem_Click");
                    AppWindow.Raise(app.Form, "viewServiceLogToolStripMenuItem_Click");
                    AppWindow.Raise(app.Form, "openAppFolderToolStripMenuItem_Click");
                });
                string[] expected = { GlobalLibrary.Global.GetAdminLogFilename(), GlobalLibrary.Global.GetServiceLogFilename(), System.IO.Path.GetDirectoryName(typeof(MainForm).Assembly.Location) };
                // Sorting the read lines by their place in expected makes the check hold whatever
                // order the three opens finish in; WaitFor waits until three lines are there.
                Assert.Equal(expected, Poll.WaitFor(() => System.IO.File.Exists(opened) ? System.IO.File.ReadAllLines(opened) : new string[0], l => l.Length == 3).OrderBy(l => Array.IndexOf(expected, l)));
            }
        }
    
        /// <summary>
        /// Before any login the error report goes out through SmtpClient; a listener on a free
        /// local port takes the mail.
        /// </summary>
        [Fact]
        public void ErrorReportGoesBySmtpBeforeTheLogin()
        {
            using (AppWindow app = new AppWindow(suppressMessages: false, firstRun: true))
            {
                SettingsForm s = app.WaitForForm<SettingsForm>();
                // Port 0 lets the system pick a free port, which is read back from LocalEndpoint
                // for the client.
                System.Net.Sockets.TcpListener smtp = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                smtp.Start();
                Globals.ReportError.SmtpClient.Host = "127.0.0.1";
                Globals.ReportError.SmtpClient.Port = ((System.Net.IPEndPoint)smtp.LocalEndpoint).Port;
                // The listener runs in the background before the click, so it is ready when the
                // report is sent.
                System.Threading.Tasks.Task<string> mail = System.Threading.Tasks.Task.Run(() => ReceiveMail(smtp));

                app.Do(() => AppWindow.Field<TextBox>(s, "tbEBServer").Text = "http://127.0.0.1:1");
                app.Post(() => AppWindow.Field<Button>(s, "btnEBTestConnection").PerformClick());
                HelperLibrary.AdvMessageBox box = app.WaitForForm<HelperLibrary.AdvMessageBox>();
                app.Post(() => AppWindow.Field<Button>(box, "btnSendEmail").PerformClick());
                // Twenty seconds are allowed for the mail to arrive.
                Assert.True(mail.Wait(20000));
                Assert.Contains("Test connection failed.", mail.Result);
                // The report records that no user was logged in, the case in which it goes by
                // SMTP.
                Assert.Contains("UserLogedIn: False", mail.Result);
                smtp.Stop();
                Form sent = Poll.WaitFor(() => app.Get(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Information")), f => f != null);
                app.Do(() =>
                {
                    sent.Close();
                    box.Close();
                    s.Close();
                });
            }
        }

        /// <summary>
        /// Takes one message as an SMTP server does; its data.
        /// </summary>
        static string ReceiveMail(System.Net.Sockets.TcpListener listener)
        {
            // Answers one client with the replies SmtpClient waits for: 220 on connect, 354 after
            // DATA, 250 after every other command and after the message, 221 after QUIT. The
            // message lines up to the lone "." are returned.
            using (System.Net.Sockets.TcpClient client = listener.AcceptTcpClient())
            using (System.IO.StreamReader reader = new System.IO.StreamReader(client.GetStream()))
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
            {
                // AutoFlush sends each reply at once, and "\r\n" is the line end SMTP uses.
                System.Text.StringBuilder data = new System.Text.StringBuilder();
                writer.WriteLine("220 localhost");
                for (string line = reader.ReadLine(); line != null && !line.StartsWith("QUIT"); line = reader.ReadLine())
                {
                    if (line.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 go on");
                        // Takes every line after DATA up to the lone "." that ends the message.
                        for (line = reader.ReadLine(); line != "."; line = reader.ReadLine())
                            data.AppendLine(line);
                    }
                    // Acknowledges the command, or the whole message when the loop above has just
                    // read it.
                    writer.WriteLine("250 ok");
                }
                writer.WriteLine("221 bye");
                return data.ToString();
            }
        }
    }
}
