/*
 * Main window of a tray-capable app that records punches through an EBPunchListener, shows the log
 * lines of both the app and a Windows service in two tree views, and starts, stops and restarts
 * that service. On Load, InitOneTime builds the shared Globals objects, the service controller and
 * the listener, and wires their events. After the registration check, Load either opens the
 * settings dialog on first run or logs in on a worker thread through FirstInit and Relogin. Three
 * timers then drive the window: one polls the service state to enable the matching controls, one
 * polls the database for service log lines, and one clears stale status text. Listener events may
 * arrive off the UI thread and are re-posted with BeginInvoke. The All Log tab is filled only on
 * its first selection; from then on isAllLogLoaded makes every fill path update both trees.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using System.IO.Ports;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using System.ServiceProcess;
using System.IO;
using System.Data.SqlClient;
using System.Data;

using DAEBPunch;
using DAType;

using global::HelperLibrary;
using GlobalLibrary;

using EBInstaller;

namespace EIOBoard_Punch
{
   public partial class MainForm : Form
   {
      /// <summary>
      /// Only builds the controls; settings, database access, the listener and the log trees are
      /// created later by MainForm_Load through InitOneTime.
      /// </summary>
      public MainForm()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Raised by the StatusMessage setter with the previous and the new value; InitOneTime
      /// subscribes MainForm_StatusMessageChanged, which writes the value to the status bar.
      /// </summary>
      public event ValueChangedHandler StatusMessageChanged;
      /// <summary>
      /// Raised by LoginCheck through Invoke after every login attempt; InitOneTime subscribes
      /// MainForm_EBUserLogedIn, which reloads the status combo box.
      /// </summary>
      public event EventHandler EBUserLoginChanged;

      #region Fields

      /// <summary>
      /// Created in InitOneTime. MainForm_Load also treats a non-null value as proof that it has
      /// already run, and FormClosing logs the close only when it is set.
      /// </summary>
      EBPunchListener PunchListener;
      /// <summary>
      /// Controller for the service named in InitOneTime. It is null before Load, so every service
      /// handler checks for null first.
      /// </summary>
      AdvServiceController sc;
      /// <summary>
      /// At most one service panel at a time: it is recreated only after it has been disposed,
      /// otherwise it is activated.
      /// </summary>
      ServiceForm serviceForm;
      /// <summary>
      /// Kept between uses so a visible settings dialog is activated instead of being shown twice.
      /// </summary>
      SettingsForm settingForm;
      AboutForm aboutForm;
      /// <summary>
      /// Highest device-source log line ID already shown. InitOneTime seeds it with the table's
      /// current maximum, so the Current Log shows only lines written after startup.
      /// timerWSLog_Tick moves it forward after each batch.
      /// </summary>
      int lastRetrievedLineID;
      /// <summary>
      /// Set once tcLog_SelectedIndexChanged has filled tvAllLog. Until then, new lines and headers
      /// go only to tvCurrentLog, because the All Log load reads everything from the database
      /// anyway.
      /// </summary>
      bool isAllLogLoaded;

      #endregion

      #region Public Properties

      /// <summary>
      /// Index into ilDomain for log line rows (key Person.png in the designer's list).
      /// </summary>
      const int ImgIUser = 2;
      /// <summary>
      /// Index into ilDomain for key Person2.png.
      /// </summary>
      const int ImgIDisabledUser = 3;
      /// <summary>
      /// Index into ilDomain for the two root header rows (key user_edit.ico).
      /// </summary>
      const int ImgILogHeader = 7;

      object statusMessage;
      public object StatusMessage
      {
         get { return statusMessage; }
         // The event fires on every assignment, even when the value is unchanged, so assigning the
         // same text again re-displays it.
         set
         {
            object old = statusMessage;
            statusMessage = value;

            if (StatusMessageChanged != null)
               StatusMessageChanged(old, value);
         }
      }

      /// <summary>
      /// Hides the base property so that setting it also switches the form's own Cursor; false
      /// restores the default pointer.
      /// </summary>
      public new bool UseWaitCursor
      {
         get { return base.UseWaitCursor; }
         set
         {
            base.UseWaitCursor = value;

            if (value)
               Cursor = Cursors.WaitCursor;
            else
               Cursor = Cursors.Default;
         }
      }

      /// <summary>
      /// Tag value of the Application Log root row. GetRowHeader finds the row by this tag in
      /// either tree.
      /// </summary>
      readonly int lastAppHeaderID = 1; // expand/collapse of the first tree must below to the application
      /// <summary>
      /// Tag value of the Windows Service Log root row; timerWSLog_Tick appends the service's lines
      /// under it.
      /// </summary>
      readonly int lastWSHeaderID = 2; // expand/collapse of the first tree must below to windows service
      readonly DateTime startDate = DateTime.Now;
      /// <summary>
      /// Installation session for this interface. MainForm_Load validates it against currVer, and
      /// the Register menu item compares its DeviceID with the registry.
      /// </summary>
      InstallationSession iSess = new InstallationSession(EBInterfaces.EBPunch);
      Version currVer = typeof(MainForm).Assembly.GetName().Version;

      #endregion

      #region control events

      /// <summary>
      /// Refreshes the service state before the Data menu drops down, so its Start, Stop and
      /// Restart items match the service's status at that moment.
      /// </summary>
      private void dataToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
      {
         timerService_Tick(sender, e);
      }

      private void tbUserID_KeyPress(object sender, KeyPressEventArgs e)
      {
         try
         {
            // Enter in the user ID box acts like the Manual Update button.
            if (e.KeyChar == '\r')
               btnSendData_Click(sender, e);
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex, "Error");
         }
      }

      private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
      {
         try
         {
            // A user close while StartInTray is on only hides the window to the tray and cancels
            // the close. Other reasons, such as Application.Exit from the Exit item, fall through
            // and really close the form.
            if (e.CloseReason == CloseReason.UserClosing && Globals.Settings != null && Globals.Settings.StartInTray)
            {
               ShowFromTray(false);
               e.Cancel = true;
               return;
            }

            // The closing line is recorded only once Load has created the listener.
            if (PunchListener != null)
               PunchListener.InsertLogLineMessage(null, ActionInfo.ApplicationClosed, ActionStatus.Succeeded);
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      #endregion

      #region File
      private void exitToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            // Mono's NotifyIcon is not disposed with the form; an icon left shown is removed by its
            // finalizer at exit, which never returns.
            niTray.Visible = false;
            Application.Exit();
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      /// <summary>
      /// Opens the directory that holds the running assembly.
      /// </summary>
      private void openAppFolderToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            OpenWithShell(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      #endregion

      #region Data

      public void settingsToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            // A dialog already on screen is brought to the front, because calling ShowDialog again
            // on a visible form is not allowed.
            if (settingForm != null && !settingForm.IsDisposed && settingForm.Visible)
            {
               settingForm.Activate();
            }
            else
            {
               if (settingForm == null || settingForm.IsDisposed)
                  settingForm = new SettingsForm();
               // Modal; the lines below run only after the dialog closes, so they see any change
               // to StartInTray.
               settingForm.ShowDialog();

               // Tray icon visibility follows the setting. If the tray was just turned off while
               // the window is hidden (not in the taskbar), the window is brought back so the app
               // does not become unreachable.
               niTray.Visible = Globals.Settings.StartInTray;
               if (!Globals.Settings.StartInTray && !ShowInTaskbar)
                  ShowFromTray(true);
            }
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      private void btnSendData_Click(object sender, EventArgs e)
      {
         try
         {
            // The send is refused, with only a status message, when the board is missing, no login
            // is cached, the user ID is empty, no status is chosen, or the button is disabled.
            if (Globals.Board == null || Globals.Board.CachedLoginCheck == null || String.IsNullOrEmpty(tbUserID.Text) ||
               cbStatus.SelectedItem == null || !btnSendData.Enabled)
            {
               StatusMessage = "Send Data is canceled";
            }
            else
            {
               // The selected item's Tag, loaded by MainForm_EBUserLogedIn, is converted to int
               // and sent with the typed user ID.
               PunchListener.SendData(Convert.ToInt32(((Item<object, object>)cbStatus.SelectedItem).Tag), tbUserID.Text);
            }

            // Focus returns to the ID box with its text selected, so the next ID typed replaces
            // it.
            tbUserID.Focus();
            tbUserID.SelectAll();
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex, "Error");
         }
      }

      private void registerToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            InstallationInfo installationInfo = null;

            // If the registry cannot be read, the error is only traced and installationInfo stays
            // null, which is handled as not registered.
            try
            {
               installationInfo = iSess.GetRegistryInstallationInfo();
            }
            catch (Exception ex)
            {
               Trace.WriteLine(AdvMessageBox.PrintExceptionRec(ex));
            }

            // Registered only when the registry entry's DeviceID equals this session's DeviceID;
            // otherwise the trial and registration form opens with the remaining trial days.
            if (installationInfo != null && installationInfo.DeviceID == iSess.DeviceID)
            {
               AdvMessageBoxExt.Show("You have already registered successfully");
               return;
            }

            int? iDaysToGo = iSess.GetTrialDaysLeft();
            FormTrial.ShowForm("EB Punch Registration", iSess, currVer, iDaysToGo);
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      #endregion

      #region Log

      public void clearLogToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            bool reconnect = false;
            bool wasRunning = false;
            if (Globals.Board != null)
            {
               // Resetting to 0 makes the next timerWSLog_Tick see a different header ID and
               // re-apply the service header's organization text.
               lastHeaderID = 0;

               // The restart item is enabled only while the service is Running under a startup
               // type other than Disabled or ManualProcessStartup (see timerService_Tick). Here it
               // serves as the "was running" flag.
               if (restartServiceToolStripMenuItem.Enabled)
               {
                  // A running service is stopped before its log tables are deleted and is started
                  // again afterwards.
                  wasRunning = true;
                  stopServiceToolStripMenuItem_Click(sender, e);
               }

               // SubItems[2] of a root row holds the input and error counts that FillLogLine
               // keeps.
               foreach (TreeListViewItem item in tvCurrentLog.Items)
               {
                  item.Items.Clear();
                  item.SubItems[2].Text = "0 input, 0 error, 0 successful";
               }

               foreach (TreeListViewItem item in tvAllLog.Items)
               {
                  item.Items.Clear();
                  item.SubItems[2].Text = "0 input, 0 error, 0 successful";
               }

               Globals.Board.LogHeaderTA.DeleteLogHeader(null, 1);
               Globals.Board.LogLineTA.DeleteLogLine(null, 1);
               // Login is redone only if one was cached before the clear.
               if (Globals.Board != null && Globals.Board.CachedLoginCheck != null)
               {
                  reconnect = true;
                  Relogin(true, true, true);
               }

               if(wasRunning)
                  startServiceToolStripMenuItem_Click(sender, e);

               // When the All Log tab is selected, this copies the header organization text into
               // tvAllLog. The tree is not reloaded, because isAllLogLoaded stays true.
               tcLog_SelectedIndexChanged(this, e);
            }

            // With both flags set the text reads "Log cleared. Relogin to the DB. Restart the
            // Service."; with neither it is just "Log cleared.".
            StatusMessage = String.Format("Log cleared.{0}{1}",
               reconnect ? " Relogin to the DB." : "",
               wasRunning ? " Restart the Service." : "");
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      #endregion

      #region Help

      /// <summary>
      /// Modeless and single-instance: a new form is created only when none exists or the old one
      /// was disposed; otherwise the existing one is activated.
      /// </summary>
      private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            if (aboutForm == null || aboutForm.IsDisposed)
            {
               aboutForm = new AboutForm();
               aboutForm.Show();
            }
            else
               if (!aboutForm.IsDisposed)
                  aboutForm.Activate();
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      #endregion

      #region NotifyIcon

      private void niTray_MouseDoubleClick(object sender, MouseEventArgs e)
      {
         try
         {
            ShowFromTray(true);
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      /// <summary>
      /// Refreshes the service state as the tray menu opens, so its service items are enabled
      /// correctly.
      /// </summary>
      private void cmsTray_Opening(object sender, CancelEventArgs e)
      {
         timerService_Tick(sender, EventArgs.Empty);
      }

      private void niTray_MouseMove(object sender, MouseEventArgs e)
      {
         try
         {
            // The tooltip is refreshed on each mouse move over the icon, so hovering shows the
            // service's current status.
            if (sc != null && sc.ServiceStartupType != ServiceStartupType.Disabled)
            {
               sc.Refresh();
               niTray.Text = "EIOBoard Punch Service " + sc.Status.ToString();
            }
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      private void EIOBoardPunchToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // Passes a synthetic left double click so the tray title item restores the window the
         // same way a real double click does.
         niTray_MouseDoubleClick(sender, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)); // double click show form event
      }

      #endregion

      #region Service control
      private void ServiceControlPanelToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            if (serviceForm == null || serviceForm.IsDisposed)
            {
               serviceForm = new ServiceForm();
               serviceForm.Show();
            }
            else
               if (!serviceForm.IsDisposed)
                  serviceForm.Activate();
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      private void startServiceToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            // Nothing happens for a Disabled service. After the call, timerService_Tick updates
            // every control at once, and DoEvents lets them repaint before the handler returns.
            if (sc != null && sc.ServiceStartupType != ServiceStartupType.Disabled)
            {
               sc.Start();

               timerService_Tick(sender, e);
               Application.DoEvents();
            }
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex, "Error");
         }
      }

      private void stopServiceToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            // Same guard and refresh as the start handler. clearLogToolStripMenuItem_Click also
            // calls this to stop a running service.
            if (sc != null && sc.ServiceStartupType != ServiceStartupType.Disabled)
            {
               sc.Stop();

               timerService_Tick(sender, e);
               Application.DoEvents();
            }
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex, "Error");
         }
      }

      private void restartServiceToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            // Relogin also calls this, but only while the restart item is enabled.
            if (sc != null && sc.ServiceStartupType != ServiceStartupType.Disabled)
            {
               sc.Restart();

               timerService_Tick(sender, e);
               Application.DoEvents();
            }
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      #endregion

      #region Load and fill log lines
      private void tcLog_SelectedIndexChanged(object sender, EventArgs e)
      {
         try
         {
            // Only a switch to All Log does any work. The first switch builds the tree; every
            // later switch just resyncs the header organization text.
            if (tcLog.SelectedTab == tpAllLog)
            {
               this.UseWaitCursor = true;
               if (!isAllLogLoaded)
               {
                  tvAllLog.SuspendLayout();

                  // Rebuilds the two root rows without expanding them before any lines are added.
                  InitLogView(tvAllLog, false);

                  // *** FILL ALL LOG LINES
                  // fill application log lines
                  EBPunchDataSet.LogLineDataTable logLineDT = Globals.Board.LogLineTA.GetLogLinesBySource(SourceType.User.ToString());
                  // User-source lines go under the Application header, and device-source lines
                  // under the Windows Service header.
                  FillLogLine(GetRowHeader(tvAllLog, lastAppHeaderID), logLineDT, true);

                  // fill windows service log lines
                  logLineDT = Globals.Board.LogLineTA.GetLogLinesBySource(SourceType.Device.ToString());
                  FillLogLine(GetRowHeader(tvAllLog, lastWSHeaderID), logLineDT, true);

                  isAllLogLoaded = true;

                  tvAllLog.ResumeLayout();
               }

               TreeListViewItem logAppRow = GetRowHeader(tvCurrentLog, lastAppHeaderID);
               TreeListViewItem logWSRow = GetRowHeader(tvCurrentLog, lastWSHeaderID);

               TreeListViewItem logAllAppRow = GetRowHeader(tvAllLog, lastAppHeaderID);
               // SubItems[1] holds "[organization]". tvCurrentLog is kept current by the header
               // events, so tvAllLog copies it from there.
               if (logAllAppRow.SubItems[1].Text != logAppRow.SubItems[1].Text) // update organization info
                  logAllAppRow.SubItems[1].Text = logAppRow.SubItems[1].Text;

               TreeListViewItem logAllWSRow = GetRowHeader(tvAllLog, lastWSHeaderID);
               if (logAllWSRow.SubItems[1].Text != logWSRow.SubItems[1].Text) // update organization info
                  logAllWSRow.SubItems[1].Text = logWSRow.SubItems[1].Text;
            }

         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex, "Error");
         }
         finally
         {
            // Runs even on failure, so the wait cursor set above is always cleared.
            this.UseWaitCursor = false;
         }
      }

      private void InitLogView(TreeListView trv, bool expand)
      {
         // Both root rows are rebuilt from scratch, so any child rows in this tree are dropped.
         trv.Items.Clear();

         // Each root row has 11 cells matching the 11 columns: label, "[organization]", counts,
         // action status, message, three blanks, "[source]", and two blanks for the raw data
         // columns.
         TreeListViewItem logAppRow = new TreeListViewItem("Application Log", ImgILogHeader); // Application Row
         logAppRow.Tag = lastAppHeaderID;

         // Shows "[]" until UpdateLogHeader writes the organization name.
         logAppRow.SubItems.Add(String.Format("[{0}]", ""));
         logAppRow.SubItems.Add("0 input, 0 error, 0 successful");
         logAppRow.SubItems.Add(ActionStatus.Succeeded.ToString());

         logAppRow.ToolTipText = "";
         logAppRow.SubItems.Add(logAppRow.ToolTipText);
         logAppRow.SubItems.Add("");
         logAppRow.SubItems.Add("");
         logAppRow.SubItems.Add("");
         logAppRow.SubItems.Add(String.Format("[{0}]", SourceUIType.Application));
         logAppRow.SubItems.Add("");
         logAppRow.SubItems.Add("");

         // Every cell gets the header color, so root rows stand out from log lines.
         foreach (ListViewItem.ListViewSubItem subItem in logAppRow.SubItems)
            subItem.BackColor = GlobalLibrary.Global.LogHeaderColor;

         if (expand)
            logAppRow.Expand();

         trv.Items.Add(logAppRow);

         TreeListViewItem logWSRow = new TreeListViewItem("Windows Service Log", ImgILogHeader); // Windows Service Row
         logWSRow.Tag = lastWSHeaderID;

         logWSRow.SubItems.Add(String.Format("[{0}]", ""));
         logWSRow.SubItems.Add("0 input, 0 error, 0 successful");
         logWSRow.SubItems.Add(ActionStatus.Succeeded.ToString());

         logWSRow.ToolTipText = "";
         logWSRow.SubItems.Add(logWSRow.ToolTipText);
         logWSRow.SubItems.Add("");
         logWSRow.SubItems.Add("");
         logWSRow.SubItems.Add("");
         logWSRow.SubItems.Add(String.Format("[{0}]", SourceUIType.Windows_Service));
         logWSRow.SubItems.Add("");
         logWSRow.SubItems.Add("");

         foreach (ListViewItem.ListViewSubItem subItem in logWSRow.SubItems)
            subItem.BackColor = GlobalLibrary.Global.LogHeaderColor;

         if (expand)
            logWSRow.Expand();

         trv.Items.Add(logWSRow);
         // Re-applies the raw data column widths after each rebuild.
         OnShowSerialPortDebugInfo();
      }

      // when application or windows service have new header, update it
      private void UpdateLogHeader(TreeListViewItem tviParent, EBPunchDataSet.LogHeaderRow hrow)
      {
         // For organization "Acme" the cell becomes "[Acme]". The cell is written only when the
         // text differs.
         string newSubItem = String.Format("[{0}]", hrow.OrganizationName);

         if (tviParent.SubItems[1].Text != newSubItem) // update organization info
            tviParent.SubItems[1].Text = newSubItem;
      }

      private void UpdateLogHeader(TreeListViewItem tviParent, EBPunchDataSet.LogHeaderDataTable logHeaderDT)
      {
         // Only the first row is used; an empty table leaves the header as it was.
         if (logHeaderDT.Rows.Count > 0)
            UpdateLogHeader(tviParent, logHeaderDT[0]);
      }

      // when application and windows service have new lines in log tables, show them on UI
      private void FillLogLine(TreeListViewItem tviParent, EBPunchDataSet.LogLineDataTable LogLineDT, bool updateParentInfo)
      {
         // Appends one child row per log line under tviParent, with cells in the same column order
         // as the root rows.
         int errorCnt = 0;
         int successCnt = 0;
         bool isError;
         string lineInfo;

         TreeListViewItem lineTVI;
         ListViewItem.ListViewSubItem subStatusName;

         foreach (EBPunchDataSet.LogLineRow lrow in LogLineDT.Rows)
         {
            // Only the exact text of ActionStatus.Failed marks a row as an error. Every other
            // status is colored and counted as successful.
            if (lrow.ActionStatus != ActionStatus.Failed.ToString())
               isError = false;
            else
               isError = true;

            // Column 0 shows the action date; the Tag keeps the LineID.
            lineTVI = new TreeListViewItem(lrow.ActionDate.ToString(), ImgIUser);
            lineTVI.Tag = lrow.LineID;
            lineTVI.SubItems.Add(lrow.UserName);
            lineTVI.SubItems.Add(lrow.UserID);
            lineTVI.SubItems.Add(lrow.ActionStatus);
            lineTVI.SubItems.Add(lrow.Message);
            // The tooltip shows the message without surrounding whitespace.
            lineTVI.ToolTipText = lrow.Message.Trim();
            // The Status cell is kept so its color can be overridden below.
            subStatusName = lineTVI.SubItems.Add(lrow.StatusName);

            if (lrow["Returning"]== DBNull.Value)
            {
               // With no Returning time, "Unspecified" is shown only for a real status name: not
               // empty, not starting with "[", and not "in" in any letter case. "Out" gives
               // "Unspecified", while "IN" or "[x]" give a blank cell.
               if ((!String.IsNullOrEmpty(lrow.StatusName) && !lrow.StatusName.StartsWith("[") && lrow.StatusName.ToLower() != "in"))
                  lineTVI.SubItems.Add("Unspecified");
               else
                  lineTVI.SubItems.Add("");
            }
            else
            {
               // A stored Returning value is shown in local time.
               lineTVI.SubItems.Add(lrow.Returning.ToLocalTime().ToString());
            }

            // The Com cell joins port name and option with a space.
            lineTVI.SubItems.Add(String.Format("{0} {1}", lrow.ComPortName, lrow.ComOption));
            lineTVI.SubItems.Add(lrow.Source);
            // ComData holds hex text. The Raw Data cell shows its decoded bytes read as ASCII
            // characters; the Hex cell shows the same hex with spaces between bytes.
            lineTVI.SubItems.Add(new String(Encoding.ASCII.GetChars(Hex.DecodeHexString(lrow.ComData))));
            lineTVI.SubItems.Add(Hex.FormatHexString(lrow.ComData, " "));

            if (isError)
            {
               foreach (ListViewItem.ListViewSubItem subItem in lineTVI.SubItems)
                  subItem.BackColor = GlobalLibrary.Global.LogLineErrorColor;
            }
            else
            {
               foreach (ListViewItem.ListViewSubItem subItem in lineTVI.SubItems)
                  subItem.BackColor = GlobalLibrary.Global.LogLineColor;
            }

            // Applied after the row color, so the Status cell keeps the status's own color from
            // its hex code.
            if (!String.IsNullOrEmpty(lrow.StatusName))
               subStatusName.BackColor = ExtendedGraphics.GetColorFromHex(lrow.StatusColor);

            tviParent.Items.Add(lineTVI);
         }

         if (updateParentInfo)
         {
            // The counts cover every child now under the parent, not just the rows added in this
            // call, so repeated calls stay correct.
            foreach (TreeListViewItem item in tviParent.Items)
            {
               if (item.SubItems[3].Text == ActionStatus.Failed.ToString()) // action status
                  errorCnt++;
               else
                  successCnt++;
            }
            string errorInput;
            // 0 or 1 rows give the singular: with 3 rows, one Failed, the text is "3 inputs, 1
            // error, 2 successful", and with none it is "0 input, 0 error, 0 successful".
            if (errorCnt + successCnt <= 1)
               errorInput = (errorCnt + successCnt).ToString() + " input";
            else
               errorInput = (errorCnt + successCnt).ToString() + " inputs";

            string str = String.Format("{0}, {1} error, {2} successful", errorInput, errorCnt, successCnt);
            if (tviParent.SubItems[2].Text != str)
               tviParent.SubItems[2].Text = str;
         }
      }

      #endregion

      #region Private Methods

      private void InitOneTime()
      {
         // Configures the error reporter's sender, recipient, mail host and subject before
         // anything else can fail.
         Globals.ReportError = new ReportError();
         Globals.ReportError.From = "helpdesk@vendor.example";
         Globals.ReportError.To = "helpdesk@vendor.example";
         Globals.ReportError.SmtpClient.Host = "mail.vendor.example";
         Globals.ReportError.Subject = "EIOBoard Punch Help Desk Notification";

         // Controller for the service installed as "EBPunchService".
         sc = new AdvServiceController("EBPunchService");

         // Settings come before the board, because DABoard is built from them, and the board is
         // initialized before the listener uses it.
         Globals.Settings = new DASetting();
         Globals.Board = new DABoard(Globals.Settings);
         Globals.Board.Init();

         PunchListener = new EBPunchListener(Globals.Board, Globals.Settings);
         // Handlers are attached before anything can make the listener raise these events.
         PunchListener.HeaderInserted += new EventHandler<EBPunchListenerEventArgs>(PunchListener_HeaderInserted);
         PunchListener.LineInserted += new EventHandler<EBPunchListenerEventArgs>(PunchListener_LineInserted);
         PunchListener.UnhandledError += new EventHandler<EBPunchListenerEventArgs>(PunchListener_UnhandledError);

         StatusMessageChanged += new ValueChangedHandler(MainForm_StatusMessageChanged);
         EBUserLoginChanged += new EventHandler(MainForm_EBUserLogedIn);

         // A null maximum (empty table) becomes 0, so every device line is treated as new.
         int? maxLineID = Globals.Board.LogLineTA.GetMaxID();
         lastRetrievedLineID = maxLineID.HasValue ? maxLineID.Value : 0;

         // The Current Log root rows are created expanded, so new lines show as soon as they are
         // added.
         InitLogView(tvCurrentLog, true);
      }

      /// <summary>
      /// Returns the "ValidationService" URL from a cache keyed by the UTC time it was loaded. Only
      /// the first cache entry is read. An empty string comes back when no URL setting is found.
      /// </summary>
      private string GetValidationServiceUrl()
      {
         bool reload = false;
         string url = String.Empty;

         if (Globals.Board.ServiceReferenceSettings != null && Globals.Board.ServiceReferenceSettings.Any())
         {
            var cached = Globals.Board.ServiceReferenceSettings.FirstOrDefault();

            if (cached.Value != null)
            {
               Setting urlSetting = cached.Value.FirstOrDefault(x => x.SettingName == "ValidationService");
               Setting refreshSetting = cached.Value.FirstOrDefault(x => x.SettingName == "ValidationServiceRefreshInSeconds");
               int refreshSeconds;

               // Loaded at time T with a refresh of 300, the cache is reloaded once the current
               // UTC time passes T plus 301 seconds. Without a parsable refresh value, the cached
               // URL is used indefinitely. Without a URL setting, the result is empty and no
               // reload happens.
               if (urlSetting != null && refreshSetting != null && int.TryParse(refreshSetting.DefaultValue, out refreshSeconds)
                  && cached.Key.AddSeconds(refreshSeconds + 1) < DateTime.UtcNow)
                  reload = true;
               else if (urlSetting != null)
                  url = urlSetting.DefaultValue;
            }
            else
               reload = true;
         }
         else
            reload = true;

         if (reload)
         {
            DataSet settingsDS = null;

            try
            {
               // A failed settings read is swallowed; the cache is still replaced below, stamped
               // with the current time.
               settingsDS = Globals.Board.GetSettingsByGroup("ServiceReference", false, false);
            }
            catch (Exception)
            {
            }

            Globals.Board.ServiceReferenceSettings.Clear();
            Globals.Board.ServiceReferenceSettings.Add(DateTime.UtcNow, DataSetEx.ToList<Setting>(settingsDS));

            var refreshed = Globals.Board.ServiceReferenceSettings.FirstOrDefault();
            if (refreshed.Value != null)
            {
               Setting urlSetting = refreshed.Value.FirstOrDefault(x => x.SettingName == "ValidationService");
               if (urlSetting != null)
                  url = urlSetting.DefaultValue;
            }
         }

         return url;
      }

      private void MainForm_StatusMessageChanged(object Old, object New)
      {
         try
         {
            // The form may already be gone when a late message arrives from another thread.
            if (IsDisposed)
               return;

            if (InvokeRequired)
            {
               // Re-posts the call to the UI thread without waiting; the posted call takes the
               // direct path below.
               BeginInvoke(new ValueChangedHandler(MainForm_StatusMessageChanged), Old, New);
               return;
            }

            if (New == null)
            {
               tsslMessage.Text = "";
               return;
            }

            // An exception shows only its Message; null clears the label, and anything else goes
            // through Convert.ToString.
            if (New is Exception)
               tsslMessage.Text = ((Exception)New).Message;
            else
               tsslMessage.Text = Convert.ToString(New);
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      private void MainForm_Load(object sender, EventArgs e)
      {
         try
         {
            // Mono raises Load again when the window is shown from within Load; it runs once.
            if (PunchListener != null)
               return;
            StatusMessage = "Loading ...";
            InitOneTime();

            try
            {
               // In the designer the rest of Load, including the tray and login, is skipped.
               if (DesignMode || iSess == null)
                  return;

               // A failed registration check is traced and ends the application.
               SoftwareActivation.ValidateRegistration(iSess, currVer, true);
            }
            catch (Exception ex)
            {
               Trace.WriteLine(String.Format("[Warning]: {0}", AdvMessageBoxExt.PrintExceptionRec(ex)));
               Application.Exit();
               return;
            }

            niTray.Visible = Globals.Settings.StartInTray;
            
            // The window is hidden once Load has returned: a window hidden within Load is shown
            // again by Application.Run.
            if (!Globals.Settings.StartInTray)
               ShowFromTray(true);
            else
               BeginInvoke(new Action<bool>(ShowFromTray), false);
            
            // The flag is cleared first, so the settings dialog is forced only once. The window is
            // then shown.
            if (Globals.Settings.FirstRun)
            {
               Globals.Settings.FirstRun = false;
               settingsToolStripMenuItem_Click(this, e);
               ShowFromTray(true);
            }
            else
            {
               // Login and listener setup run on a worker thread so the window stays responsive.
               // LoginCheck brings its event back to the UI thread.
               Thread connectThread = new Thread(FirstInit);
               connectThread.Start();
            }
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      /// <summary>
      /// Worker thread body: logs in and initializes the listener without restarting the service.
      /// </summary>
      private void FirstInit()
      {
         try
         {
            Relogin(true, true, false);
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      private void LoginCheck()
      {
         try
         {
            // A failed login is reported, but the event below is still raised, so the status list
            // is refreshed in either case.
            PunchListener.LoginCheck();
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }

         // The event is raised through Invoke so handlers touch controls on the UI thread even
         // when LoginCheck runs on the FirstInit worker, and read the statuses before the
         // listener's own login clears and reloads them.
         if (EBUserLoginChanged != null && !IsDisposed) //invoke it thru the control
            Invoke(new EventHandler(EBUserLoginChanged), this, EventArgs.Empty);
      }

      void MainForm_EBUserLogedIn(object sender, EventArgs e)
      {
         // Called with a non-Control sender, the handler re-posts itself with this form as sender,
         // which LoginCheck already passes.
         if(!(sender is Control)) //invoke it thru the control
         {
            BeginInvoke(new EventHandler(MainForm_EBUserLogedIn), this, e);
            return;
         }

         // The current selection is kept in Tag, so SelectItem can restore it after the refill,
         // falling back to Globals.Board.InStatusSys.
         cbStatus.Tag = cbStatus.SelectedItem;
         cbStatus.Items.Clear();

         if (Globals.Board.CachedAvailableStatuses != null)
         {
            cbStatus.Fill(Globals.Board.CachedAvailableStatuses.Tables[0], "Status", "StatusSys", "ColorCode", null);
            SettingsForm.SelectItem(cbStatus, cbStatus.Tag, -1, Globals.Board.InStatusSys);
         }

         // Sending needs a selected status, so the box is disabled when the refill leaves nothing
         // selected.
         cbStatus.Enabled = (cbStatus.SelectedItem != null);
      }

      /// <summary>
      /// Up to three steps run in order: re-login to the server (logging out a cached session first
      /// and raising EBUserLoginChanged through LoginCheck), re-initializing the listener, and
      /// restarting the service.
      /// </summary>
      public void Relogin(bool InitEBServer, bool InitComms, bool restartService)
      {
         if (InitEBServer)
         {
            if (Globals.Board.CachedLoginCheck != null)
               Globals.Board.Logout();

            Globals.Board.Init();
            LoginCheck();
         }

         if (InitComms)
            PunchListener.Init();

         // The restart happens only when the restart item is enabled, which timerService_Tick
         // allows only for a running, controllable service.
         if (restartService && restartServiceToolStripMenuItem.Enabled)
            restartServiceToolStripMenuItem_Click(this, EventArgs.Empty);
      }

      private void timerMessage_Tick(object sender, EventArgs e)
      {
         try
         {
            // Tag holds the text seen at the previous tick (every 4 s). Text that is still the
            // same one tick later is cleared. Text set 1 s after a tick is stored at the next tick
            // and cleared at the one after, so it stays about 7 s.
            if (tsslMessage.Text == (string)tsslMessage.Tag)
            {
               tsslMessage.Text = "";
               return;
            }

            tsslMessage.Tag = tsslMessage.Text;
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      /// <summary>
      /// true puts the window in the taskbar, shows it and maximizes it; false removes it from the
      /// taskbar, hides it and minimizes it.
      /// </summary>
      private void ShowFromTray(bool value)
      {
         if (value)
         {
            ShowInTaskbar = true;
            Visible = true;
            WindowState = FormWindowState.Maximized;
         }
         else
         {
            ShowInTaskbar = false;
            Visible = false;
            WindowState = FormWindowState.Minimized;
         }
      }

      /// <summary>
      /// Get detail about the program (Due to contact us)
      /// </summary>
      public string GetMainInfo()
      {
         // Builds a plain-text report of the version, target directory, all settings, login
         // details with a help desk body, and the listener's header ID. An exception is appended
         // to the text instead of being thrown, and the result is trimmed.
         StringBuilder strBuff = new StringBuilder();

         string check, Body, emailAddress, supportEmail;
         string Subj = "";

         try
         {
            strBuff.AppendLine("Main Information");
            strBuff.AppendLine("________________");
            strBuff.AppendLine();
            strBuff.AppendLine(String.Format("EIOBoardPunchVersion: {0}", Global.Version));
            strBuff.AppendLine(String.Format("EIOBoardPunchTargetDirectory: {0}", Global.ApplicationTargetDir));
            strBuff.AppendLine();

            strBuff.Append("Settings >>> ");
            if (Globals.Settings != null)
            {
               strBuff.AppendLine();
               PropertyInfo[] properties = Globals.Settings.GetType().GetProperties();
               // Properties are listed in name order, and any property whose name contains
               // "password" in any case is left out.
               Array.Sort(properties, new PropertyInfoComparer());
               foreach (PropertyInfo pInfo in properties)
               {
                  if (pInfo.Name.ToLower().Contains("password"))
                     continue;

                  strBuff.AppendLine(String.Format(" {0}: {1}", pInfo.Name, pInfo.GetValue(Globals.Settings, null)));
               }
            }
            else
               strBuff.AppendLine("Null");

            strBuff.AppendLine();

            strBuff.Append("LoginInfo >>> ");
            if (Globals.Board != null)
            {
               strBuff.AppendLine();
               strBuff.AppendLine(String.Format(" UserLogedIn: {0}", Globals.Board.CachedLoginCheck != null));
               if (Globals.Board.CachedLoginCheck != null)
               {
                  // An Intranet value of 1 gives "Intranet: ", anything else "Internet: ". The
                  // database version string is appended when that column exists.
                  if (Convert.ToInt32(Globals.Board.CachedLoginCheck.Tables[0].Rows[0]["Intranet"]) == 1)
                     check = "Intranet: ";
                  else
                     check = "Internet: ";

                  // Obtaining the version string from the DB.
                  DataSet dsVer = Globals.Board.GetVersionCheck();

                  if (dsVer != null && dsVer.Tables[0].Columns.Contains("VersionString"))
                     check += dsVer.Tables[0].Rows[0]["VersionString"].ToString();

                  string fName = Convert.ToString(Globals.Board.CachedLoginCheck.Tables[0].Rows[0]["FirstName"]) + " " +
                     Convert.ToString(Globals.Board.CachedLoginCheck.Tables[0].Rows[0]["LastName"]);

                  // Missing EmailAddress or Phone columns fall back to fixed values instead of
                  // failing.
                  emailAddress = (Globals.Board.CachedLoginCheck.Tables[0].Columns.IndexOf("EmailAddress") == -1) ? "helpdesk@vendor.example" :
                     Globals.Board.CachedLoginCheck.Tables[0].Rows[0]["EmailAddress"].ToString();

                  supportEmail = (Globals.Board.CachedLoginCheck.Tables[0].Columns.IndexOf("SupportToEmail") == -1) ? "" :
                     Globals.Board.CachedLoginCheck.Tables[0].Rows[0]["SupportToEmail"].ToString();

                  // The help desk subject.
                  Subj = "EIOBoardPunch Help Desk Notification";

                  //The body of the helpdesk email.
                  Body = "  Name - " + fName + Environment.NewLine +
                     "  Company - Sytaria" + Environment.NewLine +
                     "  Version - " + check + Environment.NewLine +
                     "  Interface - EB Punch " + Environment.NewLine +
                     "  E-Mail Address - " + emailAddress + Environment.NewLine +
                     "  Phone Number - " + ((Globals.Board.CachedLoginCheck.Tables[0].Columns.IndexOf("Phone") == -1) ? String.Empty :
                     Globals.Board.CachedLoginCheck.Tables[0].Rows[0]["Phone"].ToString()) +
                     Environment.NewLine + Environment.NewLine +
                     "  Has submitted a help desk request with the following information:" + Environment.NewLine;

                  strBuff.AppendLine(String.Format(" FromName: {0}", fName));
                  strBuff.AppendLine(String.Format(" UserSys: {0}", Globals.Board.CachedLoginCheck.Tables[0].Rows[0]["UserSys"]));
                  strBuff.AppendLine(String.Format(" Body: {0}", Environment.NewLine + Body));
               }
            }
            else
               strBuff.AppendLine("Null");

            strBuff.AppendLine();

            strBuff.Append("Punch >>> ");
            if (PunchListener != null)
            {
               strBuff.AppendLine();
               strBuff.AppendLine(String.Format(" LogHeaderID: {0}", PunchListener.LogHeaderID));
            }
            else
               strBuff.AppendLine("Null");
         }
         catch (Exception ex)
         {
            strBuff.AppendLine(String.Format("Exception: {0}", AdvMessageBox.PrintExceptionRec(ex)));
         }

         return strBuff.ToString().Trim();
      }

      /// <summary>
      /// Sorts PropertyInfo objects by name: two nulls are equal, a null sorts first, and names are
      /// compared with String.CompareTo.
      /// </summary>
      public class PropertyInfoComparer : IComparer
      {
         #region IComparer Members

         public int Compare(object x, object y)
         {
            if (x == null && y == null)
               return 0;
            else if (x == null)
               return -1;
            else if (y == null)
               return 1;
            else
               return ((PropertyInfo)x).Name.CompareTo(((PropertyInfo)y).Name);
         }

         #endregion
      }

      #region Paint text into log line
      /// <summary>
      /// The same menu serves both trees and the whole form. With no row selected in the visible
      /// tab's tree the menu is cancelled, and the raw data item shows only when serial port debug
      /// info is on.
      /// </summary>
      private void cmsUser_Opening(object sender, CancelEventArgs e)
      {
         try
         {
            TreeListView trv;

            if (tcLog.SelectedTab == tpCurrentLog)
               trv = tvCurrentLog;
            else if (tcLog.SelectedTab == tpAllLog)
               trv = tvAllLog;
            else
               return;


            if (trv.SelectedItems.Count <= 0)
            {
               e.Cancel = true;
            }
            else
            {
               copyRawDataToolStripMenuItem.Visible = Globals.Settings.ShowSerialPortDebugInfo;
            }
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      private void copyErrorToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            string message;
            TreeListView trv;

            if (tcLog.SelectedTab == tpCurrentLog)
               trv = tvCurrentLog;
            else if (tcLog.SelectedTab == tpAllLog)
               trv = tvAllLog;
            else
               return;

            if (trv.SelectedItems.Count > 0)
            {
               // SubItems[4] is the Message column; an empty message clears the clipboard instead
               // of copying.
               message = trv.SelectedItems[0].SubItems[4].Text;

               if (message == null || message.Length == 0)
               {
                  Clipboard.Clear();
               }
               else
               {
                  Clipboard.SetText(message);
               }
            }
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      #endregion

      #region timers

      /// <summary>
      /// Runs every 500 ms and on demand from the menus and service buttons. It updates the tray
      /// tooltip and enables the Start, Stop and Restart controls in the tray menu, the Data menu
      /// and the buttons together. A null controller or a Disabled service leaves every control as
      /// it was.
      /// </summary>
      private void timerService_Tick(object sender, EventArgs e)
      {
         try
         {
            if (sc != null && sc.ServiceStartupType != ServiceStartupType.Disabled)
            {
               if (sc.ServiceStartupType == ServiceStartupType.Disabled)
               {
                  timerService.Enabled = false;
               }
               else
               {
                  sc.Refresh();
                  niTray.Text = "EIOBoard Punch Service " + sc.Status.ToString();
               }

               // ManualProcessStartup, like Disabled, leaves all service controls disabled. Start
               // is offered only when Stopped, and stop and restart only when Running. Every
               // pending state disables all three.
               bool controllable = sc.ServiceStartupType != ServiceStartupType.Disabled 
                  && sc.ServiceStartupType != ServiceStartupType.ManualProcessStartup;

               if (controllable && sc.Status == ServiceControllerStatus.Stopped)
               {
                  startServiceToolStripMenuItem.Enabled = true;
                  restartServiceToolStripMenuItem.Enabled = false;
                  stopServiceToolStripMenuItem.Enabled = false;

                  startServiceToolStripMenuItem1.Enabled = true;
                  restartServiceToolStripMenuItem1.Enabled = false;
                  stopServiceToolStripMenuItem1.Enabled = false;

                  btnStartService.Enabled = true;
                  btnRestartService.Enabled = false;
                  btnStopService.Enabled = false;
               }
               else if (controllable && sc.Status == ServiceControllerStatus.Running)
               {
                  startServiceToolStripMenuItem.Enabled = false;
                  restartServiceToolStripMenuItem.Enabled = true;
                  stopServiceToolStripMenuItem.Enabled = true;

                  startServiceToolStripMenuItem1.Enabled = false;
                  restartServiceToolStripMenuItem1.Enabled = true;
                  stopServiceToolStripMenuItem1.Enabled = true;

                  btnStartService.Enabled = false;
                  btnRestartService.Enabled = true;
                  btnStopService.Enabled = true;
               }
               else
               {
                  startServiceToolStripMenuItem.Enabled = false;
                  restartServiceToolStripMenuItem.Enabled = false;
                  stopServiceToolStripMenuItem.Enabled = false;

                  startServiceToolStripMenuItem1.Enabled = false;
                  restartServiceToolStripMenuItem1.Enabled = false;
                  stopServiceToolStripMenuItem1.Enabled = false;

                  btnStartService.Enabled = false;
                  btnRestartService.Enabled = false;
                  btnStopService.Enabled = false;
               }
            }
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex, "Error");
         }
      }

      /// <summary>
      /// ID of the last service header applied to the trees. It starts null, so the first tick that
      /// finds a header applies it; clearLogToolStripMenuItem_Click resets it to 0.
      /// </summary>
      int? lastHeaderID;
      /// <summary>
      /// Every 3 s, polls the database for the service's newest header and for device lines above
      /// lastRetrievedLineID, adding them under the Windows Service root row.
      /// </summary>
      private void timerWSLog_Tick(object sender, EventArgs e)
      {
         try
         {
            if (Globals.Board != null && sc != null && sc.ServiceStartupType != ServiceStartupType.Disabled)
            {
               //check for new header
               int? headerID = Globals.Board.LogHeaderTA.GetLastHeader(SourceUIType.Windows_Service.ToString());

               if (headerID != lastHeaderID)
               {
                  lastHeaderID = headerID;
                  // Reuses the listener's header handler to update the organization text in both
                  // trees.
                  PunchListener_HeaderInserted(this, new EBPunchListenerEventArgs(SourceUIType.Windows_Service, headerID, String.Empty));
               }

               //get all log line that is greater than lastRetrievedLineID 
               EBPunchDataSet.LogLineDataTable logLineDT = 
                  Globals.Board.LogLineTA.GetRecentlyLogLines(lastRetrievedLineID, SourceType.Device.ToString());

               if (logLineDT.Rows.Count > 0)
               {
                  // The last row's LineID becomes the new mark, so the next poll asks only for
                  // later lines.
                  lastRetrievedLineID = logLineDT[logLineDT.Rows.Count - 1].LineID;
                  FillLogLine(GetRowHeader(tvCurrentLog, lastWSHeaderID), logLineDT, true);

                  if (isAllLogLoaded)
                     FillLogLine(GetRowHeader(tvAllLog, lastWSHeaderID), logLineDT, true);
               }
            }
         }
         catch (Exception ex)
         {
            // Errors go to the status bar, so a failing poll does not open a dialog every 3 s.
            StatusMessage = ex;
         }
      }

      #endregion

      #region punch listener notification

      private void PunchListener_UnhandledError(object sender, EBPunchListenerEventArgs e)
      {
         AdvMessageBoxExt.Show(e.Message);
      }

      private void PunchListener_LineInserted(object sender, EBPunchListenerEventArgs e)
      {
         try
         {
            // Listener events may come from another thread; they are re-posted to the UI thread
            // and skipped once the form is disposed.
            if (!IsDisposed && InvokeRequired)
               BeginInvoke(new EventHandler<EBPunchListenerEventArgs>(PunchListener_LineInserted), sender, e);
            else if (!IsDisposed && Globals.Board != null)
            {
               // Only events with both a header and a line ID add a row; the single line is
               // reloaded from the database by its ID.
               if (e.LogHeaderID.HasValue)
               {
                  if (e.LogLineID.HasValue)
                  {
                     int success = 0;
                     int error = 0;
                     string strHumanRead;
                     TreeListViewItem headerTVI = null;
                     TreeListViewItem headerAllTVI = null;
                     // The event's source picks the root row: Application goes under the
                     // Application header, anything else under the Windows Service header.
                     headerTVI = GetRowHeader(tvCurrentLog, e.SourceUI == SourceUIType.Application ? lastAppHeaderID : lastWSHeaderID);
                     if (isAllLogLoaded)
                        headerAllTVI = GetRowHeader(tvAllLog, e.SourceUI == SourceUIType.Application ? lastAppHeaderID : lastWSHeaderID);

                     // fill current log window
                     EBPunchDataSet.LogLineDataTable lineDT = Globals.Board.LogLineTA.GetLine(e.LogLineID.Value);
                     FillLogLine(headerTVI, lineDT, true);

                     if(isAllLogLoaded)
                        FillLogLine(headerAllTVI, lineDT, true);

                     // re-calculate parent information about error and success inputs
                     foreach (TreeListViewItem item in headerTVI.Items)
                     {
                        // action status
                        if (item.SubItems[3].Text == ActionStatus.Failed.ToString())
                           error++;
                        else
                           success++;
                     }

                     if (error + success <= 1)
                        strHumanRead = (error + success).ToString() + " input";
                     else
                        strHumanRead = (error + success).ToString() + " inputs";

                     headerTVI.SubItems[2].Text = String.Format("{0}, {1} error, {2} successful", strHumanRead, error, success);
                     tvCurrentLog.ResumeLayout();
                  }
               }
            }
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      private void PunchListener_HeaderInserted(object sender, EBPunchListenerEventArgs e)
      {
         try
         {
            // Same thread re-posting and disposed checks as the line handler.
            if (!IsDisposed && InvokeRequired)
               BeginInvoke(new EventHandler<EBPunchListenerEventArgs>(PunchListener_HeaderInserted), sender, e);
            else if (!IsDisposed && Globals.Board != null)
            {
               if (e.LogHeaderID.HasValue)
               {
                  // The header row is read back by ID, and its organization name is written to the
                  // matching root row in each loaded tree.
                  EBPunchDataSet.LogHeaderDataTable logHeaderDT = Globals.Board.LogHeaderTA.GetHeader(e.LogHeaderID.Value);

                  if (e.SourceUI == SourceUIType.Application)
                     UpdateLogHeader(GetRowHeader(tvCurrentLog, lastAppHeaderID), logHeaderDT);
                  else
                     UpdateLogHeader(GetRowHeader(tvCurrentLog, lastWSHeaderID), logHeaderDT);

                  if (isAllLogLoaded)
                  {
                     if (e.SourceUI == SourceUIType.Application)
                        UpdateLogHeader(GetRowHeader(tvAllLog, lastAppHeaderID), logHeaderDT);
                     else
                        UpdateLogHeader(GetRowHeader(tvAllLog, lastWSHeaderID), logHeaderDT);
                  }
               }
            }
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      #endregion

      #endregion

      #region helper functions

      private TreeListViewItem GetRowHeader(TreeListView trv, int headerID)
      {
         // Searches only top-level rows, comparing each Tag converted to int; returns null when no
         // root row has that ID.
         foreach (TreeListViewItem item in trv.Items)
         {
            if (headerID == Convert.ToInt32(item.Tag))
               return item;
         }

         return null;
      }

      /// <summary>
      /// Opens a file or folder with the desktop's program. Mono never hands a shell start on to
      /// xdg-open, so on Unix xdg-open is started directly.
      /// </summary>
      private static Process OpenWithShell(string path)
      {
         // The path is quoted, so xdg-open gets it as one argument even if it contains spaces.
         if (Environment.OSVersion.Platform == PlatformID.Unix)
            return Process.Start("xdg-open", "\"" + path + "\"");
         return Process.Start(path);
      }
      #endregion

      /// <summary>
      /// The last two columns are Raw Data and Raw Data (Hex). They get 120 pixels when serial port
      /// debug info is on and width 0 to hide them otherwise. InitLogView re-applies this on each
      /// rebuild.
      /// </summary>
      public void OnShowSerialPortDebugInfo()
      {
         int width = 120;

         if (tvCurrentLog.Columns.Count >= 2)
         {
            tvCurrentLog.Columns[tvCurrentLog.Columns.Count - 1].Width = Globals.Settings.ShowSerialPortDebugInfo ? width : 0;
            tvCurrentLog.Columns[tvCurrentLog.Columns.Count - 2].Width = Globals.Settings.ShowSerialPortDebugInfo ? width : 0;
         }

         if (tvAllLog.Columns.Count >= 2)
         {
            tvAllLog.Columns[tvAllLog.Columns.Count - 1].Width = Globals.Settings.ShowSerialPortDebugInfo ? width : 0;
            tvAllLog.Columns[tvAllLog.Columns.Count - 2].Width = Globals.Settings.ShowSerialPortDebugInfo ? width : 0;
         }
      }

      private void viewAdminLogToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            // Opens the admin log file with the desktop's program for that file.
            OpenWithShell(Global.GetAdminLogFilename());
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      private void viewServiceLogToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            // Opens the service log file with the desktop's program for that file.
            OpenWithShell(Global.GetServiceLogFilename());
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }

      private void copyRawDataToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            string message = String.Empty;
            TreeListView trv;

            if (tcLog.SelectedTab == tpCurrentLog)
               trv = tvCurrentLog;
            else if (tcLog.SelectedTab == tpAllLog)
               trv = tvAllLog;
            else
               return;

            if (trv.SelectedItems.Count > 0)
            {
               // Cells 9 and 10 are Raw Data and Raw Data (Hex). Both are copied, joined by a line
               // break when the first one is not empty.
               if (trv.SelectedItems[0].SubItems.Count >= 9)
                  message = trv.SelectedItems[0].SubItems[9].Text;

               if (trv.SelectedItems[0].SubItems.Count >= 10)
               {
                  if(!String.IsNullOrEmpty(message))
                     message += Environment.NewLine;
                  message += trv.SelectedItems[0].SubItems[10].Text;
               }

               // An empty result clears the clipboard instead of copying an empty string.
               if (String.IsNullOrEmpty(message))
               {
                  Clipboard.Clear();
               }
               else
               {
                  Clipboard.SetText(message);
               }
            }
         }
         catch (Exception ex)
         {
            AdvMessageBoxExt.Show(ex);
         }
      }
   }
}
