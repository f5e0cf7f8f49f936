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
                    status.SelectedIndex = status.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Out");
                    AppWindow.Field<Button>(f, "btnSendData").PerformClick();
                });
                TreeListView current = AppWindow.Field<TreeListView>(f, "tvCurrentLog");
                var line = Poll.WaitFor(() => app.Get(() => current.Items[0].Items.Cast<TreeListViewItem>().FirstOrDefault(l => l.SubItems[2].Text == "12345")), l => l != null);
                Assert.True(line != null, app.Get(() => AppWindow.Field<ToolStripStatusLabel>(f, "tsslMessage").Text + "|" + string.Join(";", current.Items[0].Items.Cast<TreeListViewItem>().Select(l => string.Join(",", l.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text)))) + "|" + current.Items[0].SubItems[2].Text));
                app.Do(() =>
                {
                    Assert.Equal("Succeeded", line.SubItems[3].Text);
                    Assert.Equal("Out", line.SubItems[5].Text);
                    Assert.Equal(System.Drawing.Color.FromArgb(255, 0, 0), line.SubItems[5].BackColor);
                    Assert.Equal("2 inputs, 0 error, 2 successful", current.Items[0].SubItems[2].Text);
                });
                Assert.Equal("2", app.Context.Server.Query("SELECT StatusSys FROM Contacts WHERE ContactSys = 11").Rows[0][0].ToString());

                app.Do(() =>
                {
                    AppWindow.Field<TextBox>(f, "tbUserID").Text = "";
                    AppWindow.Raise(f, "tbUserID_KeyPress", new KeyPressEventArgs('\r'));
                    Assert.Equal("Send Data is canceled", AppWindow.Field<ToolStripStatusLabel>(f, "tsslMessage").Text);
                });
            }
        }

        [Fact]
        public void FirstRunOpensSettingsWhereTestConnectionAndApplyLogIn()
        {
            using (AppWindow app = new AppWindow(suppressMessages: false, firstRun: true))
            {
                SettingsForm s = app.WaitForForm<SettingsForm>();
                app.Do(() =>
                {
                    AppWindow.Field<TextBox>(s, "tbEBServer").Text = app.Context.Server.Url.Substring("http://".Length) + "/WebService/Service.asmx";
                    AppWindow.Field<TextBox>(s, "tbEBUsername").Text = "admin";
                    AppWindow.Field<TextBox>(s, "tbEBPassword").Text = "wrong";
                });
                Button test = AppWindow.Field<Button>(s, "btnEBTestConnection");
                Assert.Equal("Test connection failed.", app.Message(() => test.PerformClick()));
                Assert.Equal(app.Context.Server.Url, app.Get(() => AppWindow.Field<TextBox>(s, "tbEBServer").Text));
                app.Do(() => AppWindow.Field<TextBox>(s, "tbEBPassword").Text = "admin123");
                Assert.Equal("Test connection succeeded.", app.Message(() => test.PerformClick()));

                app.Do(() =>
                {
                    AppWindow.Field<TextBox>(s, "tbComment").Text = "At the front desk";
                    AppWindow.Field<Button>(s, "btnApply").PerformClick();
                    Assert.NotNull(Globals.Board.CachedLoginCheck);
                    Assert.Equal(new[] { "In", "Out", "Lunch" }, AppWindow.Field<ComboBox>(s, "cbStatus1").Items.Cast<object>().Select(i => i.ToString()));
                    Assert.Equal("In", AppWindow.Field<ComboBox>(s, "cbStatus1").Text);
                    Assert.Equal("Out", AppWindow.Field<ComboBox>(s, "cbStatus2").Text);
                    Assert.Equal("[DO NOT LIMIT]", AppWindow.Field<ComboBox>(s, "cbOnlyIfStatus1").Text);
                    Assert.Equal(new[] { "[DO NOT LIMIT]", "Staff", "Visitors" }, AppWindow.Field<ComboBox>(s, "cmbGroups").Items.Cast<object>().Select(i => i.ToString()));
                    AppWindow.Field<CheckBox>(s, "chkIotRelay").Checked = true;
                    Assert.Equal(new[] { "Select a Relay", "Front Door" }, AppWindow.Field<ComboBox>(s, "cbIotDevices").Items.Cast<IOTDevice>().Select(r => r.IOTDeviceName));
                    AppWindow.Field<Button>(s, "btnSave").PerformClick();
                });
                Assert.True(app.Get(() => app.Form.Visible && !s.Visible));
                DAEBPunch.DASetting saved = new DAEBPunch.DASetting();
                Assert.Equal(app.Context.Server.Url, saved.EBServer);
                Assert.Equal("At the front desk", saved.DefaultComment);
                Assert.Equal(1, saved.StatusSys1);
                Assert.False(saved.FirstRun);
            }
        }
    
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
                    string[] ports = System.IO.Ports.SerialPort.GetPortNames().OrderBy(p => p).ToArray();
                    Assert.Equal(ports, AppWindow.Field<ComboBox>(s, "cbPort1").Items.Cast<object>().Select(i => i.ToString()));
                    AppWindow.Field<RadioButton>(s, "rbMagneticStrip1").Checked = true;
                    AppWindow.Field<ComboBox>(s, "cbBaud1").SelectedItem = "19200";
                    AppWindow.Field<ComboBox>(s, "cbStatus1").SelectedIndex = 2;
                    AppWindow.Field<CheckBox>(s, "chkShowSerialPortDebugInfo").Checked = true;

                    tabs.SelectedTab = AppWindow.Field<TabPage>(s, "tabDoorControl");
                    AppWindow.Field<CheckBox>(s, "chkDoorControl").Checked = true;
                    AppWindow.Field<ComboBox>(s, "cmbGroups").SelectedIndex = 1;
                    tabs.SelectedTab = AppWindow.Field<TabPage>(s, "tabAdvanced");
                    AppWindow.Field<NumericUpDown>(s, "numPurgeHistory").Value = 30;
                    AppWindow.Field<CheckBox>(s, "chkUpdateKiosk").Checked = true;
                    AppWindow.Field<TextBox>(s, "tbOpenTime").Text = "7";
                    AppWindow.Field<Button>(s, "btnApply").PerformClick();
                    Assert.Equal(120, AppWindow.Field<TreeListView>(app.Form, "tvCurrentLog").Columns[10].Width);
                });
                DAEBPunch.DASetting saved = new DAEBPunch.DASetting();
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
                    AppWindow.Field<Button>(s, "btnCancel").PerformClick();
                    Assert.False(s.Visible);
                });
                Assert.Equal("At the door", new DAEBPunch.DASetting().DefaultComment);
            }
        }
    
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
                Poll.WaitFor(() => app.Get(() => relays.Visible), open => !open);
                Assert.Equal(new[] { "Select a Relay", "Main Door", "Back Door" }, app.Get(() => AppWindow.Field<ComboBox>(s, "cbIotDevices").Items.Cast<IOTDevice>().Select(r => r.IOTDeviceName).ToArray()));
                Assert.Equal("Main Door|Back Door:2001", string.Join("|", app.Context.Server.Query("SELECT IOTDeviceName || CASE WHEN Port = '2000' THEN '' ELSE ':' || Port END FROM IOTDevices WHERE CurrentValue = 1 ORDER BY IOTDeviceSys").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));

                app.Post(() => AppWindow.Field<Button>(s, "btnRelayMgr").PerformClick());
                relays = app.WaitForForm<frmRelay>();
                app.Do(() =>
                {
                    AppWindow.Field<ListBox>(relays, "lbRelays").SelectedIndex = 1;
                    AppWindow.Field<Button>(relays, "btnRemove").PerformClick();
                    AppWindow.Field<Button>(relays, "btnOK").PerformClick();
                });
                Poll.WaitFor(() => app.Get(() => relays.Visible), open => !open);
                Assert.Equal("Main Door", string.Join("|", app.Context.Server.Query("SELECT IOTDeviceName FROM IOTDevices WHERE CurrentValue = 1").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
                app.Do(() => s.Close());
            }
        }
    }
}
