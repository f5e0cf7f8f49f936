/*
 * Edits the global settings object through a tabbed dialog that covers the server login, four
 * serial ports, per-door access and relay options, and housekeeping flags.
 * TcSettings_SelectedIndexChanged copies stored values from Globals.Settings and the cached
 * lookups on Globals.Board into the controls, either for the selected tab or, with a null sender,
 * for all tabs. Change handlers compare the controls with the stored settings and switch on Apply
 * and Save when something differs. Apply runs SaveSetting, which validates, writes the controls
 * back and raises the restart flags, then calls Relogin on the main form and reloads the tabs;
 * Save applies only while Apply is enabled and then closes with OK. The UseWaitCursor property
 * doubles as a busy flag, so many handlers ignore events raised while the form fills its own
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Diagnostics;
using System.Windows.Forms;
using DAEBPunch;
using HelperLibrary;
using RelayFormApp;

namespace EIOBoard_Punch
{
    public partial class SettingsForm : Form
    {
        #region Variables

        /// <summary>
        /// Raised by SaveSetting when the server address, user name or password differs from the
        /// stored value, and by ChkIotRelay_CheckedChanged; it is passed as the first argument of
        /// Relogin. Nothing in the form sets it back to false, so once raised it stays true for
        /// every later Apply from this dialog.
        /// </summary>
        private bool NeedRestartEBServer;
        /// <summary>
        /// Raised by SaveSetting when a port name, reader type, the leading-digit or debug flag, a
        /// global door flag, door 1's open time, the relay switch or door 1's device differs from
        /// the stored value. It is passed as both the second and the third argument of Relogin, and
        /// the form only ever sets it to true.
        /// </summary>
        private bool NeedRestartComms;
        /// <summary>
        /// Choices offered in every baud combo. "Auto" sits at index 0 and does not parse as a
        /// number, so SaveSetting stores -1 for it, and a stored value of zero or below selects
        /// index 0 again on load. A stored rate that is not in the list, such as 4800, is shown as
        /// typed text instead of a list item.
        /// </summary>
        private readonly string[] baudRates = new string[] {"Auto","9600","19200","38400","57600","115200" };
        /// <summary>
        /// Relay list bound to a device combo; LoadRelays always puts the "Select a Relay"
        /// placeholder at index 0. Each LoadRelays call replaces the list, so after the four doors
        /// load in order it holds the list built for door 4. SaveRelay and the device index
        /// handlers look rows up by key or index in whichever list it currently holds. It stays
        /// null until LoadRelays runs with IoT door control enabled.
        /// </summary>
        public List<IOTDevice> RelaySettings{ get; set; }

        /// <summary>
        /// Hides the base property so that setting it also sets the form's Cursor directly.
        /// TcSettings_SelectedIndexChanged sets it while filling controls. Value_Changed,
        /// NumRelayNumber_ValueChanged, the guest check handlers and
        /// DoorControl_SelectedIndexChanged read it as a busy flag and skip their change tracking
        /// while it is true.
        /// </summary>
        public new bool UseWaitCursor
        {
            get { return base.UseWaitCursor; }
            set
            {
                base.UseWaitCursor = value;
                if( value )
                {
                    Cursor = Cursors.WaitCursor;
                    return;
                }
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Constructor and Private Functions

        /// <summary>
        /// Only builds the controls; SettingsForm_Load copies the stored values in.
        /// </summary>
        public SettingsForm()
        {
            InitializeComponent();
        }

        public void CorrectingWebAddress()
        {
            // The whole address is lower-cased, path included, and Replace removes the suffix
            // wherever it occurs, not only at the end.
            tbEBServer.Text = tbEBServer.Text.ToLower().Replace( "webservice/service.asmx", "" );
            // Only one trailing slash is removed, so an address ending in two slashes keeps one.
            if( tbEBServer.Text.EndsWith( "/" ) )
            {
                //If the address has an unintended ending, remove it.
                tbEBServer.Text = tbEBServer.Text.Remove( tbEBServer.Text.Length - 1 );
            }

            // The scheme test is case-sensitive, which works because the text was lower-cased
            // above; an address that already starts with https is left as it is.
            if( !tbEBServer.Text.StartsWith( "http://" ) && !tbEBServer.Text.StartsWith( "https://" ) )
            {
                //If the address doesn't contain a required beginning, add it.
                tbEBServer.Text = "http://" + tbEBServer.Text;
            }
        }

        /// <summary>
        /// Runs once when the form opens. It copies the server tab fields and then refreshes every
        /// tab by calling TcSettings_SelectedIndexChanged with a null sender.
        /// </summary>
        private void SettingsForm_Load( object sender, EventArgs e )
        {
            try
            {
                Globals.MainF.StatusMessage = "Loading Settings ...";
                tbEBServer.Text = Globals.Settings.EBServer;
                tbEBUsername.Text = Globals.Settings.EBUserName;
                tbEBPassword.Text = Globals.Settings.EBPassword;
                tbComment.Text = Globals.Settings.DefaultComment;
                // Every tab shows the stored settings, so Save and Apply keep what was not touched.
                TcSettings_SelectedIndexChanged( null, EventArgs.Empty );

                // Set after the refresh because the text assignments above raise
                // TbEBUsername_TextChanged, which ignores the busy flag and may already have
                // switched the buttons on. With a cached login both buttons start disabled until a
                // change handler enables them.
                btnApply.Enabled = Globals.Board.CachedLoginCheck == null;//We enable the apply button if we haven't logged in yet. Helps with initial setup.
                btnSave.Enabled = Globals.Board.CachedLoginCheck == null;//We enable the apply button if we haven't logged in yet. Helps with initial setup.

                Globals.MainF.StatusMessage = "Settings loaded";
            }
            catch( Exception ex )
            {
                // A failure part way leaves the remaining controls with their layout defaults, for
                // example an open time of "10".
                AdvMessageBoxExt.Show( ex, "Error" );
            }
        }

        /// <summary>
        /// Only closes the dialog. Values that an earlier Apply wrote to Globals.Settings stay
        /// there, and so do the guest sign-out and relay switch flags, which their handlers write
        /// at once.
        /// </summary>
        private void BtnCancel_Click( object sender, EventArgs e )
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void BtnSave_Click( object sender, EventArgs e )
        {
            try
            {
                // BtnApply_Click hands its exceptions on to the catch below, so the dialog stays
                // open when applying failed. When Apply is disabled nothing is saved here beyond
                // what an earlier Apply stored.
                if( btnApply.Enabled ) BtnApply_Click( sender, e );
                DialogResult = DialogResult.OK;
                Close();
            }
            catch( Exception ex )
            {
                // With SuppressMessages on, a standard box shows only the message text instead of
                // the full exception dialog.
                if( Globals.Settings.SuppressMessages )
                    MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                else
                    AdvMessageBoxExt.Show( ex, "Error" );
            }
            finally
            {
                UseWaitCursor = false;
            }
        }
        
        /// <summary>
        /// Tests the values typed on the server tab, not the stored ones, after normalising the
        /// address shown in the text box. The outer finally clears the busy cursor however the
        /// inner block ends.
        /// </summary>
        private void BtnEBTestConnection_Click( object sender, EventArgs e )
        {
            try
            {
                string Message;
                try
                {
                    UseWaitCursor = true;
                    CorrectingWebAddress();
                    string caption;
                    AdvMessageBoxIcon icon;
                    // A false result and a thrown exception are reported differently: false gives
                    // the plain failure message here, and exceptions go to the catch below.
                    if( DAEBPunch.DABoard.TestConnection( tbEBServer.Text, tbEBUsername.Text, tbEBPassword.Text ) )
                    {
                        Message = "Test connection succeeded.";
                        caption = "Information";
                        icon = AdvMessageBoxIcon.Information;
                    }
                    else
                    {
                        Message = "Test connection failed.";
                        caption = "Error";
                        icon = AdvMessageBoxIcon.Error;
                    }

                    // When messages are suppressed, the standard box is used without the icon.
                    if( Globals.Settings.SuppressMessages )
                        MessageBox.Show( Message, caption );
                    else
                        AdvMessageBoxExt.Show( Message, caption, icon );
                }
                catch( Exception err )
                {
                    Message = err.Message;
                    Exception e1 = err;
                    // Walks the InnerException chain past PException wrappers to the first other
                    // exception and uses its message. For a PException wrapping an IOException
                    // with message "x", the text becomes "x". If every link is a PException, the
                    // loop ends on null and the top-level message taken above is kept.
                    do
                    {
                        if( e1 is PException )
                            e1 = e1.InnerException;
                        else
                        {
                            Message = e1.Message;
                            break;
                        }
                    } while( e1 != null );
                    // This error always goes through AdvMessageBoxExt, whatever SuppressMessages
                    // says, and the original exception is kept as the inner one.
                    AdvMessageBoxExt.Show( new PException( "Test connection failed." + Environment.NewLine + Message, err ), "Error" );
                }
            }
            finally
            {
                UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Hands the work to the main form's clear-log menu handler, with this form as sender, and
        /// shows the busy cursor while it runs.
        /// </summary>
        private void BtnClearLog_Click( object sender, EventArgs e )
        {
            try
            {
                UseWaitCursor = true;
                Globals.MainF.clearLogToolStripMenuItem_Click( this, EventArgs.Empty );
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex, "Error" );
            }
            finally
            {
                UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Saves, asks the main form to log in again with the restart flags, and, when a login
        /// check is cached afterwards, disables both buttons, refreshes every tab and saves a
        /// second time. The second save matters on first setup. Before login the status and group
        /// combos were empty, so their values were not written. The refresh fills them and picks
        /// defaults through SelectItem, and the second pass stores those picks.
        /// </summary>
        private void BtnApply_Click( object sender, EventArgs e )
        {
            try
            {
                UseWaitCursor = true;
                SaveSetting();
                // Runs after SaveSetting, so the main form logs in with the values just stored.
                Globals.MainF.Relogin( NeedRestartEBServer, NeedRestartComms, NeedRestartComms );

                if( Globals.Board.CachedLoginCheck != null )
                {
                    btnApply.Enabled = false;
                    btnSave.Enabled = false;
                    TcSettings_SelectedIndexChanged( null, EventArgs.Empty );
                    SaveSetting();
                }
            }
            catch( Exception ex )
            {
                // BtnSave_Click passes its own sender, so this test spots a call from Save and
                // lets the exception reach Save's catch instead of showing it here.
                if( sender == btnSave ) throw;
                AdvMessageBoxExt.Show( ex, "Error" );
            }
            finally
            {
                // Runs on success and failure alike and reloads every tab from the stored
                // settings, with the busy flag cleared first so the reload can set it again.
                try
                {
                    UseWaitCursor = false;
                    TcSettings_SelectedIndexChanged( null, EventArgs.Empty );
                }
                catch( Exception ex2 )
                {
                    AdvMessageBoxExt.Show( ex2, "Error" );
                }
            }
        }

        /// <summary>
        /// Chooses an item by tag in priority order: the previously selected item, then the stored
        /// setting, then the database default, else the first item. Every item must be an Item
        /// whose Tag converts to Int32. With tags [-1, 3, 7], no previous item, SettingSys 9 and
        /// DBStatusSys 3, nothing matches 9, so index 1 is chosen. Passing -1 as DBStatusSys makes
        /// the [DO NOT LIMIT] item, tag -1, the fallback.
        /// </summary>
        public static void SelectItem( AdvComboBox cb, object SelectedItem, int SettingSys, int DBStatusSys )
        {
            // A missing or empty combo is left untouched, so SaveSetting sees no selection and
            // keeps the stored value.
            if( cb == null || cb.Items.Count == 0 ) return;
            int i, SelectItemInt = -1, SettingSysInt = -1, DBStatusSysInt = -1, SelectItemTag;
            // -100 marks "no previous item" and matches only if some item carries that tag.
            if( SelectedItem != null && SelectedItem is Item )
                SelectItemTag = Convert.ToInt32( ( (Item)SelectedItem ).Tag );
            else
                SelectItemTag = -100;

            // Later matches overwrite earlier ones, so with duplicate tags the last index wins.
            for( i = 0; i < cb.Items.Count; i++ )
            {
                int tag = Convert.ToInt32( ( (Item)cb.Items[i] ).Tag );
                if( tag == SelectItemTag ) SelectItemInt = i;
                if( tag == SettingSys ) SettingSysInt = i;
                if( tag == DBStatusSys ) DBStatusSysInt = i;
            }

            if( SelectItemInt >= 0 ) cb.SelectedIndex = SelectItemInt;
            else if( SettingSysInt >= 0 ) cb.SelectedIndex = SettingSysInt;
            else if( DBStatusSysInt >= 0 ) cb.SelectedIndex = DBStatusSysInt;
            else cb.SelectedIndex = 0;
        }

        /// <summary>
        /// The purge value and the open times are checked before anything is written. A failed
        /// check throws, shows the offending tab and leaves settings untouched.
        /// </summary>
        private void SaveSetting()
        {
            if( numPurgeHistory.Value < 0 )
            {
                // The tab is selected before Focus is called so that the focused control is
                // visible.
                tcSettings.SelectedTab = tabAdvanced;
                numPurgeHistory.Focus();
                throw new Exception( "Invalid Purge History Value." );
            }

            // Every open time box must hold an Int32 before anything is written, which lets the
            // Convert.ToInt32 calls further down run without a format error.
            if( !Int32.TryParse( tbOpenTime.Text, out int result ) || result < 0 || !Int32.TryParse( tbOpenTime2.Text, out _ ) ||
                !Int32.TryParse( tbOpenTime3.Text, out _ ) || !Int32.TryParse( tbOpenTime4.Text, out _ ) )
            {
                tcSettings.SelectedTab = tabDoorControl;
                tbOpenTime.Focus();
                throw new Exception( "Invalid Open Time Value." );
            }
            
            Globals.MainF.StatusMessage = "Saving settings ...";

            // Maps each port's radio group to its option; a group with no button checked counts as
            // none.
            COMM_Option com1option, com2option, com3option, com4option;
            if( rbNone1.Checked ) com1option = COMM_Option.COMM_OPT_NONE;
            else if( rbBioScript1.Checked ) com1option = COMM_Option.COMM_OPT_BIOSCRIPT;
            else if( rbMagneticStrip1.Checked ) com1option = COMM_Option.COMM_OPT_MAGNETIC_STRIP;
            else if( rbPCProx1.Checked ) com1option = COMM_Option.COMM_OPT_PCPROX;
            else com1option = COMM_Option.COMM_OPT_NONE;

            if( rbNone2.Checked ) com2option = COMM_Option.COMM_OPT_NONE;
            else if( rbBioScript2.Checked ) com2option = COMM_Option.COMM_OPT_BIOSCRIPT;
            else if( rbMagneticStrip2.Checked ) com2option = COMM_Option.COMM_OPT_MAGNETIC_STRIP;
            else if( rbPCProx2.Checked ) com2option = COMM_Option.COMM_OPT_PCPROX;
            else com2option = COMM_Option.COMM_OPT_NONE;

            if( rbNone3.Checked ) com3option = COMM_Option.COMM_OPT_NONE;
            else if( rbBioScript3.Checked ) com3option = COMM_Option.COMM_OPT_BIOSCRIPT;
            else if( rbMagneticStrip3.Checked ) com3option = COMM_Option.COMM_OPT_MAGNETIC_STRIP;
            else if( rbPCProx3.Checked ) com3option = COMM_Option.COMM_OPT_PCPROX;
            else com3option = COMM_Option.COMM_OPT_NONE;

            if( rbNone4.Checked ) com4option = COMM_Option.COMM_OPT_NONE;
            else if( rbBioScript4.Checked ) com4option = COMM_Option.COMM_OPT_BIOSCRIPT;
            else if( rbMagneticStrip4.Checked ) com4option = COMM_Option.COMM_OPT_MAGNETIC_STRIP;
            else if( rbPCProx4.Checked ) com4option = COMM_Option.COMM_OPT_PCPROX;
            else com4option = COMM_Option.COMM_OPT_NONE;

            // Every comparison against Globals.Settings must run before the assignments below, or
            // it would compare the new values with themselves.
            if( Globals.Settings.EBServer != tbEBServer.Text || Globals.Settings.EBUserName != tbEBUsername.Text || Globals.Settings.EBPassword != tbEBPassword.Text )
                NeedRestartEBServer = true;

            // Port names are compared as combo text. Of the per-door values only door 1's open
            // time and device key are checked here, and a null SelectedValue converts to 0. Any
            // difference also switches both buttons back on.
            if( Globals.Settings.Com1 != cbPort1.Text || Globals.Settings.Com1Option != com1option ||
                Globals.Settings.Com2 != cbPort2.Text || Globals.Settings.Com2Option != com2option ||
                Globals.Settings.Com3 != cbPort3.Text || Globals.Settings.Com3Option != com3option ||
                Globals.Settings.Com4 != cbPort4.Text || Globals.Settings.Com4Option != com4option ||
                Globals.Settings.RemoveLeadingDigit != chkRemoveLeadingDigit.Checked ||
                Globals.Settings.ShowSerialPortDebugInfo != chkShowSerialPortDebugInfo.Checked ||
                Globals.Settings.DoorControl != chkDoorControl.Checked ||
                Globals.Settings.DoorKeypadControl != chkEnableKeypadControl.Checked ||
                Globals.Settings.DoorOpenBeep != chkOpenBeep.Checked ||
                Globals.Settings.EchoComPortAction != chkEchoAction.Checked ||
                Globals.Settings.DoorOpenTime.ToString() != tbOpenTime.Text || 
                Globals.Settings.IoTDoorCtlEnabled != chkIotRelay.Checked||
                Globals.Settings.IoTDeviceSys != Convert.ToInt32( cbIotDevices.SelectedValue ))
            {
                NeedRestartComms = true;
                btnApply.Enabled = true;//Make sure we enable the apply button again. Some changes required to press Apply button after changing comports and such.
                btnSave.Enabled = true;//Make sure we enable the apply button again. Some changes required to press Apply button after changing comports and such.
            }

            // Writing starts here; from this point on the stored settings follow the controls.
            Globals.Settings.EBServer = tbEBServer.Text;
            Globals.Settings.EBUserName = tbEBUsername.Text;
            Globals.Settings.EBPassword = tbEBPassword.Text;
            Globals.Settings.DefaultComment = tbComment.Text;
            Globals.Settings.RemoveLeadingDigit = chkRemoveLeadingDigit.Checked;
            Globals.Settings.ShowSerialPortDebugInfo = chkShowSerialPortDebugInfo.Checked;

            // A status is stored from the selected item's tag. With nothing selected, a cached
            // login and no valid stored status, ports 1 and 3 fall back to the board's In status
            // and ports 2 and 4 to its Out status; otherwise the stored value is kept.
            if( cbStatus1.SelectedItem != null )
                Globals.Settings.StatusSys1 = Convert.ToInt32( ( (Item)cbStatus1.SelectedItem ).Tag );
            else if( Globals.Board.CachedLoginCheck != null && Globals.Settings.StatusSys1 < 0 )
                Globals.Settings.StatusSys1 = Globals.Board.InStatusSys;
            // The port name comes from the Item's Value. With no serial ports listed nothing is
            // selected, and the stored name is kept.
            if( cbPort1.SelectedItem != null )
                Globals.Settings.Com1 = Convert.ToString( ( (Item)cbPort1.SelectedItem ).Value );
            Globals.Settings.Com1Option = com1option;

            if( cbStatus2.SelectedItem != null )
                Globals.Settings.StatusSys2 = Convert.ToInt32( ( (Item)cbStatus2.SelectedItem ).Tag );
            else if( Globals.Board.CachedLoginCheck != null && Globals.Settings.StatusSys2 < 0 )
                Globals.Settings.StatusSys2 = Globals.Board.OutStatusSys;
            if( cbPort2.SelectedItem != null )
                Globals.Settings.Com2 = Convert.ToString( ( (Item)cbPort2.SelectedItem ).Value );
            Globals.Settings.Com2Option = com2option;

            if( cbStatus3.SelectedItem != null )
                Globals.Settings.StatusSys3 = Convert.ToInt32( ( (Item)cbStatus3.SelectedItem ).Tag );
            else if( Globals.Board.CachedLoginCheck != null && Globals.Settings.StatusSys3 < 0 )
                Globals.Settings.StatusSys3 = Globals.Board.InStatusSys;
            if( cbPort3.SelectedItem != null )
                Globals.Settings.Com3 = Convert.ToString( ( (Item)cbPort3.SelectedItem ).Value );
            Globals.Settings.Com3Option = com3option;

            if( cbStatus4.SelectedItem != null )
                Globals.Settings.StatusSys4 = Convert.ToInt32( ( (Item)cbStatus4.SelectedItem ).Tag );
            else if( Globals.Board.CachedLoginCheck != null && Globals.Settings.StatusSys4 < 0 )
                Globals.Settings.StatusSys4 = Globals.Board.OutStatusSys;
            if( cbPort4.SelectedItem != null )
                Globals.Settings.Com4 = Convert.ToString( ( (Item)cbPort4.SelectedItem ).Value );
            Globals.Settings.Com4Option = com4option;

            // Only-if statuses change only when an item is selected; choosing the [DO NOT LIMIT]
            // item stores -1.
            if( cbOnlyIfStatus1.SelectedItem != null )
                Globals.Settings.OnlyIfStatusSys1 = Convert.ToInt32( ( (Item)cbOnlyIfStatus1.SelectedItem ).Tag );
            if( cbOnlyIfStatus2.SelectedItem != null )
                Globals.Settings.OnlyIfStatusSys2 = Convert.ToInt32( ( (Item)cbOnlyIfStatus2.SelectedItem ).Tag );
            if( cbOnlyIfStatus3.SelectedItem != null )
                Globals.Settings.OnlyIfStatusSys3 = Convert.ToInt32( ( (Item)cbOnlyIfStatus3.SelectedItem ).Tag );
            if( cbOnlyIfStatus4.SelectedItem != null )
                Globals.Settings.OnlyIfStatusSys4 = Convert.ToInt32( ( (Item)cbOnlyIfStatus4.SelectedItem ).Tag );

            // The selected item wins; with no selection the typed text is parsed, since the baud
            // combos accept free entry. "Auto", text that does not parse and values of zero or
            // below store -1, so "Auto" gives -1 and a typed "4800" gives 4800.
            if( Int32.TryParse( Convert.ToString( cbBaud1.SelectedItem ?? cbBaud1.Text ), out int baud ) && baud > 0 )
                Globals.Settings.Baud1 = baud;
            else
                Globals.Settings.Baud1 = -1;

            if( Int32.TryParse( Convert.ToString( cbBaud2.SelectedItem ?? cbBaud2.Text ), out baud ) && baud > 0 )
                Globals.Settings.Baud2 = baud;
            else
                Globals.Settings.Baud2 = -1;

            if( Int32.TryParse( Convert.ToString( cbBaud3.SelectedItem ?? cbBaud3.Text ), out baud ) && baud > 0 )
                Globals.Settings.Baud3 = baud;
            else
                Globals.Settings.Baud3 = -1;

            if( Int32.TryParse( Convert.ToString( cbBaud4.SelectedItem ?? cbBaud4.Text ), out baud ) && baud > 0 )
                Globals.Settings.Baud4 = baud;
            else
                Globals.Settings.Baud4 = -1;

            // Global door flags are written on every save. The relay switch also reaches the
            // settings at once through ChkIotRelay_CheckedChanged.
            Globals.Settings.DoorControl = chkDoorControl.Checked;
            Globals.Settings.DoorOpenBeep = chkOpenBeep.Checked;
            Globals.Settings.EchoComPortAction = chkEchoAction.Checked;
            Globals.Settings.DoorKeypadControl = chkEnableKeypadControl.Checked;
            Globals.Settings.IoTDoorCtlEnabled = chkIotRelay.Checked;
           
            // The validation at the top already rejected text that is not an Int32, so this
            // conversion does not hit a format error.
            Globals.Settings.DoorOpenTime = Convert.ToInt32( tbOpenTime.Text );

            // Group and status limits keep their stored values while the combos have no selection,
            // as before login.
            if( cmbGroups.SelectedItem != null )
                Globals.Settings.DoorLimitAccessToGroup = Convert.ToInt32( ( (Item)cmbGroups.SelectedItem ).Tag );
            if( cmbStatuses.SelectedItem != null )
                Globals.Settings.DoorLimitAccessToStatus = Convert.ToInt32( ( (Item)cmbStatuses.SelectedItem ).Tag );

            // SaveRelay shows its own errors and returns, so a relay problem on one door does not
            // stop the rest of the save.
            SaveRelay( cbIotDevices, 1 );

            Globals.Settings.DoorOpenTime2 = Convert.ToInt32( tbOpenTime2.Text );

            if( cmbGroups2.SelectedItem != null )
                Globals.Settings.DoorLimitAccessToGroup2 = Convert.ToInt32( ( (Item)cmbGroups2.SelectedItem ).Tag );
            if( cmbStatuses2.SelectedItem != null )
                Globals.Settings.DoorLimitAccessToStatus2 = Convert.ToInt32( ( (Item)cmbStatuses2.SelectedItem ).Tag );

            SaveRelay( cbIotDevices2, 2 );

            Globals.Settings.DoorOpenTime3 = Convert.ToInt32( tbOpenTime3.Text );

            if( cmbGroups3.SelectedItem != null )
                Globals.Settings.DoorLimitAccessToGroup3 = Convert.ToInt32( ( (Item)cmbGroups3.SelectedItem ).Tag );
            if( cmbStatuses3.SelectedItem != null )
                Globals.Settings.DoorLimitAccessToStatus3 = Convert.ToInt32( ( (Item)cmbStatuses3.SelectedItem ).Tag );

            SaveRelay( cbIotDevices3, 3 );

            Globals.Settings.DoorOpenTime4 = Convert.ToInt32( tbOpenTime4.Text );

            if( cmbGroups4.SelectedItem != null )
                Globals.Settings.DoorLimitAccessToGroup4 = Convert.ToInt32( ( (Item)cmbGroups4.SelectedItem ).Tag );
            if( cmbStatuses4.SelectedItem != null )
                Globals.Settings.DoorLimitAccessToStatus4 = Convert.ToInt32( ( (Item)cmbStatuses4.SelectedItem ).Tag );

            SaveRelay( cbIotDevices4, 4 );

            Globals.Settings.SuppressMessages = chkSuppressMessages.Checked;
            // The control's range of 0 to 9999 keeps this conversion well inside Int32.
            Globals.Settings.PurgeHistory = Convert.ToInt32( numPurgeHistory.Value );
            Globals.Settings.StartInTray = chkStartinTray.Checked;
            Globals.Settings.UpdateKiosk = chkUpdateKiosk.Checked;
            // AutoRun follows the tray option: the quoted executable path, which keeps a path with
            // spaces together as one argument, or an empty string when the option is off.
            Globals.Settings.AutoRun = chkStartinTray.Checked ? "\"" + Application.ExecutablePath + "\"" : "";

            Globals.MainF.StatusMessage = "Settings Saved";
            // Called after the debug flag is stored, so the main form acts on the new value.
            Globals.MainF.OnShowSerialPortDebugInfo();
        }

        /// <summary>
        /// A null sender means refresh every tab; a real sender means refresh only the selected
        /// tab. Without a cached login a click on the Comms or Door Control tab only shows a
        /// message; a refresh-all fills every tab but the statuses and groups.
        /// </summary>
        private void TcSettings_SelectedIndexChanged( object sender, EventArgs e )
        {
            try
            {
                // Raises the busy flag so that the handlers fired by the assignments below skip
                // their change tracking. TbEBUsername_TextChanged and the port enable logic still
                // run.
                UseWaitCursor = true;

                #region tabComms/Ports Tab
                //sender is null when we're calling it from the BtnApply_Click event.
                if( tcSettings.SelectedTab == tabComms || sender == null )
                {
                    if( Globals.Board.CachedLoginCheck == null )
                    {
                        // Status combos stay disabled until a login provides the status table.
                        cbStatus1.Enabled = cbStatus2.Enabled = cbOnlyIfStatus1.Enabled = cbOnlyIfStatus2.Enabled =
                            cbStatus3.Enabled = cbStatus4.Enabled =
                            cbOnlyIfStatus3.Enabled = cbOnlyIfStatus4.Enabled = false;
                        btnApply.Enabled = true;//We enable the apply button if we haven't logged in yet. Helps with initial setup.
                        btnSave.Enabled = true;//We enable the apply button if we haven't logged in yet. Helps with initial setup.
                        if( sender != null )//Show this message when user clicks on comms tab.
                        {
                            // Cleared here because the return below skips the reset at the end of
                            // the method and leaves the other tabs unfilled.
                            UseWaitCursor = false;
                            AdvMessageBoxExt.Show( "Press Apply to refresh Status items.", "You must login first to the Database." );
                            return;
                        }
                    }
                    else if( Globals.Board.CachedAvailableStatuses != null )
                    {
                        cbStatus1.Enabled = cbStatus2.Enabled = cbOnlyIfStatus1.Enabled = cbOnlyIfStatus2.Enabled =
                            cbStatus3.Enabled = cbStatus4.Enabled =
                            cbOnlyIfStatus3.Enabled = cbOnlyIfStatus4.Enabled = true;

                        Trace.WriteLine( "[Settings]: Filling Comms tab." );
                        // The current selection is kept in Tag before FillComboStatus clears the
                        // items, so SelectItem can restore a choice the user made but has not
                        // applied yet.
                        cbStatus1.Tag = cbStatus1.SelectedItem;
                        FillComboStatus( cbStatus1 );
                        // Ports 1 and 3 default to the board's In status, ports 2 and 4 to its Out
                        // status.
                        SelectItem( cbStatus1, cbStatus1.Tag, Globals.Settings.StatusSys1, Globals.Board.InStatusSys );

                        cbStatus2.Tag = cbStatus2.SelectedItem;
                        FillComboStatus( cbStatus2 );
                        SelectItem( cbStatus2, cbStatus2.Tag, Globals.Settings.StatusSys2, Globals.Board.OutStatusSys );

                        cbStatus3.Tag = cbStatus3.SelectedItem;
                        FillComboStatus( cbStatus3 );
                        SelectItem( cbStatus3, cbStatus3.Tag, Globals.Settings.StatusSys3, Globals.Board.InStatusSys );

                        cbStatus4.Tag = cbStatus4.SelectedItem;
                        FillComboStatus( cbStatus4 );
                        SelectItem( cbStatus4, cbStatus4.Tag, Globals.Settings.StatusSys4, Globals.Board.OutStatusSys );

                        cbOnlyIfStatus1.Tag = cbOnlyIfStatus1.SelectedItem;
                        // The only-if combos get the [DO NOT LIMIT] item, and passing -1 as the
                        // default makes that item the fallback.
                        FillComboStatus( cbOnlyIfStatus1, true );
                        SelectItem( cbOnlyIfStatus1, cbOnlyIfStatus1.Tag, Globals.Settings.OnlyIfStatusSys1, -1 );

                        cbOnlyIfStatus2.Tag = cbOnlyIfStatus2.SelectedItem;
                        FillComboStatus( cbOnlyIfStatus2, true );
                        SelectItem( cbOnlyIfStatus2, cbOnlyIfStatus2.Tag, Globals.Settings.OnlyIfStatusSys2, -1 );

                        cbOnlyIfStatus3.Tag = cbOnlyIfStatus3.SelectedItem;
                        FillComboStatus( cbOnlyIfStatus3, true );
                        SelectItem( cbOnlyIfStatus3, cbOnlyIfStatus3.Tag, Globals.Settings.OnlyIfStatusSys3, -1 );

                        cbOnlyIfStatus4.Tag = cbOnlyIfStatus4.SelectedItem;
                        FillComboStatus( cbOnlyIfStatus4, true );
                        SelectItem( cbOnlyIfStatus4, cbOnlyIfStatus4.Tag, Globals.Settings.OnlyIfStatusSys4, -1 );
                    }
                    chkRemoveLeadingDigit.Checked = Globals.Settings.RemoveLeadingDigit;
                    chkShowSerialPortDebugInfo.Checked = Globals.Settings.ShowSerialPortDebugInfo;
                    // Port names are sorted here and the port combos are Sorted too, so the order
                    // is by string, for example COM10 before COM2.
                    string[] ports = SerialPort.GetPortNames();
                    Array.Sort( ports );
                    
                    // Each refresh clears and refills the lists, so ports that appeared since the
                    // last refresh are offered.
                    cbPort1.Items.Clear();
                    cbPort2.Items.Clear();
                    cbPort3.Items.Clear();
                    cbPort4.Items.Clear();
                    foreach( string port in ports )
                    {
                        cbPort1.Items.Add( new Item( port ) );
                        cbPort2.Items.Add( new Item( port ) );
                        cbPort3.Items.Add( new Item( port ) );
                        cbPort4.Items.Add( new Item( port ) );
                    }

                    cbBaud1.Items.Clear();
                    cbBaud2.Items.Clear();
                    cbBaud3.Items.Clear();
                    cbBaud4.Items.Clear();
                    foreach( string br in baudRates )
                    {
                        cbBaud1.Items.Add( br );
                        cbBaud2.Items.Add( br );
                        cbBaud3.Items.Add( br );
                        cbBaud4.Items.Add( br );
                    }

                    // When the stored port is not found, the first port is selected. With no ports
                    // at all nothing is selected, and SaveSetting keeps the stored name.
                    cbPort1.SelectedItem = Globals.Settings.Com1;
                    if( cbPort1.SelectedItem == null && cbPort1.Items.Count > 0 )
                        cbPort1.SelectedIndex = 0;
                    // Checking a radio button raises its port option handler, which enables the
                    // port combo unless None is chosen. Unknown stored values fall back to None.
                    switch( Globals.Settings.Com1Option )
                    {
                        case COMM_Option.COMM_OPT_NONE:
                            rbNone1.Checked = true;
                            break;
                        case COMM_Option.COMM_OPT_MAGNETIC_STRIP:
                            rbMagneticStrip1.Checked = true;
                            break;
                        case COMM_Option.COMM_OPT_BIOSCRIPT:
                            rbBioScript1.Checked = true;
                            break;
                        case COMM_Option.COMM_OPT_PCPROX:
                            rbPCProx1.Checked = true;
                            break;
                        default:
                            rbNone1.Checked = true;
                            break;
                    }

                    cbPort2.SelectedItem = Globals.Settings.Com2;
                    if( cbPort2.SelectedItem == null && cbPort2.Items.Count > 0 )
                        cbPort2.SelectedIndex = 0;
                    switch( Globals.Settings.Com2Option )
                    {
                        case COMM_Option.COMM_OPT_NONE:
                            rbNone2.Checked = true;
                            break;
                        case COMM_Option.COMM_OPT_MAGNETIC_STRIP:
                            rbMagneticStrip2.Checked = true;
                            break;
                        case COMM_Option.COMM_OPT_BIOSCRIPT:
                            rbBioScript2.Checked = true;
                            break;
                        case COMM_Option.COMM_OPT_PCPROX:
                            rbPCProx2.Checked = true;
                            break;
                        default:
                            rbNone2.Checked = true;
                            break;
                    }

                    cbPort3.SelectedItem = Globals.Settings.Com3;
                    if( cbPort3.SelectedItem == null && cbPort3.Items.Count > 0 )
                        cbPort3.SelectedIndex = 0;
                    switch( Globals.Settings.Com3Option )
                    {
                        case COMM_Option.COMM_OPT_NONE:
                            rbNone3.Checked = true;
                            break;
                        case COMM_Option.COMM_OPT_MAGNETIC_STRIP:
                            rbMagneticStrip3.Checked = true;
                            break;
                        case COMM_Option.COMM_OPT_BIOSCRIPT:
                            rbBioScript3.Checked = true;
                            break;
                        case COMM_Option.COMM_OPT_PCPROX:
                            rbPCProx3.Checked = true;
                            break;
                        default:
                            rbNone3.Checked = true;
                            break;
                    }

                    cbPort4.SelectedItem = Globals.Settings.Com4;
                    if( cbPort4.SelectedItem == null && cbPort4.Items.Count > 0 )
                        cbPort4.SelectedIndex = 0;
                    switch( Globals.Settings.Com4Option )
                    {
                        case COMM_Option.COMM_OPT_NONE:
                            rbNone4.Checked = true;
                            break;
                        case COMM_Option.COMM_OPT_MAGNETIC_STRIP:
                            rbMagneticStrip4.Checked = true;
                            break;
                        case COMM_Option.COMM_OPT_BIOSCRIPT:
                            rbBioScript4.Checked = true;
                            break;
                        case COMM_Option.COMM_OPT_PCPROX:
                            rbPCProx4.Checked = true;
                            break;
                        default:
                            rbNone4.Checked = true;
                            break;
                    }

                    // A positive stored rate selects the matching string. If the rate is not in
                    // the list, SelectedIndex stays below 0 and the number is entered as text.
                    // Zero or -1 selects "Auto".
                    if( Globals.Settings.Baud1 > 0 )
                    {
                        cbBaud1.SelectedItem = Globals.Settings.Baud1.ToString();
                        if( cbBaud1.SelectedIndex < 0 )
                            cbBaud1.Text = Globals.Settings.Baud1.ToString();
                    }
                    else
                        cbBaud1.SelectedIndex = 0;

                    if( Globals.Settings.Baud2 > 0 )
                    {
                        cbBaud2.SelectedItem = Globals.Settings.Baud2.ToString();
                        if( cbBaud2.SelectedIndex < 0 )
                            cbBaud2.Text = Globals.Settings.Baud2.ToString();
                    }
                    else
                        cbBaud2.SelectedIndex = 0;

                    if( Globals.Settings.Baud3 > 0 )
                    {
                        cbBaud3.SelectedItem = Globals.Settings.Baud3.ToString();
                        if( cbBaud3.SelectedIndex < 0 )
                            cbBaud3.Text = Globals.Settings.Baud3.ToString();
                    }
                    else
                        cbBaud3.SelectedIndex = 0;

                    if( Globals.Settings.Baud4 > 0 )
                    {
                        cbBaud4.SelectedItem = Globals.Settings.Baud4.ToString();
                        if( cbBaud4.SelectedIndex < 0 )
                            cbBaud4.Text = Globals.Settings.Baud4.ToString();
                    }
                    else
                        cbBaud4.SelectedIndex = 0;
                }
                #endregion
                #region tabDoorControl
                if( tcSettings.SelectedTab == tabDoorControl || sender == null )
                {
                    if( Globals.Board.CachedLoginCheck == null )
                    {
                        // Only the first group combo is disabled without a login.
                        cmbGroups.Enabled = false;
                        btnApply.Enabled = true;//We enable the apply button if we haven't logged in yet. Helps with initial setup.
                        btnSave.Enabled = true;//We enable the apply button if we haven't logged in yet. Helps with initial setup.
                        if( sender != null )//Show this message when user clicks on door control tab.
                        {
                            UseWaitCursor = false;
                            AdvMessageBoxExt.Show( "Press Apply to refresh Status items.", "You must login first to the Database." );
                            return;
                        }
                    }
                    else if( Globals.Board.CachedGroups != null )
                    {
                        cmbGroups.Enabled = true;

                        Trace.WriteLine( "[Settings]: Filling Door Control tab." );
                       
                        // The group combos' Tag is not assigned anywhere in this form, so
                        // SelectItem gets null and selects the stored group, or [DO NOT LIMIT]
                        // through the -1 default.
                        FillComboGroups( cmbGroups );
                        SelectItem( cmbGroups, cmbGroups.Tag, Globals.Settings.DoorLimitAccessToGroup, -1 );

                        FillComboGroups( cmbGroups2 );
                        SelectItem( cmbGroups2, cmbGroups2.Tag, Globals.Settings.DoorLimitAccessToGroup2, -1 );

                        FillComboGroups( cmbGroups3 );
                        SelectItem( cmbGroups3, cmbGroups3.Tag, Globals.Settings.DoorLimitAccessToGroup3, -1 );

                        FillComboGroups( cmbGroups4 );
                        SelectItem( cmbGroups4, cmbGroups4.Tag, Globals.Settings.DoorLimitAccessToGroup4, -1 );
                    }

                    chkDoorControl.Checked = Globals.Settings.DoorControl;
                    chkOpenBeep.Checked = Globals.Settings.DoorOpenBeep;
                    chkEchoAction.Checked = Globals.Settings.EchoComPortAction;
                    chkEnableKeypadControl.Checked = Globals.Settings.DoorKeypadControl;
                    tbOpenTime.Text = Globals.Settings.DoorOpenTime.ToString();
                   
                    // FillComboStatus adds status rows only when a login and a status table are
                    // cached. Before login this combo is empty, and SelectItem leaves it alone.
                    FillComboStatus( cmbStatuses, true );
                    SelectItem( cmbStatuses, null, Globals.Settings.DoorLimitAccessToStatus, -1 );

                    // Setting AllowGuests raises its handler, which shows the preregistered box or
                    // hides and clears it; the preregistered value is loaded right after.
                    chkDoorControlAllowGuests.Checked = Globals.Settings.DoorControlAllowGuests;
                    chkDoorControlOnlyPreregistered.Checked = Globals.Settings.DoorControlOnlyPreregistered;

                    // LoadRelays does nothing unless IoT door control is enabled in the stored
                    // settings.
                    LoadRelays( cbIotDevices, 1 );

                    tbOpenTime2.Text = Globals.Settings.DoorOpenTime2.ToString();
                    FillComboStatus( cmbStatuses2, true );
                    chkDoorControlAllowGuests2.Checked = Globals.Settings.DoorControlAllowGuests2;
                    chkDoorControlOnlyPreregistered2.Checked = Globals.Settings.DoorControlOnlyPreregistered2;
                    SelectItem( cmbStatuses2, cmbStatuses2.Tag, Globals.Settings.DoorLimitAccessToStatus2, -1 );

                    LoadRelays( cbIotDevices2, 2 );

                    tbOpenTime3.Text = Globals.Settings.DoorOpenTime3.ToString();
                    FillComboStatus( cmbStatuses3, true );
                    chkDoorControlAllowGuests3.Checked = Globals.Settings.DoorControlAllowGuests3;
                    chkDoorControlOnlyPreregistered3.Checked = Globals.Settings.DoorControlOnlyPreregistered3;
                    SelectItem( cmbStatuses3, cmbStatuses3.Tag, Globals.Settings.DoorLimitAccessToStatus3, -1 );

                    LoadRelays( cbIotDevices3, 3 );

                    tbOpenTime4.Text = Globals.Settings.DoorOpenTime4.ToString();
                    FillComboStatus( cmbStatuses4, true );
                    chkDoorControlAllowGuests4.Checked = Globals.Settings.DoorControlAllowGuests4;
                    chkDoorControlOnlyPreregistered4.Checked = Globals.Settings.DoorControlOnlyPreregistered4;
                    SelectItem( cmbStatuses4, cmbStatuses4.Tag, Globals.Settings.DoorLimitAccessToStatus4, -1 );

                    LoadRelays( cbIotDevices4, 4 );
                }
                #endregion
                #region tabAdvanced
                if( tcSettings.SelectedTab == tabAdvanced || sender == null )
                {
                    Trace.WriteLine( "[Settings]: Filling Advanced tab." );

                    chkSuppressMessages.Checked = Globals.Settings.SuppressMessages;
                    chkStartinTray.Checked = Globals.Settings.StartInTray;
                    chkUpdateKiosk.Checked = Globals.Settings.UpdateKiosk;
                    // A stored value outside 0 to 9999 makes NumericUpDown throw, and the catch
                    // below handles it.
                    numPurgeHistory.Value = Globals.Settings.PurgeHistory;
                    chkGuestSignOut.Checked = Globals.Settings.GuestSignOut;
                }
                #endregion

                UseWaitCursor = false;

            }
            catch( Exception ex )
            {
                // Every failure is reported as a database error, whatever its cause, with the
                // original exception kept as the inner one.
                AdvMessageBoxExt.Show( new Exception( "DB Error Occurred.", ex ), "Error" );
            }
        }

        /// <summary>
        /// Clears the combo before filling, so repeated refreshes do not pile up entries. Without a
        /// cached login and status table nothing is added, and SaveSetting keeps the stored status.
        /// </summary>
        private void FillComboStatus( AdvComboBox cmbStatuses, bool addDefault = false )
        {
            cmbStatuses.Items.Clear();
            cmbStatuses.BindingContext = new BindingContext();
            // The [DO NOT LIMIT] item, tag -1, is added only when status rows will follow, so
            // without a login the combo stays completely empty.
            if( addDefault && Globals.Board.CachedLoginCheck != null && Globals.Board.CachedAvailableStatuses != null )
                cmbStatuses.Items.Add( new Item( "[DO NOT LIMIT]", -1 ) );

            // Fill takes the first table of the cached status set, using its Status, StatusSys and
            // ColorCode columns.
            if( Globals.Board.CachedLoginCheck != null && Globals.Board.CachedAvailableStatuses != null )
                cmbStatuses.Fill( Globals.Board.CachedAvailableStatuses.Tables[0], "Status", "StatusSys", "ColorCode", null );
        }

        /// <summary>
        /// The [DO NOT LIMIT] item, tag -1, is added before the login test, so even without group
        /// rows the combo has one entry.
        /// </summary>
        private void FillComboGroups( AdvComboBox cmbGroups )
        {
            cmbGroups.Items.Clear();
            cmbGroups.Items.Add( new Item( "[DO NOT LIMIT]", -1 ) );

            if( Globals.Board.CachedLoginCheck != null && Globals.Board.CachedGroups != null )
                cmbGroups.Fill( Globals.Board.CachedGroups.Tables[0], "Name", "GroupSys", null, null );
        }

        /// <summary>
        /// Rebuilds the relay list for one door and binds it to that door's device combo. It runs
        /// only when relays are enabled in the stored settings. It loads the door's stored port and
        /// relay numbers, builds IOTDevice rows from the cached device table or a fresh fetch, puts
        /// a placeholder first and selects the stored device. Errors are shown in a message box and
        /// not passed on.
        /// </summary>
        private void LoadRelays( ComboBox cbIotDevices, uint comPortNumber )
        {
            try
            {
                var activeDeviceSys = 0;
                if( Globals.Settings.IoTDoorCtlEnabled )
                {
                    // Brings the check box in line with the stored flag. When called from the
                    // check box's own handler it is already true, so no second event follows.
                    chkIotRelay.Checked = Globals.Settings.IoTDoorCtlEnabled;
                    // A new list on every call: each combo keeps the list it was bound to, while
                    // the property moves on to the newest one.
                    RelaySettings = new List<IOTDevice>();
                    switch( comPortNumber )
                    {
                        case 1:
                            // NumericUpDown rejects values outside its range, so a stored relay
                            // number outside 1 to 8 throws into the catch below.
                            numIoTPortNumber.Value = Globals.Settings.IoTPortNumber;
                            numRelayNumber.Value = Globals.Settings.IoTRelayPort;
                            activeDeviceSys = Globals.Settings.IoTDeviceSys;
                            break;
                        case 2:
                            numIoTPortNumber2.Value = Globals.Settings.IoTPortNumber2;
                            numRelayNumber2.Value = Globals.Settings.IoTRelayPort2;
                            activeDeviceSys = Globals.Settings.IoTDeviceSys2;
                            break;
                        case 3:
                            numIoTPortNumber3.Value = Globals.Settings.IoTPortNumber3;
                            numRelayNumber3.Value = Globals.Settings.IoTRelayPort3;
                            activeDeviceSys = Globals.Settings.IoTDeviceSys3;
                            break;
                        case 4:
                            numIoTPortNumber4.Value = Globals.Settings.IoTPortNumber4;
                            numRelayNumber4.Value = Globals.Settings.IoTRelayPort4;
                            activeDeviceSys = Globals.Settings.IoTDeviceSys4;
                            break;
                    }

                    DataSet iOTDevicesTable;
                    // Uses the cached table when there is one and fetches it otherwise.
                    if( Globals.Board.CachedIotDevices == null )
                        iOTDevicesTable = Globals.Board.GetIotDevices();
                    else
                        iOTDevicesTable = Globals.Board.CachedIotDevices;

                    if( iOTDevicesTable != null )
                        foreach( DataRow iOTDevice in iOTDevicesTable.Tables[0].Rows )
                        {
                            IOTDevice relaySetting = new IOTDevice();
                            // A key that does not parse, or is zero or below, becomes -1.
                            Int32.TryParse( iOTDevice["IOTDeviceSys"].ToString(), out var val );
                            relaySetting.IOTDeviceSys = val > 0 ? val : -1;
                            relaySetting.IOTDeviceName = Convert.ToString( iOTDevice["IOTDeviceName"] );
                            relaySetting.IpAddress = Convert.ToString( iOTDevice["IPAddress"] );
                            relaySetting.Port = Convert.ToString( iOTDevice["Port"] );
                            relaySetting.DeviceTypeId = Convert.ToString( iOTDevice["DeviceTypeId"] );
                            relaySetting.CurrentValue = Convert.ToString( iOTDevice["CurrentValue"] );
                            RelaySettings.Add( relaySetting );
                        }

                    // Because the placeholder sits at index 0, every later lookup treats only
                    // indexes above 0 as a real device. Its port is "2000".
                    RelaySettings.Insert( 0, new IOTDevice { IOTDeviceSys = -1, 
                                                             IOTDeviceName = "Select a Relay",
                                                             Port = "2000" } );

                    // The combo gets its own BindingContext and is unbound before the member names
                    // are set and the new list is bound, so each door's combo tracks its own
                    // position.
                    cbIotDevices.BindingContext = new BindingContext();
                    cbIotDevices.DataSource = null;
                    cbIotDevices.ValueMember = "IOTDeviceSys";
                    cbIotDevices.DisplayMember = "IOTDeviceName";
                    cbIotDevices.DataSource = RelaySettings;
                    // Only a positive stored key is looked up. For stored key 12 found at index 3
                    // with port "5000", the combo shows row 3 and the door's port box becomes
                    // 5000, replacing the stored port number. A key that is not in the list leaves
                    // the selection the binding made.
                    if( activeDeviceSys > 0 )
                    {
                        var relayIndex =  RelaySettings.FindIndex( r => r.IOTDeviceSys == activeDeviceSys );
                        if( relayIndex > 0 )
                        {
                            cbIotDevices.SelectedIndex = relayIndex;
                            var portNumber = comPortNumber == 2 ? numIoTPortNumber2 : comPortNumber == 3 ? numIoTPortNumber3 : comPortNumber == 4 ? numIoTPortNumber4 : numIoTPortNumber;
                            // decimal.Parse throws on port text that is not a number, and the
                            // catch below shows the error.
                            portNumber.Value = decimal.Parse( RelaySettings[relayIndex].Port );
                        }
                    }
                }
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Copies one door's relay and guest settings into Globals.Settings. It writes only when
        /// relays are enabled in the stored settings or on the check box. When both are off it
        /// writes nothing, the door's guest flags included. Errors are shown and swallowed, so
        /// SaveSetting carries on.
        /// </summary>
        private void SaveRelay( ComboBox cbIotDevices, uint comPortNumber )
        {
            try
            {
                if( ( Globals.Settings.IoTDoorCtlEnabled || chkIotRelay.Checked ) )
                {
                    switch( comPortNumber )
                    {
                        case 1:
                            Globals.Settings.IoTPortNumber = (int)numIoTPortNumber.Value;
                            Globals.Settings.IoTRelayPort = (int)numRelayNumber.Value;

                            // The key is parsed from SelectedValue; the placeholder's -1 and any
                            // value that is not positive are stored as -1.
                            Int32.TryParse( cbIotDevices.SelectedValue.ToString(), out var iotDeviceSys );
                            Globals.Settings.IoTDeviceSys = iotDeviceSys > 0 ? iotDeviceSys : -1;
                            // IP address and device type are updated only for a real device past
                            // the placeholder; otherwise the previous values stay stored.
                            var relayIndex = RelaySettings.FindIndex( r => r.IOTDeviceSys == iotDeviceSys );
                            if( relayIndex > 0 )
                            {
                                Globals.Settings.IoTIpAddr = RelaySettings[relayIndex].IpAddress;
                                // A device type that does not parse, or is 0 or below, is stored
                                // as 1, while "3" stays 3.
                                Int32.TryParse( RelaySettings[relayIndex].DeviceTypeId, out var deviceTypeId );
                                Globals.Settings.IoTDeviceTypeId = ( deviceTypeId > 0 ? deviceTypeId : 1 );//Eventually, we'll support other brands and models. For now, force the default DeviceTypeId.
                            }
                            Globals.Settings.DoorControlAllowGuests = chkDoorControlAllowGuests.Checked;
                            Globals.Settings.DoorControlOnlyPreregistered = chkDoorControlOnlyPreregistered.Checked;
                            break;
                        // Cases 2 to 4 repeat case 1 with that door's numbered settings and
                        // controls.
                        case 2:
                            Globals.Settings.IoTPortNumber2 = (int)numIoTPortNumber2.Value;
                            Globals.Settings.IoTRelayPort2 = (int)numRelayNumber2.Value;

                            Int32.TryParse( cbIotDevices.SelectedValue.ToString(), out var iotDeviceSys2 );
                            Globals.Settings.IoTDeviceSys2 = iotDeviceSys2 > 0 ? iotDeviceSys2 : -1;
                            var relayIndex2 = RelaySettings.FindIndex( r => r.IOTDeviceSys == iotDeviceSys2 );
                            if( relayIndex2 > 0 )
                            {
                                Globals.Settings.IoTIpAddr2 = RelaySettings[relayIndex2].IpAddress;
                                Int32.TryParse( RelaySettings[relayIndex2].DeviceTypeId, out var deviceTypeId2 );
                                Globals.Settings.IoTDeviceTypeId2 = ( deviceTypeId2 > 0 ? deviceTypeId2 : 1 );//Eventually, we'll support other brands and models. For now, force the default DeviceTypeId.

                            }
                            Globals.Settings.DoorControlAllowGuests2 = chkDoorControlAllowGuests2.Checked;
                            Globals.Settings.DoorControlOnlyPreregistered2 = chkDoorControlOnlyPreregistered2.Checked;
                            break;
                        case 3:
                            Globals.Settings.IoTPortNumber3 = (int)numIoTPortNumber3.Value;
                            Globals.Settings.IoTRelayPort3 = (int)numRelayNumber3.Value;

                            Int32.TryParse( cbIotDevices.SelectedValue.ToString(), out var iotDeviceSys3 );
                            Globals.Settings.IoTDeviceSys3 = iotDeviceSys3 > 0 ? iotDeviceSys3 : -1;
                            var relayIndex3 = RelaySettings.FindIndex( r => r.IOTDeviceSys == iotDeviceSys3 );
                            if( relayIndex3 > 0 )
                            {
                                Globals.Settings.IoTIpAddr3 = RelaySettings[relayIndex3].IpAddress;
                                Int32.TryParse( RelaySettings[relayIndex3].DeviceTypeId, out var deviceTypeId3 );
                                Globals.Settings.IoTDeviceTypeId3 = (deviceTypeId3 > 0 ? deviceTypeId3 : 1);//Eventually, we'll support other brands and models. For now, force the default DeviceTypeId.

                            }
                            Globals.Settings.DoorControlAllowGuests3 = chkDoorControlAllowGuests3.Checked;
                            Globals.Settings.DoorControlOnlyPreregistered3 = chkDoorControlOnlyPreregistered3.Checked;
                            break;
                        case 4:
                            Globals.Settings.IoTPortNumber4 = (int)numIoTPortNumber4.Value;
                            Globals.Settings.IoTRelayPort4 = (int)numRelayNumber4.Value;

                            Int32.TryParse( cbIotDevices.SelectedValue.ToString(), out var iotDeviceSys4 );
                            Globals.Settings.IoTDeviceSys4 = iotDeviceSys4 > 0 ? iotDeviceSys4 : -1;
                            var relayIndex4 = RelaySettings.FindIndex( r => r.IOTDeviceSys == iotDeviceSys4 );
                            if( relayIndex4 > 0 )
                            {
                                Globals.Settings.IoTIpAddr4 = RelaySettings[relayIndex4].IpAddress;
                                Int32.TryParse( RelaySettings[relayIndex4].DeviceTypeId, out var deviceTypeId4 );
                                Globals.Settings.IoTDeviceTypeId4 = ( deviceTypeId4 > 0 ? deviceTypeId4 : 1 );//Eventually, we'll support other brands and models. For now, force the default DeviceTypeId.

                            }
                            Globals.Settings.DoorControlAllowGuests4 = chkDoorControlAllowGuests4.Checked;
                            Globals.Settings.DoorControlOnlyPreregistered4 = chkDoorControlOnlyPreregistered4.Checked;
                            break;
                    }
                }
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        private int SetActiveDeviceSys( ComboBox comboBox )
        {
            var activeDeviceSys = 0;
            try
            {
                var relayIndex = RelaySettings.FindIndex( r => r.IOTDeviceSys == activeDeviceSys );
                if( relayIndex > 0 )
                {
                    cbIotDevices.SelectedIndex = relayIndex;
                    numIoTPortNumber.Value = decimal.Parse( RelaySettings[relayIndex].Port );
                    if( RelaySettings[relayIndex].Terminal != null )
                    {
                        numRelayNumber.Value = decimal.Parse( RelaySettings[relayIndex].Terminal );

                        NeedRestartEBServer = true;

                        return activeDeviceSys;
                    }
                }

                return activeDeviceSys;
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
                return activeDeviceSys;
            }
        }

        #endregion

        #region Value_Changed Functions

        /// <summary>
        /// While UseWaitCursor is true nothing happens. For the status AdvComboBoxes the tag is
        /// compared with the saved value, and Apply is enabled only on a real difference. Every
        /// other sender, the port combos among them, enables Apply outright.
        /// </summary>
        private void Value_Changed( object sender, EventArgs e )
        {
            try
            {
                // Senders that are not AdvComboBoxes take the second branch: check boxes, radio
                // buttons, the plain baud and device combos, the relay manager button and the
                // relay check box.
                if( sender is AdvComboBox cb && !UseWaitCursor )
                {
                    int OriginalSetting;
                    if( cb == cmbGroups ) OriginalSetting = Globals.Settings.DoorLimitAccessToGroup;
                    else if( cb == cbStatus1 ) OriginalSetting = Globals.Settings.StatusSys1;
                    else if( cb == cbStatus2 ) OriginalSetting = Globals.Settings.StatusSys2;
                    else if( cb == cbStatus3 ) OriginalSetting = Globals.Settings.StatusSys3;
                    else if( cb == cbStatus4 ) OriginalSetting = Globals.Settings.StatusSys4;
                    else if( cb == cbOnlyIfStatus1 ) OriginalSetting = Globals.Settings.OnlyIfStatusSys1;
                    else if( cb == cbOnlyIfStatus2 ) OriginalSetting = Globals.Settings.OnlyIfStatusSys2;
                    else if( cb == cbOnlyIfStatus3 ) OriginalSetting = Globals.Settings.OnlyIfStatusSys3;
                    else if( cb == cbOnlyIfStatus4 ) OriginalSetting = Globals.Settings.OnlyIfStatusSys4;
                    else
                    {
                        btnApply.Enabled = true;
                        btnSave.Enabled = true;
                        return;
                    }

                    // With StatusSys1 stored as 4, picking the item tagged 4 leaves the buttons as
                    // they are, while picking tag 6 switches them on. This handler only ever
                    // switches the buttons on, never off.
                    if( Convert.ToInt32( ( (Item)cb.SelectedItem ).Tag ) != OriginalSetting )
                    {
                        btnApply.Enabled = true;
                        btnSave.Enabled = true;
                    }
                }
                else if( !UseWaitCursor )
                {
                    try
                    {
                        btnApply.Enabled = true;
                        btnSave.Enabled = true;
                    }
                    catch( Exception ex2 )
                    {
                        Console.WriteLine( ex2 );
                    }
                }
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Fires both for the button being unchecked and for the one being checked. The port combo
        /// is disabled while None is chosen, even during fills; only the Apply tracking in
        /// Value_Changed is skipped while the form is busy.
        /// </summary>
        private void Port1Option_CheckedChanged( object sender, EventArgs e )
        {
            try
            {
                cbPort1.Enabled = !rbNone1.Checked;
                Value_Changed( sender, e );
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Opens the relay manager with door 1's stored device key and the current device rows,
        /// then writes its results back through the board. On OK with at least one row, each row
        /// whose key is not -1 is sent with a final argument of 1, and each deleted row with a
        /// positive key is sent with 0. The device list is then fetched again, all four device
        /// combos are reloaded, and Value_Changed switches Apply on.
        /// </summary>
        private void BtnRelayMgr_Click( object sender, EventArgs e )
        {
            try
            {
                Cursor.Current = Cursors.AppStarting;
                var frmRelay = new frmRelay();
                frmRelay.ActiveDeviceSys = Globals.Settings.IoTDeviceSys;
                DataSet iOTDevicesTable;
                if( Globals.Board.CachedIotDevices == null )
                    iOTDevicesTable = Globals.Board.GetIotDevices();
                else
                    iOTDevicesTable = Globals.Board.CachedIotDevices;

                if( iOTDevicesTable != null )
                    foreach( DataRow iOTDevice in iOTDevicesTable.Tables[0].Rows )
                    {
                        // Rows are mapped the same way as in LoadRelays, but without the
                        // placeholder.
                        IOTDevice relaySetting = new IOTDevice();
                        Int32.TryParse( iOTDevice["IOTDeviceSys"].ToString(), out var val );
                        relaySetting.IOTDeviceSys = val > 0 ? val : -1;
                        relaySetting.IOTDeviceName = Convert.ToString( iOTDevice["IOTDeviceName"] );
                        relaySetting.IpAddress = Convert.ToString( iOTDevice["IPAddress"] );
                        relaySetting.Port = Convert.ToString( iOTDevice["Port"] );
                        relaySetting.DeviceTypeId = Convert.ToString( iOTDevice["DeviceTypeId"] );
                        relaySetting.CurrentValue = Convert.ToString( iOTDevice["CurrentValue"] );
                        frmRelay.RelaySettings.Add( relaySetting );
                    }

                if( frmRelay.ShowDialog() == DialogResult.OK && frmRelay.RelaySettings.Count > 0)
                {
                    foreach(IOTDevice RelayResult in frmRelay.RelaySettings)
                    {
                        if(RelayResult.IOTDeviceSys != -1)
                            Globals.Board.InsertUpdateIOTDevice( RelayResult.IOTDeviceSys, RelayResult.IOTDeviceName, RelayResult.IpAddress, RelayResult.Port, 1);
                    }
                    foreach( IOTDevice RelayResult in frmRelay.DeleteRelays )
                    {
                        if( RelayResult.IOTDeviceSys > 0 )
                            Globals.Board.InsertUpdateIOTDevice( RelayResult.IOTDeviceSys, RelayResult.IOTDeviceName, RelayResult.IpAddress, RelayResult.Port, 0 );
                    }

                    Globals.Board.GetIotDevices();
                    LoadRelays( cbIotDevices, 1 ); LoadRelays( cbIotDevices2, 2 ); LoadRelays( cbIotDevices3, 3 ); LoadRelays( cbIotDevices4, 4 );
                    Value_Changed( sender, e );

                    Cursor.Current = Cursors.Default;
                }
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Wired to the relay number, some port number, purge history and third open-time controls,
        /// and compares each of them with its saved setting.
        /// </summary>
        private void NumRelayNumber_ValueChanged( object sender, EventArgs e )
        {
            Trace.WriteLine( (int)numRelayNumber3.Value );
            if( !UseWaitCursor )
            {
                // The decimal control values are compared numerically with the int settings, so
                // relay 3 against a stored 3 counts as equal. The open time is compared as text,
                // so "010" differs from a stored 10. Nothing here switches the buttons off.
                if( Globals.Settings.IoTPortNumber != numIoTPortNumber.Value ||
                    Globals.Settings.IoTPortNumber2 != numIoTPortNumber2.Value ||
                    Globals.Settings.IoTPortNumber3 != numIoTPortNumber3.Value ||
                    Globals.Settings.IoTPortNumber4 != numIoTPortNumber4.Value ||
                    Globals.Settings.IoTRelayPort != numRelayNumber.Value ||
                    Globals.Settings.IoTRelayPort2 != numRelayNumber2.Value ||
                    Globals.Settings.IoTRelayPort3 != numRelayNumber3.Value ||
                    Globals.Settings.IoTRelayPort4 != numRelayNumber4.Value ||
                    Globals.Settings.PurgeHistory != numPurgeHistory.Value ||
                    Globals.Settings.DoorOpenTime3.ToString() != tbOpenTime3.Text )
                {
                    btnApply.Enabled = true;
                    btnSave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// While cmbGroups has a selection, the group and status combo of each door is compared with
        /// its setting. With no selection the relay keys and port numbers are compared instead. A
        /// null SelectedValue converts to 0.
        /// </summary>
        private void DoorControl_SelectedIndexChanged( object sender, EventArgs e )
        {
            try
            {
                if( cmbGroups.SelectedItem != null )
                {
                    // Only ComboBox senders are checked, and only outside fills; a combo that is
                    // not in the list below ends the handler.
                    if( sender is ComboBox cb && !UseWaitCursor )
                    {
                        int OriginalSetting;
                        if( cb == cmbGroups ) OriginalSetting = Globals.Settings.DoorLimitAccessToGroup;
                        else if( cb == cbStatus1 ) OriginalSetting = Globals.Settings.StatusSys1;
                        else if( cb == cbStatus2 ) OriginalSetting = Globals.Settings.StatusSys2;
                        else if( cb == cmbGroups2 ) OriginalSetting = Globals.Settings.DoorLimitAccessToGroup2;
                        else if( cb == cmbGroups3 ) OriginalSetting = Globals.Settings.DoorLimitAccessToGroup3;
                        else if( cb == cmbGroups4 ) OriginalSetting = Globals.Settings.DoorLimitAccessToGroup4;
                        else if( cb == cmbStatuses ) OriginalSetting = Globals.Settings.DoorLimitAccessToStatus;
                        else if( cb == cmbStatuses2 ) OriginalSetting = Globals.Settings.DoorLimitAccessToStatus2;
                        else if( cb == cmbStatuses3 ) OriginalSetting = Globals.Settings.DoorLimitAccessToStatus3;
                        else if( cb == cmbStatuses4 ) OriginalSetting = Globals.Settings.DoorLimitAccessToStatus4;
                        else return;

                        if( Convert.ToInt32( ( (Item)cb.SelectedItem ).Tag ) != OriginalSetting )
                        {
                            btnApply.Enabled = true;
                            btnSave.Enabled = true;
                        }
                    }
                }
                else if( Globals.Settings.IoTDeviceSys != Convert.ToInt32( cbIotDevices.SelectedValue ) ||
                    Globals.Settings.IoTDeviceSys2 != Convert.ToInt32( cbIotDevices2.SelectedValue ) ||
                    Globals.Settings.IoTDeviceSys3 != Convert.ToInt32( cbIotDevices3.SelectedValue ) ||
                    Globals.Settings.IoTDeviceSys4 != Convert.ToInt32( cbIotDevices4.SelectedValue ) ||
                    Globals.Settings.IoTPortNumber != Convert.ToInt32( numIoTPortNumber.Value ) ||
                    Globals.Settings.IoTPortNumber2 != Convert.ToInt32( numIoTPortNumber2.Value ) ||
                    Globals.Settings.IoTPortNumber3 != Convert.ToInt32( numIoTPortNumber3.Value ) ||
                    Globals.Settings.IoTPortNumber4 != Convert.ToInt32( numIoTPortNumber4.Value ))
                {
                    btnApply.Enabled = true;
                    btnSave.Enabled = true;
                }

            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        private void CbIotDevices_SelectedIndexChanged( object sender, EventArgs e )
        {
            try
            {
                if( cbIotDevices.SelectedIndex >= 0 && RelaySettings[cbIotDevices.SelectedIndex].Port != null )
                {
                    numIoTPortNumber.Value = decimal.Parse( RelaySettings[cbIotDevices.SelectedIndex].Port );
                    NeedRestartEBServer = true;
                }
                Value_Changed( sender, e );
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Writes the flag to Globals.Settings at once, before any Apply, so closing with Cancel
        /// keeps it. Turning it on enables the four device combos, fetches the device list if none
        /// is cached and reloads each door's relays. Turning it off only disables the combos and
        /// leaves their values. Both ways raise the server restart flag and switch Apply on.
        /// </summary>
        private void ChkIotRelay_CheckedChanged( object sender, EventArgs e )
        {
            try
            {
                Globals.Settings.IoTDoorCtlEnabled = chkIotRelay.Checked;
                if( chkIotRelay.Checked )
                {
                    cbIotDevices.Enabled = true;
                    cbIotDevices2.Enabled = true;
                    cbIotDevices3.Enabled = true;
                    cbIotDevices4.Enabled = true;
                    if( Globals.Board.CachedIotDevices == null )
                        Globals.Board.GetIotDevices();

                    LoadRelays( cbIotDevices, 1 );
                    LoadRelays( cbIotDevices2, 2 );
                    LoadRelays( cbIotDevices3, 3 );
                    LoadRelays( cbIotDevices4, 4 );
                }
                else
                {
                    cbIotDevices.Enabled = false;
                    cbIotDevices2.Enabled = false;
                    cbIotDevices3.Enabled = false;
                    cbIotDevices4.Enabled = false;
                }
                Value_Changed( sender, e );
                NeedRestartEBServer = true;
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }

        }

        /// <summary>
        /// Copies the selected device's port into door 1's port box, taking the row from
        /// RelaySettings at the combo's index. The placeholder at index 0 and an empty selection
        /// (-1) are ignored. A port that does not parse, or is 1 or less, gives 1, so "2000" gives
        /// 2000 and an empty port gives 1.
        /// </summary>
        private void CbIotDevices_IndexChanged( object sender, EventArgs e )
        {
            try
            {
                if( !( sender is ComboBox cb ) || cb.SelectedIndex <= 0 )
                    return;
                decimal devicePort = decimal.One;
                decimal val = decimal.One;
                // TryParse sets val to 0 on failure, which the test below treats like any port of
                // 1 or less.
                decimal.TryParse( RelaySettings[cb.SelectedIndex].Port, out val );
                if( val > decimal.One )
                {
                    devicePort = decimal.Parse( RelaySettings[cb.SelectedIndex].Port );
                }
                numIoTPortNumber.Value = devicePort;
                Value_Changed( sender, e );
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Same as door 1's handler, writing into numIoTPortNumber2. That box is wired to
        /// NumRelayNumber_ValueChanged, which also compares the new port.
        /// </summary>
        private void CbIotDevices2_IndexChanged( object sender, EventArgs e )
        {
            try
            {
                if( !(sender is ComboBox cb) || cb.SelectedIndex <= 0 )
                    return;
                decimal devicePort = decimal.One;
                decimal val = decimal.One;
                decimal.TryParse( RelaySettings[cb.SelectedIndex].Port, out val );
                if( val > decimal.One )
                {
                    devicePort = decimal.Parse( RelaySettings[cb.SelectedIndex].Port );
                }
                numIoTPortNumber2.Value = devicePort;
                Value_Changed( sender, e );
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Same as door 1's handler, writing into numIoTPortNumber3, whose changes
        /// NumRelayNumber_ValueChanged also compares.
        /// </summary>
        private void CbIotDevices3_IndexChanged( object sender, EventArgs e )
        {
            try
            {
                if( !( sender is ComboBox cb ) || cb.SelectedIndex <= 0 )
                    return;
                decimal devicePort = decimal.One;
                decimal val = decimal.One;
                decimal.TryParse( RelaySettings[cb.SelectedIndex].Port, out val );
                if( val > decimal.One )
                {
                    devicePort = decimal.Parse( RelaySettings[cb.SelectedIndex].Port );
                }
                numIoTPortNumber3.Value = devicePort;
                Value_Changed( sender, e );
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Same as door 1's handler, writing into door 4's port box.
        /// </summary>
        private void CbIotDevices4_IndexChanged( object sender, EventArgs e )
        {
            try
            {
                if( !( sender is ComboBox cb ) || cb.SelectedIndex <= 0 )
                    return;
                decimal devicePort = decimal.One;
                decimal val = decimal.One;
                decimal.TryParse( RelaySettings[cb.SelectedIndex].Port, out val );
                if( val > decimal.One )
                {
                    devicePort = decimal.Parse( RelaySettings[cb.SelectedIndex].Port );
                }
                numIoTPortNumber4.Value = devicePort;
                Value_Changed( sender, e );
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Shared by the server, user name, password and comment boxes and by the open time boxes
        /// of doors 1, 2 and 4; door 3's box is wired to NumRelayNumber_ValueChanged. It ignores
        /// the busy flag, so filling these boxes can switch the buttons on, which SettingsForm_Load
        /// corrects afterwards. Open times are compared as text, so "010" differs from a stored 10.
        /// </summary>
        private void TbEBUsername_TextChanged( object sender, EventArgs e )
        {
            try
            {
                if( Globals.Settings.EBServer != tbEBServer.Text ||
                Globals.Settings.EBUserName != tbEBUsername.Text ||
                Globals.Settings.DefaultComment != tbComment.Text ||
                Globals.Settings.EBPassword != tbEBPassword.Text ||
                Globals.Settings.DoorOpenTime.ToString() != tbOpenTime.Text ||
                Globals.Settings.DoorOpenTime2.ToString() != tbOpenTime2.Text ||
                Globals.Settings.DoorOpenTime4.ToString() != tbOpenTime4.Text )
                {
                    btnApply.Enabled = true;
                    btnSave.Enabled = true;
                }
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Serves both guest check boxes of door 1; the allow box is told apart by its Tag
        /// "AllowGuests". Unchecking it hides and clears the preregistered box. That clearing
        /// raises this handler again with the preregistered box as sender, which only runs the
        /// comparison.
        /// </summary>
        private void ChkDoorControlAllowGuests_CheckedChanged( object sender, EventArgs e )
        {
            try
            {
                if( !UseWaitCursor && ( Globals.Settings.DoorControlAllowGuests != chkDoorControlAllowGuests.Checked ||
                Globals.Settings.DoorControlOnlyPreregistered != chkDoorControlOnlyPreregistered.Checked ) )
                {
                    btnApply.Enabled = true;
                    btnSave.Enabled = true;
                }

                if( sender is CheckBox cb && cb.Tag != null && cb.Tag.ToString() == "AllowGuests" )
                {
                    if( cb.Checked ) chkDoorControlOnlyPreregistered.Visible = true;
                    else
                    {
                        chkDoorControlOnlyPreregistered.Visible = false;
                        chkDoorControlOnlyPreregistered.Checked = false;
                    }
                }
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Door 2 version of door 1's guest handler, working on the numbered settings and boxes.
        /// </summary>
        private void ChkDoorControlAllowGuests2_CheckedChanged( object sender, EventArgs e )
        {
            try
            {
                if( !UseWaitCursor && ( Globals.Settings.DoorControlAllowGuests2 != chkDoorControlAllowGuests2.Checked ||
                Globals.Settings.DoorControlOnlyPreregistered2 != chkDoorControlOnlyPreregistered2.Checked ) )
                {
                    btnApply.Enabled = true;
                    btnSave.Enabled = true;
                }

                if( sender is CheckBox cb && cb.Tag != null && cb.Tag.ToString() == "AllowGuests" )
                {
                    if( cb.Checked ) chkDoorControlOnlyPreregistered2.Visible = true;
                    else
                    {
                        chkDoorControlOnlyPreregistered2.Visible = false;
                        chkDoorControlOnlyPreregistered2.Checked = false;
                    }
                }
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Door 3 version of door 1's guest handler, working on the numbered settings and boxes.
        /// </summary>
        private void ChkDoorControlAllowGuests3_CheckedChanged( object sender, EventArgs e )
        {
            try
            {
                if( !UseWaitCursor && ( Globals.Settings.DoorControlAllowGuests3 != chkDoorControlAllowGuests3.Checked ||
                Globals.Settings.DoorControlOnlyPreregistered3 != chkDoorControlOnlyPreregistered3.Checked ) )
                {
                    btnApply.Enabled = true;
                    btnSave.Enabled = true;
                }

                if( sender is CheckBox cb && cb.Tag != null && cb.Tag.ToString() == "AllowGuests" )
                {
                    if( cb.Checked ) chkDoorControlOnlyPreregistered3.Visible = true;
                    else
                    {
                        chkDoorControlOnlyPreregistered3.Visible = false;
                        chkDoorControlOnlyPreregistered3.Checked = false;
                    }
                }
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Door 4 version of door 1's guest handler, working on the numbered settings and boxes.
        /// </summary>
        private void ChkDoorControlAllowGuests4_CheckedChanged( object sender, EventArgs e )
        {
            try
            {
                if( !UseWaitCursor && ( Globals.Settings.DoorControlAllowGuests4 != chkDoorControlAllowGuests4.Checked ||
                Globals.Settings.DoorControlOnlyPreregistered4 != chkDoorControlOnlyPreregistered4.Checked ) )
                {
                    btnApply.Enabled = true;
                    btnSave.Enabled = true;
                }

                if( sender is CheckBox cb && cb.Tag != null && cb.Tag.ToString() == "AllowGuests" )
                {
                    if( cb.Checked ) chkDoorControlOnlyPreregistered4.Visible = true;
                    else
                    {
                        chkDoorControlOnlyPreregistered4.Visible = false;
                        chkDoorControlOnlyPreregistered4.Checked = false;
                    }
                }
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// SaveSetting does not write this flag. It reaches Globals.Settings here as soon as the
        /// box changes, including when TcSettings_SelectedIndexChanged loads it, and it stays there
        /// if the dialog is cancelled.
        /// </summary>
        private void chkSignOutGuests_CheckedChanged( object sender, EventArgs e )
        {
            try
            {
                Globals.Settings.GuestSignOut = chkGuestSignOut.Checked;
                Value_Changed( sender, e );
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Port 2 version of Port1Option_CheckedChanged: the port combo is disabled while None is
        /// chosen.
        /// </summary>
        private void Port2Option_CheckedChanged( object sender, EventArgs e )
        {
            try
            {
                cbPort2.Enabled = !rbNone2.Checked;
                Value_Changed( sender, e );
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Port 3 version of Port1Option_CheckedChanged: the port combo is disabled while None is
        /// chosen.
        /// </summary>
        private void Port3Option_CheckedChanged( object sender, EventArgs e )
        {
            try
            {
                cbPort3.Enabled = !rbNone3.Checked;
                Value_Changed( sender, e );
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }

        /// <summary>
        /// Port 4 version of Port1Option_CheckedChanged: the port combo is disabled while None is
        /// chosen.
        /// </summary>
        private void Port4Option_CheckedChanged( object sender, EventArgs e )
        {
            try
            {
                cbPort4.Enabled = !rbNone4.Checked;
                Value_Changed( sender, e );
            }
            catch( Exception ex )
            {
                AdvMessageBoxExt.Show( ex );
            }
        }
        #endregion
    }
}
