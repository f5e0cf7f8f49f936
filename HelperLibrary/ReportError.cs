/*
 * Builds an error report's text from the error, the caller's main information and a block of
 * machine details, and hands that text either to the clipboard or to SmtpClient as a mail from
 * From to To. The text is rebuilt on every use, so its Date line is the time of copying or
 * sending.
 */
using System;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

namespace HelperLibrary
{
    /// <summary>
    /// An error report: the error, the program's main information and the system it runs on. It
    /// goes to the clipboard or out by e-mail through SmtpClient.
    /// </summary>
    public class ReportError
    {
        public ReportError()
        {
            SmtpClient = new SmtpClient();
        }

        public string From { get; set; }

        public string To { get; set; }

        public string Subject { get; set; }

        public SmtpClient SmtpClient { get; private set; }

        public string Error { get; set; }

        public string MainInfo { get; set; }

        /// <summary>
        /// Everything in the report but the error.
        /// </summary>
        public string Info
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (!String.IsNullOrEmpty(MainInfo))
                {
                    sb.AppendLine(MainInfo);
                    sb.AppendLine();
                }
                sb.AppendLine("System Information");
                sb.AppendLine("__________________");
                sb.AppendLine(String.Format(" MachineName: {0}", Environment.MachineName));
                sb.AppendLine(String.Format(" OSVersion: {0}", Environment.OSVersion));
                sb.AppendLine(String.Format(" CLRVersion: {0}", Environment.Version));
                sb.AppendLine(String.Format(" UserName: {0}", Environment.UserName));
                sb.AppendLine(String.Format(" Date: {0}", DateTime.Now));
                // Trim drops the newline the last AppendLine leaves, so the report does not end in
                // an empty line.
                return sb.ToString().Trim();
            }
        }

        private string Text
        {
            get
            {
                // With no error the report is only Info; otherwise an underlined Error heading,
                // the error and a blank line come first.
                if (String.IsNullOrEmpty(Error))
                    return Info;
                return "Error" + Environment.NewLine + "_____" + Environment.NewLine + Environment.NewLine +
                    Error + Environment.NewLine + Environment.NewLine + Info;
            }
        }

        public void CopyToClipboard()
        {
            Clipboard.SetText(Text);
        }

        public void SendEmail()
        {
            // The message is disposed after sending; the client is made once in the constructor,
            // and its host and port can be set through the property first, as the SMTP test below
            // does.
            using (MailMessage mail = new MailMessage(From, To, Subject, Text))
                SmtpClient.Send(mail);
        }
    }
}
