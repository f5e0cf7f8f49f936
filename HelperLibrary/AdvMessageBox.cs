using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace HelperLibrary
{
    public enum AdvMessageBoxIcon
    {
        Error,
        Information
    }

    /// <summary>
    /// A message dialog whose text can be copied or sent by e-mail: the Copy and Send e-mail
    /// buttons show only when the caller hands in what they call.
    /// </summary>
    public class AdvMessageBox : Form
    {
        private PictureBox pbIcon;
        private TextBox tbMessage;
        private Button btnOk;
        private Button btnCopy;
        private Button btnSendEmail;

        public AdvMessageBox()
        {
            InitializeComponent();
        }

        public MethodInvoker SendEmailInvoker { get; set; }

        public MethodInvoker CopyToClipboardInvoker { get; set; }

        public void Init(Exception ex, string title, AdvMessageBoxIcon icon)
        {
            Init(PrintExceptionRec(ex), title, icon);
        }

        public void Init(string message, string title, AdvMessageBoxIcon icon)
        {
            Text = title;
            tbMessage.Text = (message ?? "").Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            pbIcon.Image = (icon == AdvMessageBoxIcon.Error ? SystemIcons.Error : SystemIcons.Information).ToBitmap();
        }

        /// <summary>
        /// The message, type and stack of the exception and of each inner one.
        /// </summary>
        public static string PrintExceptionRec(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                if (e != ex)
                    sb.AppendLine("---> Inner Exception");
                sb.AppendLine(String.Format("[{0}]: {1}", e.GetType().FullName, e.Message));
                if (e.StackTrace != null)
                    sb.AppendLine(e.StackTrace);
            }
            return sb.ToString().Trim();
        }

        public static DialogResult Show(Exception ex)
        {
            using (AdvMessageBox frm = new AdvMessageBox())
            {
                frm.Init(ex, "Error", AdvMessageBoxIcon.Error);
                return frm.ShowDialog();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            btnCopy.Visible = CopyToClipboardInvoker != null;
            btnSendEmail.Visible = SendEmailInvoker != null;
            base.OnLoad(e);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                CopyToClipboardInvoker();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        private void btnSendEmail_Click(object sender, EventArgs e)
        {
            try
            {
                SendEmailInvoker();
                MessageBox.Show("The report has been sent.", "Information");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        private void InitializeComponent()
        {
            pbIcon = new PictureBox();
            tbMessage = new TextBox();
            btnOk = new Button();
            btnCopy = new Button();
            btnSendEmail = new Button();
            SuspendLayout();
            pbIcon.Location = new Point(12, 12);
            pbIcon.Size = new Size(32, 32);
            tbMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tbMessage.Location = new Point(56, 12);
            tbMessage.Multiline = true;
            tbMessage.Name = "tbMessage";
            tbMessage.ReadOnly = true;
            tbMessage.ScrollBars = ScrollBars.Vertical;
            tbMessage.Size = new Size(416, 150);
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(397, 172);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 25);
            btnOk.Text = "&OK";
            btnCopy.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCopy.Location = new Point(56, 172);
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(75, 25);
            btnCopy.Text = "&Copy";
            btnCopy.Click += new EventHandler(btnCopy_Click);
            btnSendEmail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSendEmail.Location = new Point(137, 172);
            btnSendEmail.Name = "btnSendEmail";
            btnSendEmail.Size = new Size(90, 25);
            btnSendEmail.Text = "Send &e-mail";
            btnSendEmail.Click += new EventHandler(btnSendEmail_Click);
            AcceptButton = btnOk;
            CancelButton = btnOk;
            ClientSize = new Size(484, 209);
            Controls.Add(pbIcon);
            Controls.Add(tbMessage);
            Controls.Add(btnOk);
            Controls.Add(btnCopy);
            Controls.Add(btnSendEmail);
            FormBorderStyle = FormBorderStyle.Sizable;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
