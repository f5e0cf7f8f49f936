/*
 * Turns user IDs that arrive on serial ports, or that the application passes to SendData, into
 * status changes. Each attempt is logged as a line under one log header, and a door relay may be
 * opened afterwards. The constructor wires the DACom events. Init must run before any IDs are
 * handled, because it creates the settings and board, checks the database login, opens the ports
 * for the Device source, and stores LogHeaderID, which every later line is tied to.
 * coms_DataReceived handles each ID through lookup, status change, the door checks in
 * LimitAccessToDoorControl, SendDoorControlAsync and an optional kiosk refresh. Each port's Cache
 * holds a partial ID between reads, and Dispose sets IsClosing so that door-close work still
 * waiting stops early.
 */
using HelperLibrary;
using RelayFormApp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;

using DAType;

namespace DAEBPunch
{
    #region Listener

    /// <summary>
    /// Owns one DACom and, through Dispose, the board as well, including a board handed to the
    /// two-argument constructor.
    /// </summary>
    public class EBPunchListener : IDisposable
    {
        /// <summary>
        /// Stays null until Init stores the new header's ID. The serial-debug overload of
        /// InsertLogLineMessage sets it to 0 if it is still null, and coms_DataReceived logs under
        /// 0 while it is null.
        /// </summary>
        public int? LogHeaderID;
        private DASetting settings;
        private DABoard board;
        private ActionStatus actionStatus;
        private DACom coms;
        /// <summary>
        /// Set only by Dispose. thDoorControl polls it so that a queued door close returns without
        /// touching the ports once disposal has begun.
        /// </summary>
        private Boolean isClosing = false;
        public Boolean IsClosing
        {
            get { return isClosing; }
            set { isClosing = value; }
        }
        public event EventHandler<EBPunchListenerEventArgs> HeaderInserted;
        public event EventHandler<EBPunchListenerEventArgs> LineInserted;
        public event EventHandler<EBPunchListenerEventArgs> UnhandledError;
        /// <summary>
        /// Device opens the serial ports in Init and rejects SendData. The two-argument constructor
        /// switches this to User, which opens no ports and takes input only through SendData.
        /// </summary>
        private SourceType source = SourceType.Device;
        private DateTime actionDateTime = DateTime.Now;
        #region Public Properties

        /// <summary>
        /// Maps the input source to the UI kind written to the log header and passed in every
        /// event: Device gives Windows_Service, User gives Application.
        /// </summary>
        public SourceUIType SourceUI
        {
            get
            {
                return (source == SourceType.Device) ? SourceUIType.Windows_Service : SourceUIType.Application;
            }
        }

        /// <summary>
        /// Returns -1 when there is no board, no cached login, or no organization value. Init
        /// writes this value into the header, and coms_DataReceived compares it with the
        /// organization of each looked-up user.
        /// </summary>
        public int OrganizationSys
        {
            get
            {
                if (board != null && board.CachedLoginCheck != null)
                {
                    if (board.OrganizationSys.HasValue == true)
                    {
                        return board.OrganizationSys.Value;
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// Returns an empty string in the same cases where OrganizationSys returns -1, so the
        /// header insert never gets a null name from here.
        /// </summary>
        public String OrganizationName
        {
            get
            {
                if (board != null && board.CachedLoginCheck != null)
                {
                    if (board.OrgName != null)
                    {
                        return board.OrgName;
                    }
                }
                return "";
            }
        }
        public DABoard Board
        {
            get { return board; }
        }
        public DASetting Settings
        {
            get { return settings; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves board and settings null so that Init creates them. The source stays Device, so
        /// Init will open the serial ports.
        /// </summary>
        public EBPunchListener()
        {
            this.coms = new DACom();
            this.coms.DataReceived += new EventHandler<EBSerialDataReceivedEventArgs>(coms_DataReceived);
            this.coms.ErrorReceived += new SerialErrorReceivedEventHandler(Com_ErrorReceived);
            this.coms.LogChanged += new EventHandler<EBSerialLogEventArgs>(Com_LogChanged);
        }

        /// <summary>
        /// Chains to the parameterless constructor so the port events are wired the same way.
        /// Because board is already set, Init neither creates the board nor calls board.Init.
        /// </summary>
        public EBPunchListener(DABoard board, DASetting settings)
            : this()
        {
            this.board = board;
            this.settings = settings;
            this.source = SourceType.User;
        }
        #endregion
        /// <summary>
        /// Uses two separate try blocks. A failure in setup (settings, board, login or ports) marks
        /// actionStatus Failed but does not stop the second block, so the failure is still written
        /// as a header and a Started line. If setup left board null, the header insert throws, and
        /// that exception is reported through UnhandledError instead of HeaderInserted.
        /// </summary>
        public void Init()
        {
            string message = "";
            try
            {
                if (settings == null)
                {
                    settings = new DASetting();
                }
                if (board == null)
                {
                    board = new DABoard(settings);
                    board.Init();
                }
                // Throws when the stored credentials are rejected. That skips opening the ports
                // and records a Failed header.
                LoginCheck();

                if (source == SourceType.Device)
                {
                    // The baud arguments come in pairs: Baud1 and Baud2 follow the Com2 settings,
                    // and Baud3 and Baud4 follow the Com4 settings.
                    this.coms.InitializePorts(settings.RemoveLeadingDigit
                        , settings.Com1, settings.Com1Option,
                    settings.Com2, settings.Com2Option, settings.Baud1, settings.Baud2, settings.Com3, settings.Com3Option,
                        settings.Com4, settings.Com4Option, settings.Baud3, settings.Baud4);

                }
                // Reached only when every setup step above finished without throwing.
                actionStatus = ActionStatus.Succeeded;
            }
            catch (Exception ex)
            {
                actionStatus = ActionStatus.Failed;
                message += String.Format("{0}\r\n\r\n", AdvMessageBox.PrintExceptionRec(ex));
            }
            try
            {
                // The message is empty on success and holds the setup exception text on failure,
                // so a Failed header carries its own cause.
                board.LogHeaderTA.InsertLogHeader(settings.EBUserName ?? string.Empty,
                                                  settings.EBServer ?? string.Empty,
                                                  OrganizationSys,
                                                  OrganizationName ?? string.Empty,
                                                  DateTime.Now, actionStatus.ToString()
                                                  , message ?? string.Empty, SourceUI.ToString());

                // Takes the newest header of this source as the one just inserted. Every later
                // log line is tied to this ID.
                this.LogHeaderID = board.LogHeaderTA.GetLastHeader(SourceUI.ToString());
                if (HeaderInserted != null)
                {
                    this.HeaderInserted.Invoke(this, new EBPunchListenerEventArgs(SourceUI, this.LogHeaderID, message));
                }
                // Writes the Started line under the new header. The overload skips the write
                // silently if LogHeaderID came back null.
                this.InsertLogLineMessage(message ?? string.Empty, ActionInfo.Started, actionStatus);
            }
            catch (Exception ex)
            {
                actionStatus = ActionStatus.Failed;
                message += String.Format("{0}\r\n\r\n", AdvMessageBox.PrintExceptionRec(ex));
                if (this.UnhandledError != null)
                {
                    this.UnhandledError.Invoke(this, new EBPunchListenerEventArgs(SourceUI, this.LogHeaderID, message));
                }
            }
            // The message is non-empty only when one of the two catch blocks appended exception
            // text.
            if (String.IsNullOrEmpty(message) == false)
            {
                Trace.WriteLine(message);
            }
        }
        /// <summary>
        /// Always traces the port log. A database line is written only when ShowSerialPortDebugInfo
        /// is on, and it goes through the overload that also works before any header exists.
        /// </summary>
        void Com_LogChanged(object sender, EBSerialLogEventArgs e)
        {
            Trace.WriteLine(string.Format("[Com LogChanged]: PortName= {0}, BaudRate= {1}, ComRawData= {2}, ComDataHex= {3}, Message= {4}"
                , e.Com.PortName, e.Com.BaudRate, e.ComRawData, e.ComDataHex, e.Message));
            if (settings.ShowSerialPortDebugInfo == true)
            {

                this.InsertLogLineMessage(e.Com, e.Message, e.ComRawData, e.ComDataHex, ActionStatus.Succeeded);
            }
        }
        /// <summary>
        /// The sender is traced as an EBSerialPort when the cast succeeds, and by event type alone
        /// when it does not. With debug info on, a Failed line is written that carries the port
        /// details.
        /// </summary>
        void Com_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            EBSerialPort com = (sender as EBSerialPort);
            if (com != null)
            {
                Trace.WriteLine(string.Format("[Com ErrorReceived]: PortName= {0}, BaudRate= {1}, EventType={2}"
                , com.PortName, com.BaudRate, e.EventType));
            }
            else
            {
                Trace.WriteLine(string.Format("[Com ErrorReceived]: EventType={0}", e.EventType));
            }
            if (settings.ShowSerialPortDebugInfo == true)
            {
                this.InsertLogLineMessage(sender as EBSerialPort, e.EventType.ToString(), null, null, ActionStatus.Failed);
            }
        }
        /// <summary>
        /// Writes a general line with no user or port columns. The ActionInfo goes in brackets in
        /// the status-name column, so Started is stored as "[Started]" with white colour "FFFFFF".
        /// The line is skipped while there is no board or header. The new line's ID is taken as the
        /// highest ID in the table and is passed on in LineInserted.
        /// </summary>
        public void InsertLogLineMessage(String message, ActionInfo info, ActionStatus aStatus)
        {
            int? lineID = null;
            if (board != null && this.LogHeaderID != null)
            {

                board.LogLineTA.InsertLogLine(this.source.ToString(), DateTime.Now, message, null, null, null, this.LogHeaderID.Value, null, null,
                    null, this.coms.SerialStripLeadingDigit ? 1 : 0, null, String.Format("[{0}]", info.ToString()), "FFFFFF"
                    , aStatus.ToString(), null
                    , null);
                lineID = board.LogLineTA.GetMaxID();
                if (this.LineInserted != null)
                {
                    this.LineInserted.Invoke(this, new EBPunchListenerEventArgs(SourceUI, this.LogHeaderID, message, lineID));
                }

            }
        }

        /// <summary>
        /// Logs a port event. The message column is left empty, the bracketed text goes in the
        /// status-name column, and the port's name, option, baud and hex data fill their columns.
        /// Failed lines get colour "88FFFF" and all others get "FFFFFF".
        /// </summary>
        public void InsertLogLineMessage(EBSerialPort com, String message, String comRawData, String comDataHex, ActionStatus aStatus)
        {
            int? lineID = null;
            if (this.LogHeaderID == null)
            {
                // Lets port events that arrive before Init's header still be logged, under header
                // 0. Init later replaces this 0 with the real header ID.
                this.LogHeaderID = 0;
            }
            if (board != null && this.LogHeaderID != null)
            {
                board.LogLineTA.InsertLogLine(this.source.ToString(), DateTime.Now, "", null, null, null, this.LogHeaderID.Value,
                    com.PortName, com.ComOption.ToString(), com.BaudRate, this.coms.SerialStripLeadingDigit ? 1 : 0, null, String.Format("[{0}]", message), aStatus == ActionStatus.Failed ? "88FFFF" : "FFFFFF"
                    , aStatus.ToString(), comDataHex
                    , null);
                lineID = board.LogLineTA.GetMaxID();
                if (this.LineInserted != null)
                {
                    this.LineInserted.Invoke(this, new EBPunchListenerEventArgs(SourceUI, this.LogHeaderID, message, lineID));
                }
            }
        }

        /// <summary>
        /// Feeds an ID typed in by the user through the same path as serial input, with no port
        /// attached and the caller's StatusSys. Both exceptions are thrown to the caller before
        /// anything is logged.
        /// </summary>
        public void SendData(int StatusSys, String UserID)
        {
            Trace.WriteLine(string.Format("[SendData]: Source= {0}, UserId= {1}, StatusSys= {2}"
                    , this.source, UserID, StatusSys));
            if (this.source == SourceType.Device)
            {
                throw new PException("It is not allowed to Send Data");
            }
            if (string.IsNullOrEmpty(UserID))
            {
                throw new PException("Invalid UserID");
            }
            if (UserID.EndsWith("\r") == false)
            {
                // A trailing carriage return marks the ID as complete. Without it,
                // coms_DataReceived would treat the ID as truncated and log nothing unless debug
                // info is on. For example, "1234" becomes "1234\r", and its ASCII bytes are
                // hex-encoded into the ComDataHex column.
                UserID += "\r";
            }
            coms_DataReceived(this, new EBSerialDataReceivedEventArgs(SerialData.Chars, null, new string[] { UserID }, null
                , Hex.EncodeHexString(System.Text.Encoding.ASCII.GetBytes(UserID)), StatusSys));
        }
        /// <summary>
        /// Handles each ID in the read separately. Each one gets its own lookup, its own status
        /// change and exactly one log line, unless that line is skipped. Any exception for one ID
        /// is caught and logged, and the loop continues with the next ID, so one bad ID never stops
        /// the others.
        /// </summary>
        void coms_DataReceived(object sender, EBSerialDataReceivedEventArgs e)
        {
        if (e.UserID == null)
            {
                return;
            }
            // A 1-based position that is used only in traces and in the "multiple UserIDs"
            // message.
            int id = 1;
            Trace.WriteLine(string.Format("[DataReceived]: Source= {0}, UserId List Count= {1}, StatusSys= {2}"
                    , this.source, e.UserID.Length, e.StatusSys));
            if (e.Com != null)
            {
                Trace.WriteLine(string.Format("[DataReceived]: PortName= {0}, ComOption={1}, BaudRate= {2}, ComDataHex= {3}"
                    , e.Com.PortName, e.Com.ComOption, e.Com.BaudRate, e.ComDataHex));
            }
            bool skipLineInsert = false;
            foreach (string rawUserId in e.UserID)
            {
                String sourceName = this.source.ToString();
                DateTime actionDate = DateTime.Now;
                DateTime? startTime = null;
                String message = "";
                String userId = rawUserId;
                String userName = "";
                String portName = "";
                String comOption = "";
                String statusName = "";
                String colorCode = "FFFFFF";
                int? userSys = null;
                int? baud = null;
                int? logLineID = null;
                // These defaults of 1 keep the guest sign-out below from running unless the lookup
                // and the matched status row set other values.
                int? userTypeSys = 1;
                int? statusTypeSys = 1;
                int logHeaderId = 0;
                int stripLeadingDigit = 0;
                int statusSys = 0;
                int intContactSys = 0;
                int loggedOrganization = 0;
                DataSet dsLoginIDCheck;
                List<Item> query;
                ActionStatus rStatus = ActionStatus.Succeeded;
                int indexStatus;
                int indexStatusSys;
                int indexColorCode;
                int indexStatusTypeSys;
                // Values of 0 or less mean the port has no required current status. Only a
                // positive value turns on the precondition check further down.
                int onlyIfStatusSys = -1;
                skipLineInsert = false;
                try
                {
                    Trace.WriteLine(string.Format("[{0}/{1}] Raw UserID= '{2}'", id, e.UserID.Length, rawUserId));
                    logHeaderId = (this.LogHeaderID == null) ? 0 : this.LogHeaderID.Value;
                    stripLeadingDigit = coms.SerialStripLeadingDigit ? 1 : 0;
                    statusSys = e.StatusSys;
                    // For a read that holds three IDs, each line starts with "UserID 1/3", "UserID
                    // 2/3" and so on.
                    if (e.UserID.Length > 1)
                    {
                        message += string.Format("UserID {0}/{1}, multiple UserIDs are found\r\n\r\n", id, e.UserID.Length);
                    }
                    // For serial input, the port's configured StatusSys and required current
                    // status replace e.StatusSys. A port that matches none of Com1 to Com4 keeps
                    // e.StatusSys and -1.
                    if (e.Com != null)
                    {
                        baud = e.Com.BaudRate;
                        portName = e.Com.PortName;
                        comOption = e.Com.ComOption.ToString();

                        if (e.Com == coms.Com1)
                        {
                            statusSys = settings.StatusSys1;
                            onlyIfStatusSys = settings.OnlyIfStatusSys1;
                        }
                        else if (e.Com == coms.Com2)
                        {
                            statusSys = settings.StatusSys2;
                            onlyIfStatusSys = settings.OnlyIfStatusSys2;
                        }
                        else if (e.Com == coms.Com3)
                        {
                            statusSys = settings.StatusSys3;
                            onlyIfStatusSys = settings.OnlyIfStatusSys3;
                        }
                        else if (e.Com == coms.Com4)
                        {
                            statusSys = settings.StatusSys4;
                            onlyIfStatusSys = settings.OnlyIfStatusSys4;
                        }

                        // Joins the partial ID left by the previous read, then clears the cache.
                        // For example, a cached "12" followed by a read of "34\r" gives "1234\r".
                        // A null cache adds nothing.
                        userId = string.Format("{0}{1}", e.Com.Cache, userId);
                        e.Com.Cache = null;
                    }
                    // A read error marks the ID Failed, and the rest of the branch still runs. The
                    // blank and truncated branches overwrite this status. In the lookup branch,
                    // the Failed status prevents the status change.
                    if (e.Error != null)
                    {
                        rStatus = ActionStatus.Failed;
                        message += string.Format("{0}\r\n\r\n", AdvMessageBox.PrintExceptionRec(e.Error));
                    }
                    // Carriage returns, question marks and spaces do not count as content. For
                    // example, "?\r" reduces to nothing and is Canceled, and its line is written
                    // only when debug info is on.
                    if (userId.Replace("\r", string.Empty).Replace("?", String.Empty).Trim().Length == 0)
                    {
                        rStatus = ActionStatus.Canceled;
                        if (this.Settings.ShowSerialPortDebugInfo == false)
                        {

                            skipLineInsert = true;
                        }
                        message += string.Format("UserID '{0}' is ignored.\r\n\r\n", userId);

                    }
                    else if (userId.EndsWith("\r") == false)
                    {
                        // No trailing carriage return means only part of the ID has arrived. The
                        // text is kept in the port's Cache so the next read can complete it. Input
                        // from SendData always ends in a carriage return, so it never reaches this
                        // branch.
                        rStatus = ActionStatus.Succeeded;
                        if (this.Settings.ShowSerialPortDebugInfo == false)
                        {

                            skipLineInsert = true;
                        }
                        message += string.Format("UserID '{0}' is truncated, it will be concatenated to the next input.\r\n\r\n", userId);
                        if (e.Com != null)
                        {
                            e.Com.Cache = userId;
                        }
                    }
                    else
                    {
                        // Every carriage return and question mark is removed, not only the ones at
                        // the ends. For example, "?1234\r" becomes "1234".
                        userId = userId.Replace("\r", string.Empty).Replace("?", String.Empty);
                        // A lookup needs the cached database login that LoginCheck sets up.
                        // Without it, the ID is logged as Failed with "User is not logged on".
                        if (board != null && board.CachedLoginCheck != null)
                        {
                            Trace.WriteLine(string.Format("[{0}/{1}] UserID= '{2}'", id, e.UserID.Length, userId));
                            query = new List<Item>();
                            query.Add(new Item("UserID", userId));
                            query.Add(new Item("LoadContactInfo", 1));
                            // Outside the intranet, the lookup is restricted to the organization
                            // from the cached login.
                            if (board.Intranet == false)
                            {
                                query.Add(new Item("OrganizationSys", DABoard.GetValue(board.CachedLoginCheck, "OrganizationSys", 0)));
                            }
                            // A null result means the ID matched no user. The ID is logged as
                            // Failed, and no status change or door action follows.
                            dsLoginIDCheck = board.LoginIDCheck(query);
                            if (dsLoginIDCheck != null)
                            {
                                userSys = Convert.ToInt32(DABoard.GetValue(dsLoginIDCheck, "UserSys", 0));
                                userTypeSys = Convert.ToInt32(DABoard.GetValue(dsLoginIDCheck, "UserTypeSys", 0));
                                userName = Convert.ToString(DABoard.GetValue(dsLoginIDCheck, "UserName", ""));
                                intContactSys = Convert.ToInt32(DABoard.GetValue(dsLoginIDCheck, "ContactSys", 0));
                                loggedOrganization = Convert.ToInt32(DABoard.GetValue(dsLoginIDCheck, "OrganizationSys", 0));
                                // The exception is caught by the catch below this loop body, which
                                // records it as a Failed line containing this message.
                                if (board.Intranet != null && board.Intranet == false && OrganizationSys != loggedOrganization)
                                {
                                    throw new PException("It is not allowed to change user status in a different Organization");
                                }
                            }
                            else
                            {
                                rStatus = ActionStatus.Failed;
                                message += string.Format("Invalid UserID '{0}'\r\n\r\n", userId);
                            }
                            if (rStatus != ActionStatus.Failed)
                            {
                                // Finds the first row of the cached status table whose StatusSys
                                // equals the chosen status. If no row matches, the name stays
                                // empty, the colour stays "FFFFFF" and the type stays 1, but
                                // SetStatus is still called with that StatusSys.
                                if (board.CachedAvailableStatuses != null)
                                {
                                    indexStatusSys = board.CachedAvailableStatuses.Tables[0].Columns.IndexOf("StatusSys");
                                    indexStatus = board.CachedAvailableStatuses.Tables[0].Columns.IndexOf("Status");
                                    indexColorCode = board.CachedAvailableStatuses.Tables[0].Columns.IndexOf("ColorCode");
                                    indexStatusTypeSys = board.CachedAvailableStatuses.Tables[0].Columns.IndexOf("StatusTypeSys");
                                    foreach (DataRow row in board.CachedAvailableStatuses.Tables[0].Rows)
                                    {
                                        if (Convert.ToInt32(row[indexStatusSys]) == statusSys)
                                        {
                                            statusName = Convert.ToString(DABoard.GetValue(row, indexStatus, ""));
                                            colorCode = Convert.ToString(DABoard.GetValue(row, indexColorCode, colorCode));
                                            statusTypeSys = Convert.ToInt32(DABoard.GetValue(row, indexStatusTypeSys, statusTypeSys));
                                            break;
                                        }
                                    }
                                    query = new List<Item>();

                                    query.Add(new Item("ContactSys", intContactSys));
                                    query.Add(new Item("StatusSys", statusSys));
                                    // The comment is added only when the setting has
                                    // non-whitespace text. Otherwise no Comment item is sent.
                                    if (String.IsNullOrWhiteSpace(this.Settings.DefaultComment) == false)
                                    {
                                        query.Add(new Item("Comment", this.Settings.DefaultComment));
                                    }

                                    query.Add(new Item("UserSys", userSys));
                                    query.Add(new Item("SessionSys", board.SessionSys));
                                    query.Add(new Item("AutoDetectStatusFields", 1));

                                    // The user's current status is read from the second table of
                                    // the lookup. For example, if onlyIfStatusSys is 5, a current
                                    // status of 3 fails with "does not match", and a missing or 0
                                    // status fails with "no current status".
                                    if (onlyIfStatusSys > 0)
                                    {
                                        int loggedInContactStatusSys = 0;
                                        if (dsLoginIDCheck.Tables[1].Columns.Contains("StatusSys") == true)
                                        {
                                            loggedInContactStatusSys = Convert.ToInt32(DABoard.GetValue(dsLoginIDCheck.Tables[1], "StatusSys", 0));
                                        }
                                        if (loggedInContactStatusSys == 0)
                                        {
                                            rStatus = ActionStatus.Failed;
                                            message += "User has no current status, so status NOT changed\r\n\r\n";
                                        }
                                        else if (loggedInContactStatusSys != onlyIfStatusSys)
                                        {
                                            rStatus = ActionStatus.Failed;
                                            message += "Status NOT changed because Current Status does not match required status\r\n\r\n";
                                        }
                                    }
                                    if (rStatus != ActionStatus.Failed)
                                    {
                                        // Runs only when no earlier step marked the ID Failed.
                                        board.SetStatus(query);
                                        // Guest sign-out needs four things: GuestSignOut is on,
                                        // the matched status row has type 2, the user type is not
                                        // 1, and UserSys is positive.
                                        if (Settings.GuestSignOut == true && statusTypeSys == 2 && userTypeSys != 1 && userSys.Value > 0) {
                                            //Guest login check and log out.
                                            board.GuestLogin(userTypeSys.Value, "OUT", loggedOrganization, userSys.Value, intContactSys);
                                        }
                                    }

                                    // set flag to open door 
                                    if (intContactSys > 0 && statusSys > 0 && dsLoginIDCheck != null)
                                    {
                                        // This block does not depend on whether SetStatus ran, so
                                        // it also runs after a failed precondition. It does need a
                                        // positive ContactSys, a positive StatusSys and a lookup
                                        // result.
                                        bool openDoor = true;
                                        DataTable dt = null;
                                        if (dsLoginIDCheck.Tables.Count >= 2)
                                            dt = dsLoginIDCheck.Tables[1];

                                        // Each of Com1 to Com4 applies its own group, status,
                                        // guest and preregistration limits. Input with no port, or
                                        // with DoorControl off, keeps openDoor true, but
                                        // SendDoorControlAsync checks those same conditions again.
                                        if (Settings.DoorControl && e.Com != null && dsLoginIDCheck != null)
                                        {
                                            if (e.Com == coms.Com1)
                                                openDoor = LimitAccessToDoorControl(dsLoginIDCheck, settings.DoorLimitAccessToGroup,
                                                settings.DoorLimitAccessToStatus, settings.DoorControlAllowGuests, settings.DoorControlOnlyPreregistered);
                                            else if (e.Com == coms.Com2)
                                                openDoor = LimitAccessToDoorControl(dsLoginIDCheck, settings.DoorLimitAccessToGroup2,
                                                    settings.DoorLimitAccessToStatus2, settings.DoorControlAllowGuests2, 
                                                    settings.DoorControlOnlyPreregistered2);
                                            else if (e.Com == coms.Com3)
                                                openDoor = LimitAccessToDoorControl(dsLoginIDCheck, settings.DoorLimitAccessToGroup3,
                                                    settings.DoorLimitAccessToStatus3, settings.DoorControlAllowGuests3, 
                                                    settings.DoorControlOnlyPreregistered3);
                                            else if (e.Com == coms.Com4)
                                                openDoor = LimitAccessToDoorControl(dsLoginIDCheck, settings.DoorLimitAccessToGroup4,
                                                    settings.DoorLimitAccessToStatus4, settings.DoorControlAllowGuests4, 
                                                    settings.DoorControlOnlyPreregistered4);
                                        }

                                        if (openDoor) {
                                            // perform action to open door here
                                            SendDoorControlAsync(sender, e);
                                        }
                                    }
                                }
                                else
                                {
                                    rStatus = ActionStatus.Failed;
                                    message += "CachedAvailableStatuses is Empty\r\n\r\n";
                                }
                            }
                            // Runs after every ID that reached a lookup, whatever the outcome of
                            // that ID.
                            RefreshKiosk();
                        }
                        else
                        {
                            rStatus = ActionStatus.Failed;
                            message += "User is not logged on\r\n\r\n";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the handling above marks the ID Failed, and its text goes
                    // into the line written below.
                    rStatus = ActionStatus.Failed;
                    message += string.Format("{0}\r\n\r\n", AdvMessageBox.PrintExceptionRec(ex));
                }

                try
                {
                    // Trimming removes the trailing blank lines that each message part ends with.
                    message = message.Trim();
                    if (skipLineInsert == false && board != null)
                    {
                        // e.ComDataHex holds the hex of the whole read, so every ID from the same
                        // read gets the same hex value.
                        board.LogLineTA.InsertLogLine(sourceName, actionDate, message, userSys, userId, userName,
                                logHeaderId, portName, comOption, baud, stripLeadingDigit, statusSys, statusName, colorCode
                                , rStatus.ToString(), e.ComDataHex
                                , startTime);
                        // Takes the highest line ID as the ID of the line just written, and passes
                        // it to LineInserted listeners.
                        logLineID = board.LogLineTA.GetMaxID();
                        if (LineInserted != null)
                        {
                            LineInserted.Invoke(this, new EBPunchListenerEventArgs(SourceUI, LogHeaderID, message, logLineID));
                        }

                    }

                }
                catch (Exception ex)
                {
                    // Failures while writing the line are reported only through UnhandledError and
                    // the trace, because there is no line to record them in.
                    rStatus = ActionStatus.Failed;
                    message += string.Format("{0}\r\n\r\n", AdvMessageBox.PrintExceptionRec(ex));
                    if (this.UnhandledError != null)
                    {
                        this.UnhandledError.Invoke(this, new EBPunchListenerEventArgs(SourceUI, LogHeaderID, message, logLineID));
                    }
                }
                if (String.IsNullOrEmpty(message) == false)
                {
                    Trace.WriteLine(string.Format("ActionStatus= {0}, Message= {1}", rStatus, message));
                }
                else
                {
                    Trace.WriteLine(string.Format("ActionStatus= {0}", rStatus));
                }
                id++;
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order: active organization, group membership, current status,
        /// guest permission, then the preregistration window. It returns false at the first check
        /// that fails, and it also returns false on any exception. A contact whose UserTypeSys is
        /// missing defaults to 2, so the guest rules apply to it.
        /// </summary>
        private bool LimitAccessToDoorControl(DataSet contact, int doorLimitAccessToGroup, int doorLimitAccessToStatus, Boolean chkDoorControlAllowGuests = false,
            Boolean doorControlOnlyPreregistered = false)
        {

            bool openDoor = true;
            DateTime preRegStartDate = DateTime.MinValue;
            DateTime preRegEndDate = DateTime.MinValue;
            // check limit access to group and only preregistered visitor
            try
            {
                // Read from the first table of the lookup. Anything other than 1 denies access,
                // whatever the other limits are.
                if (Convert.ToInt32(DABoard.GetValue(contact, "ActiveOrganization", 0)) == 1)
                {

                    Int32 contactType = Convert.ToInt32(DABoard.GetValue(contact.Tables[1], "UserTypeSys", 2));
                    Int32 contactSys = Convert.ToInt32(DABoard.GetValue(contact, "ContactSys", 0));
                    if (doorLimitAccessToGroup > 0)
                    {
                        // The group list may be separated by pipes or spaces. For example, "3|7 9"
                        // gives "3", "7" and "9", so a door limited to group 7 opens and one
                        // limited to 4 does not. An empty list gives a single empty string, which
                        // is denied.
                        String[] contactGroupChar = Convert.ToString(DABoard.GetValue(contact.Tables[1], "GroupSysList", "")).Split('|',' ');
                        if (!String.IsNullOrEmpty(contactGroupChar[0]))
                        {
                            if (System.Array.IndexOf(contactGroupChar, doorLimitAccessToGroup.ToString()) < 0)
                            {
                                System.Diagnostics.Trace.WriteLine(String.Format("Door Open is canceled because the door has limit access to {0}.", doorLimitAccessToGroup.ToString()));
                                return openDoor = false;
                            }
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine(String.Format("Door Open is canceled because the door has limit access to {0} and the user is not tied to any group.", doorLimitAccessToGroup.ToString()));
                            return openDoor = false;
                        }
                    }
                    else
                    {
                        openDoor = true;
                    }

                    // Works like the precondition in coms_DataReceived: a user with a missing or 0
                    // status is denied, and so is any status that differs from the door's limit.
                    if (doorLimitAccessToStatus > 0)
                    {
                        int loggedInContactStatusSys = 0;
                        if (contact.Tables[1].Columns.Contains("StatusSys") == true)
                        {
                            loggedInContactStatusSys = Convert.ToInt32(DABoard.GetValue(contact.Tables[1], "StatusSys", 0));
                        }
                        if (loggedInContactStatusSys == 0)
                        {
                            System.Diagnostics.Trace.WriteLine("Door Open is canceled because the user is not tied to any Status.");
                            return openDoor = false;
                        }
                        else if (loggedInContactStatusSys != doorLimitAccessToStatus)
                        {
                            System.Diagnostics.Trace.WriteLine(String.Format("Door Open is canceled because the user cannot access the door unless their StatusSys is {0}.", doorLimitAccessToStatus));
                            return openDoor = false;
                        }
                    }

                    // Contacts of type 1 skip both the guest check and the preregistration check.
                    // All other types must be allowed as guests first.
                    if (contactType != 1)
                    {
                        if (chkDoorControlAllowGuests == true)
                        {
                            openDoor = true;
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine(String.Format("[Limit Door Access]  Contact Sys: {0} denied access After Guest Login: {1}.", contactSys, chkDoorControlAllowGuests));
                            return openDoor = false;
                        }
                        if (doorControlOnlyPreregistered == true)
                        {

                            // Missing dates default to DateTime.MinValue. A missing end date
                            // therefore always fails the window, because MinValue is never within
                            // two hours of now.
                            Boolean isPreReg = Convert.ToBoolean(DABoard.GetValue(contact, "IsPreRegistration", false));
                            preRegStartDate = Convert.ToDateTime(DABoard.GetValue(contact, "PreRegistrationStartDate", DateTime.MinValue));
                            preRegEndDate = Convert.ToDateTime(DABoard.GetValue(contact, "PreRegistrationEndDate", DateTime.MinValue));

                            if (isPreReg == true)
                            {
                                // The door opens from two hours before the preregistration window
                                // starts until two hours after it ends. At 10:00 that means a
                                // start of 12:00 or earlier and an end of 08:00 or later.
                                if (preRegStartDate <= DateTime.Now.AddHours(2)
                                    && preRegEndDate >= DateTime.Now.AddHours(-2))
                                {
                                    openDoor = true;
                                    return openDoor;

                                }
                            }
                            System.Diagnostics.Trace.WriteLine(String.Format("[Limit Door Access]  Contact Sys: {0} denied access because the door settings allow Preregistered Visitors Only: {1}."
                                , contactSys, doorControlOnlyPreregistered));
                            return openDoor = false;
                        }

                    }


                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("[Limit Door Access] Organization is not Active.");
                    return openDoor = false;
                }
            }
            catch (Exception ex)
            {
                // The trace repeats the inputs and ContactSys so that a denial caused by an
                // exception can be told apart from a normal denial.
                System.Diagnostics.Trace.WriteLine(
                 String.Format("[Error: Limit Door Access] doorLimitAccessToGroup: {0}; doorLimitAccessToStatus: {1}; ContactSys: {2}.", doorLimitAccessToGroup, doorLimitAccessToStatus
                 , DABoard.GetValue(contact, "ContactSys", 0))
                 + ex.StackTrace
                 );

                openDoor = false;
            }

            // Reached only when no check returned false, or after an exception set openDoor to
            // false.
            return openDoor;
        }

        /// <summary>
        /// Chooses between two relay paths. Serial is used for PCPRox ports when IoT control is
        /// off; the network relay is used when IoT control is on. The caller does not wait, so each
        /// path traces its own errors.
        /// </summary>
        private async void SendDoorControlAsync(Object sender, EBSerialDataReceivedEventArgs e)
        {
            //Traditional ComPort Control Path
            if (Settings.DoorControl && e.Com != null && e.Com.ComOption == COMM_Option.COMM_OPT_PCPROX && settings.IoTDoorCtlEnabled == false && e.Com.IsOpen == true)
            {
                try
                {
                    // The serial path needs the port to be a PCPRox port that is still open. A
                    // port with any other option, or a closed port, gets no door action on this
                    // path.
                    System.Diagnostics.Trace.WriteLine(string.Format("[{0} {1}]: Open the door", e.Com.PortName, e.Com.ComOption.ToString()));
                    e.Com.OpenDoorControl();
                    if (Settings.DoorOpenBeep == true)
                    {
                        e.Com.BeepDoorOpen();
                    }
                    // Queues thDoorControl so that the relay closes after the port's open time
                    // without blocking this thread.
                    System.Threading.ThreadPool.QueueUserWorkItem(thDoorControl, e);
                    // With EchoComPortAction on, Com1 and Com2 mirror each other. The other port
                    // also opens, and a second close is queued. Each queued close shuts both
                    // ports, because it is keyed on the original port.
                    if (e.Com == coms.Com1 && coms.Com2 != null && settings.EchoComPortAction == true)
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("[{0} COM2]: Open the door", e.Com.PortName, e.Com.ComOption.ToString()));
                        coms.Com2.Write("OA1"); // relay 1 on Com 2
                        if (Settings.DoorOpenBeep == true)
                        {
                            coms.Com2.BeepDoorOpen();
                        }
                        System.Threading.ThreadPool.QueueUserWorkItem(thDoorControl, e);
                    }
                    else if (e.Com == coms.Com2 && coms.Com1 != null && settings.EchoComPortAction == true)
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("[{0} COM1]: Open the door", e.Com.PortName, e.Com.ComOption.ToString()));
                        coms.Com1.Write("OA1");
                        if (Settings.DoorOpenBeep == true)
                        {
                            coms.Com1.BeepDoorOpen();
                        }

                        System.Threading.ThreadPool.QueueUserWorkItem(thDoorControl, e);
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("[Error: {0}] ", e.Com.PortName) + AdvMessageBox.PrintExceptionRec(ex));
                }
            }

            else if (Settings.DoorControl && settings.IoTDoorCtlEnabled == true && e.Com != null) //Ethernet (IoT) Comm Port Control Path
            {
                // Each of Com1 to Com4 has its own relay address, port, terminal and open time. A
                // port that matches none of them keeps an empty device and the default time of 10
                // seconds.
                NetworkComm relayInstance = new NetworkComm();
                RelayReturn returnStatus = new RelayReturn();
                IOTDevice device = new IOTDevice();
                int config_door_open_time = 10; //default time in seconds is 10 for safety 
                if (e.Com == coms.Com1)
                {
                    device = new IOTDevice { IpAddress = Settings.IoTIpAddr, Port = Settings.IoTPortNumber.ToString(),
                        Terminal = Settings.IoTRelayPort.ToString()
                    };
                    config_door_open_time = settings.DoorOpenTime ;
                }
                else if (e.Com == coms.Com2)
                {
                    device = new IOTDevice
                    {
                        IpAddress = Settings.IoTIpAddr2,
                        Port = Settings.IoTPortNumber2.ToString(),
                        Terminal = Settings.IoTRelayPort2.ToString()
                    };
                    config_door_open_time = settings.DoorOpenTime2;
                }
                else if (e.Com == coms.Com3)
                {
                    device = new IOTDevice
                    {
                        IpAddress = Settings.IoTIpAddr3,
                        Port = Settings.IoTPortNumber3.ToString(),
                        Terminal = Settings.IoTRelayPort3.ToString()
                    };
                    config_door_open_time = settings.DoorOpenTime3;
                }
                else if (e.Com == coms.Com4)
                {
                    device = new IOTDevice
                    {
                        IpAddress = Settings.IoTIpAddr4,
                        Port = Settings.IoTPortNumber4.ToString(),
                        Terminal = Settings.IoTRelayPort4.ToString()
                    };
                    config_door_open_time = settings.DoorOpenTime4;
                }
                // Converts seconds to milliseconds. For example, a DoorOpenTime of 5 gives 5000,
                // which is 50 sleeps of 100 ms below.
                int countDown = 1000 * config_door_open_time;

                try
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("[{0}]: Called the Ethernet Relay.", e.Com.PortName));
                    if (null != device)
                    {
                        // The device fields are strings, so a port or terminal setting that is not
                        // numeric throws here and is traced by the catch block.
                        returnStatus = await relayInstance.FireRelay("on",
                                                                     device.IpAddress,
                                                                     Convert.ToInt32(device.Port),
                                                                     Convert.ToInt32(device.Terminal)
                                                                     );
                        // The relay is switched off only when the "on" call reported no error.
                        // After an error response, nothing is sent to the device again.
                        if (returnStatus.Error != true)
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("[Relay Device]: {0}", returnStatus.Resp));
                            // Blocks whatever thread resumes after the first await for the whole
                            // open time. Unlike thDoorControl, this loop does not check IsClosing.
                            while (countDown > 0)
                            {
                                System.Threading.Thread.Sleep(100);
                                countDown -= 100;
                            }
                            // close relay 
                            returnStatus = await relayInstance.FireRelay("off",
                                                                     device.IpAddress,
                                                                     Convert.ToInt32(device.Port),
                                                                     Convert.ToInt32(device.Terminal)
                                                                     );
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine(String.Format("[Error Response: Relay Device] {0} ", returnStatus.Resp));
                        }
                    }
                }
                catch (Exception ex)

                {
                    System.Diagnostics.Trace.WriteLine("[Error: Relay Device] IP:" + device.IpAddress + "; Port #:" + device.Port 
                    + "; Relay Endpoint/Terminal:" + device.Terminal + "." + ex.StackTrace);
                }
                finally
                {
                    relayInstance = null;
                    System.Diagnostics.Trace.WriteLine(string.Format("[{0}]: End Ethernet Relay.", e.Com.PortName));
                }

            }
        }

        /// <summary>
        /// Runs on the thread pool. It waits the port's open time in 100 ms steps and then closes
        /// the relay. It returns early, without closing, as soon as IsClosing is set. The relay is
        /// closed only if the port is still open, and every error is traced rather than thrown.
        /// </summary>
        private void thDoorControl(Object state)
        {
            try
            {
                EBSerialDataReceivedEventArgs e = state as EBSerialDataReceivedEventArgs;
                if (e != null && e.Com != null)
                {
                    int config_door_open_time = 10; //default time in seconds is 10 for safety 
                    // Uses the same per-port open times as the network path, with 10 seconds for a
                    // port that matches none of Com1 to Com4.
                    if (e.Com == coms.Com1)
                    {
                        config_door_open_time = settings.DoorOpenTime;
                    }
                    else if (e.Com == coms.Com2)
                    {
                        config_door_open_time = settings.DoorOpenTime2;
                    }
                    else if (e.Com == coms.Com3)
                    {
                        config_door_open_time = settings.DoorOpenTime3;
                    }
                    else if (e.Com == coms.Com4)
                    {
                        config_door_open_time = settings.DoorOpenTime4;
                    }
                    int countDown = 1000 * config_door_open_time;
                    while (countDown > 0)
                    {
                        if (this.IsClosing == true)
                        {
                            return;
                        }
                        Thread.Sleep(100);
                        countDown -= 100;
                    }
                    if (this.IsClosing == true)
                    {
                        return;
                    }

                    if (e.Com.IsOpen == true)
                    {
                        Trace.WriteLine(string.Format("[{0} {1}]: Close the door", e.Com.PortName, e.Com.ComOption.ToString()));
                        e.Com.CloseDoorControl();
                        if (Settings.DoorOpenBeep == true)
                        {
                            e.Com.BeepDoorClose();
                        }
                    }
                    // With echo on, a close on Com2 also closes Com1, and a close on Com1 also
                    // closes Com2. This matches the mirrored open in SendDoorControlAsync.
                    if (e.Com == coms.Com2 && coms.Com1 != null && settings.EchoComPortAction == true)
                    {
                        Trace.WriteLine(string.Format("[COM1]: Close the door ", e.Com.PortName, e.Com.ComOption.ToString()));
                        coms.Com1.CloseDoorControl();
                        if (Settings.DoorOpenBeep == true)
                        {
                            coms.Com1.BeepDoorClose();
                        }
                    }
                    if (e.Com == coms.Com1 && coms.Com2 != null && settings.EchoComPortAction == true)
                    {
                        Trace.WriteLine(string.Format("[COM2]: Close the door ", e.Com.PortName, e.Com.ComOption.ToString()));
                        coms.Com2.CloseDoorControl();
                        if (Settings.DoorOpenBeep == true)
                        {
                            coms.Com2.BeepDoorClose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(AdvMessageBox.PrintExceptionRec(ex));
            }
        }
        #region HelperFunctions
        /// <summary>
        /// Uses the current board, so it must not run before Init has created one.
        /// </summary>
        public void LoginCheck()
        {
            LoginCheck(board);
        }

        public static void LoginCheck(DABoard board)
        {
            // Takes the credentials from the board's own settings.
            LoginCheck(board, board.Settings.EBUserName, board.Settings.EBPassword);
        }

        public static void LoginCheck(DABoard board, String UserName, String Password)
        {
            List<Item> query = new List<Item>();
            query.Add(new Item("UserName", UserName));
            query.Add(new Item("Password", Password));
            // A null result counts as a rejected login. The exception aborts Init's setup block,
            // which then records the header as Failed.
            if (board.LoginCheck(query) == null)
            {
                throw new Exception("Invalid Database User Name and Password.");
            }
        }

        private void RefreshKiosk()
        {
            try
            {
                if (settings.UpdateKiosk == false)
                {
                    return;
                }

                Boolean kioskRunning = false;

                System.Diagnostics.Process[] Processes = System.Diagnostics.Process.GetProcesses();
                foreach (System.Diagnostics.Process p in Processes)
                {
                    // Prints process names to the console until the first match.
                    System.Console.WriteLine(p.ProcessName);
                    if (p.ProcessName.ToLower().Contains("kiosk") == true)
                    {
                        kioskRunning = true;
                        break;
                    }
                }

                if (kioskRunning)
                {
                    Remote.kAction action;

                    // Object Creation
                    action = new Remote.kAction();
                    action.s_Command = "Refresh Status Board";
                    action.s_Computer = Environment.MachineName;

                    string s_URL = "tcp://" + settings.RemotingIPAddress + ":" + settings.RemotingTCPPort.ToString() + "/KioskRefreshService";
                    try
                    {
                        mi_Transfer = (Remote.cTransfer)Activator.GetObject(typeof(Remote.cTransfer), s_URL);

                        mi_Transfer.CallSlave(action);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("[TCP/IP Exception]: " + AdvMessageBox.PrintExceptionRec(ex));
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[TCP/IP Exception]: " + AdvMessageBox.PrintExceptionRec(ex));
            }
        }
        #endregion
        /// <summary>
        /// Replaced with a new proxy on every refresh. It is only used inside RefreshKiosk.
        /// </summary>
        private Remote.cTransfer mi_Transfer = null;

        #region IDisposable Members
        public SourceType Source
        {
            get
            {
                return source;
            }
        }
        /// <summary>
        /// Sets IsClosing before disposing the ports, so pending door closes return instead of
        /// writing to ports being disposed. Both coms and the board are disposed, even when the
        /// board came from the caller.
        /// </summary>
        public void Dispose()
        {
            this.IsClosing = true;
            if (coms != null)
            {
                coms.Dispose();
            }
            if (this.Board != null)
            {
                this.Board.Dispose();
            }
        }
        #endregion
    }

    #endregion
}
