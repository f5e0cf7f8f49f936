using System;
using System.Linq;
using System.Windows.Forms;
using EIOBoard_Punch;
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
    }
}
