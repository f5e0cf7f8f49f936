using System;
using System.Drawing;
using System.Windows.Forms;
using HelperLibrary;

namespace EIOBoard_Punch
{
    /// <summary>
    /// The Service Control Panel: the EIOBoard Punch service's status and startup type, read
    /// again every second, with Start and Stop.
    /// </summary>
    public class ServiceForm : Form
    {
        private readonly AdvServiceController sc = new AdvServiceController("EBPunchService");
        private Label lblStatus;
        private Label lblStartupType;
        private Button btnStart;
        private Button btnStop;
        private Timer timerRefresh;

        public ServiceForm()
        {
            InitializeComponent();
            ShowService();
        }

        private void ShowService()
        {
            lblStatus.Text = "Status: " + sc.Status;
            lblStartupType.Text = "Startup type: " + sc.ServiceStartupType;
            bool controllable = sc.ServiceStartupType != ServiceStartupType.Disabled;
            btnStart.Enabled = controllable && sc.Status == System.ServiceProcess.ServiceControllerStatus.Stopped;
            btnStop.Enabled = controllable && sc.Status == System.ServiceProcess.ServiceControllerStatus.Running;
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                sc.Refresh();
                ShowService();
            }
            catch (Exception ex)
            {
                timerRefresh.Enabled = false;
                AdvMessageBoxExt.Show(ex);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                sc.Start();
                ShowService();
            }
            catch (Exception ex)
            {
                AdvMessageBoxExt.Show(ex, "Error");
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                sc.Stop();
                ShowService();
            }
            catch (Exception ex)
            {
                AdvMessageBoxExt.Show(ex, "Error");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timerRefresh.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblStatus = new Label { Name = "lblStatus", Location = new Point(12, 15), Size = new Size(260, 20) };
            lblStartupType = new Label { Name = "lblStartupType", Location = new Point(12, 40), Size = new Size(260, 20) };
            btnStart = new Button { Name = "btnStart", Text = "&Start", Location = new Point(116, 70), Size = new Size(75, 25) };
            btnStart.Click += new EventHandler(btnStart_Click);
            btnStop = new Button { Name = "btnStop", Text = "S&top", Location = new Point(197, 70), Size = new Size(75, 25) };
            btnStop.Click += new EventHandler(btnStop_Click);
            timerRefresh = new Timer { Interval = 1000, Enabled = true };
            timerRefresh.Tick += new EventHandler(timerRefresh_Tick);
            ClientSize = new Size(284, 107);
            Controls.AddRange(new Control[] { lblStatus, lblStartupType, btnStart, btnStop });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "EIOBoard Punch Service Control Panel";
        }
    }
}
