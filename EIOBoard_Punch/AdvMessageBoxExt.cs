/*
 * Sends exception and text reports through two core Show methods. Each one writes to the trace log
 * and to the main form's status line. Unless messages are suppressed, it then opens a modal
 * AdvMessageBox. Before the dialog opens, the shared ReportError is loaded with the error text and
 * main-form info, which the dialog's copy and email callbacks use. The shorter overloads only fill
 * in a default title and icon.
 */
using HelperLibrary;
using System;
using System.Windows.Forms;

namespace EIOBoard_Punch {
    class AdvMessageBoxExt {
        public delegate void ShowExInvoker1(Exception Ex);
        public delegate void ShowExInvoker2(Exception Ex, string Title);
        public delegate void ShowExInvoker3(Exception Ex, string Title, AdvMessageBoxIcon Icon);
        public delegate void ShowMsgInvoker1(string Message);
        public delegate void ShowMsgInvoker2(string Message, string Title);
        public delegate void ShowMsgInvoker3(string Message, string Title, AdvMessageBoxIcon Icon);
        public static void Show(Exception Ex, string Title, AdvMessageBoxIcon Icon) {
            try {
                System.Diagnostics.Trace.WriteLine(PrintExceptionRec(Ex));
                Globals.MainF.StatusMessage = Ex;
                if (Globals.Settings.SuppressMessages == false) {
                    AdvMessageBox frm = new AdvMessageBox();
                    frm.Init(Ex, Title, Icon);
                    frm.SendEmailInvoker = SendEmail;
                    frm.CopyToClipboardInvoker = Globals.ReportError.CopyToClipboard;
                    // These fields must be set before ShowDialog, because the clipboard and email
                    // callbacks read them when the user clicks, not when the callbacks are
                    // assigned.
                    Globals.ReportError.Error = AdvMessageBox.PrintExceptionRec(Ex);
                    Globals.ReportError.MainInfo = Globals.MainF.GetMainInfo();
                    frm.ShowDialog();
                    // ShowDialog does not dispose a modal form when it closes, so the form is
                    // disposed here.
                    frm.Dispose();
                }
            } catch {
                // If logging, the status update or the custom dialog throws, a plain MessageBox
                // still shows the error, even when SuppressMessages is set.
                MessageBox.Show(AdvMessageBox.PrintExceptionRec(Ex), Title);
            }
        }

        /// <summary>
        /// Exception overloads default to the Error icon.
        /// </summary>
        public static void Show(Exception Ex) {
            Show(Ex, "Error", AdvMessageBoxIcon.Error);
        }

        public static void Show(Exception Ex, string Title) {
            Show(Ex, Title, AdvMessageBoxIcon.Error);
        }

        public static void Show(string Message, string Title, AdvMessageBoxIcon Icon) {
            try {
                System.Diagnostics.Trace.WriteLine(Message);
                Globals.MainF.StatusMessage = Message;
                if (Globals.Settings.SuppressMessages == false) {
                    AdvMessageBox frm = new AdvMessageBox();
                    frm.Init(Message, Title, Icon);
                    // Only non-Information messages offer the email callback.
                    if (Icon != AdvMessageBoxIcon.Information) {
                        frm.SendEmailInvoker = SendEmail;
                    }
                    frm.CopyToClipboardInvoker = Globals.ReportError.CopyToClipboard;
                    Globals.ReportError.Error = Message;
                    Globals.ReportError.MainInfo = Globals.MainF.GetMainInfo();
                    frm.ShowDialog();
                    frm.Dispose();
                }
            } catch {
                MessageBox.Show(Message, Title);
            }
        }

        /// <summary>
        /// The defaults here are the "Info" title and the Information icon, so no email option
        /// appears.
        /// </summary>
        public static void Show(string Message) {
            Show(Message, "Info", AdvMessageBoxIcon.Information);
        }

        public static void Show(string Message, string Title) {
            Show(Message, Title, AdvMessageBoxIcon.Information);
        }

        static void SendEmail() {
            bool SendError = false;
            try {
                // Board email is used only when a board exists and CachedLoginCheck is set.
                // Otherwise, or if that send throws, ReportError's own email is used instead.
                if ((Globals.Board != null) && (Globals.Board.CachedLoginCheck != null)) {
                    Globals.Board.SendEmail("Error: ", Globals.ReportError.Error, Globals.ReportError.Info);
                } else {
                    SendError = true;
                }
            } catch {
                SendError = true;
            }
            if (SendError) {
                Globals.ReportError.SendEmail();
            }
        }

        public static string PrintExceptionRec(Exception ex) {
            return AdvMessageBox.PrintExceptionRec(ex);
        }
    }
}
