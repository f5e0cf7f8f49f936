/*
 * Holds the settings shared across the application: display texts, date and time format patterns,
 * default and minimum configuration values, thread names and timings, colors, directory object
 * type codes, database command prefixes, a local database connection string and user-facing error
 * and message texts. Most members are compile-time constants. The properties that read the current
 * culture or the registry are evaluated again on every access, so they follow changes to culture
 * or install state. IsInstalled is built on ApplicationTargetDir, and the two log filename helpers
 * resolve against the entry assembly's folder.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Globalization;
using Microsoft.Win32;

namespace GlobalLibrary
{
    public class Global
    {
        public const string ProductName = "EIOBoard";
        public const string ManufacturerName = @"Sytaria";
        public const string Copyright = "Copyright 2008";
        public const string Support = @"http://www.statusapp.example/Default.aspx?tabid=66";
        public const string EmailSupport = @"support@statusapp.example";
        public const string EmailServer = @"mail.statusapp.example";
        public const string ManufacturerURL = @"www.statusapp.example";
        public const string OnlineHelp = @"http://www.statusapp.example/support";

        /* Drawing Parameters */
        public const int RoundedRectangleRadius = 15;

        /* Formats */
        public const string DateTimeADFormat = "yyMMddHHmmssZ";
        /// <summary>
        /// The database patterns are fixed and do not depend on culture, so 5 March 2008 14:07:09
        /// always renders as "2008-03-05 14:07:09", with date and time parts matching DateDBFormat
        /// and TimeDBFormat.
        /// </summary>
        public const string DateTimeDBFormat = "yyyy-MM-dd HH:mm:ss";
        public const string DateDBFormat = "yyyy-MM-dd";
        public const string TimeDBFormat = "HH:mm:ss";
        /// <summary>
        /// Follows the current thread culture, so the pattern differs per machine or user settings;
        /// en-US yields "M/d/yyyy".
        /// </summary>
        public static String DateEBFormat { get { return DateTimeFormatInfo.CurrentInfo.ShortDatePattern; } }
        /// <summary>
        /// Strips the seconds field by removing the culture's separator followed by "ss". For
        /// en-US, "h:mm:ss tt" becomes "h:mm tt". If a culture's pattern lacks that exact
        /// substring, the full pattern including seconds is returned unchanged.
        /// </summary>
        public static String TimeEBFormat { get { return DateTimeFormatInfo.CurrentInfo.LongTimePattern.Replace(
            DateTimeFormatInfo.CurrentInfo.TimeSeparator + "ss", ""); } }
        /// <summary>
        /// These patterns are month-first regardless of culture, so 5 March 2008 14:07 gives
        /// "03/05/2008 14:07".
        /// </summary>
        public const string DateTimeOLFormat = "MM/dd/yyyy HH:mm";
        public const string DateOLFormat = "MM/dd/yyyy";
        public const string TimeOLFormat = "HH:mm";
        public const string TimeRegFormat = "HH:mm";

        /* Defaults */
        public const int Default_MiniColumnNumber = 5;
        /// <summary>
        /// The 30-second minimum written into ErrMinRefreshInterval repeats MinRefreshInterval's
        /// value, so changing one requires editing the other text.
        /// </summary>
        public const int Default_RefreshInterval = 180;
        public const int MinRefreshInterval = 30;
        /// <summary>
        /// ErrMinMiniColumnNumber spells out this minimum as "one", so the text must change with
        /// the value.
        /// </summary>
        public const int MinMiniColumnNumber = 1;
        public const string Default_ServerName = "http://www.statusapp.example";
        public const string Default_ChatServerName = "statusapp.example";
        public const string Default_EIOBoardApp = "\\Sytaria\\EIOBoard\\EIOBoard.exe";
        public const int StatusLength = 15;

        /* Threads */
        public const int TRDSleep = 500;
        public const int TRDRefreshStatusTries = 10;
        public const int TRDGetContactStatusCounter = 60;
        /// <summary>
        /// These names are plain string identifiers, so each one must stay distinct from the
        /// others.
        /// </summary>
        public const string TRDGetMyStatus = "TRDGetMyStatus";
        public const string TRDRefreshStatus = "TRDRefreshStatus";
        public const string TRDRefreshAll = "TRDRefreshAll";
        public const string TRDInitBoard = "TRDInitBoard";
        public const string TRDInitStatusForm = "TRDInitStatusForm";
        public const string TRDSync = "TRDSync";

        /* Colors */
        public static Color RoundedRectangleInnerColor { get { return Color.FromArgb(192, 192, 255); } }
        public static Color CalenderGridColor1 { get { return Color.White; } }
        public static Color CalenderGridColor2 { get { return Color.FromArgb(250, 215, 120); } }
        public static Color ContactGridColor1 { get { return Color.White; } }
        public static Color ContactGridColor2 { get { return Color.FromArgb(255, 244, 188); } }
        public static Color BoardGridColor1 { get { return Color.White; } }
        public static Color BoardGridColor2 { get { return Color.FromArgb(192, 192, 255); } }
        public static Color LogHeaderColor { get { return Color.FromArgb(192, 192, 255); } }
        public static Color LogLineErrorColor { get { return Color.FromArgb(255, 90, 80); } }
        public static Color LogLineColor { get { return Color.White; } }
        public static Color ComboColor { get { return Color.LightBlue; } }

        // Gets
        public const int MaxStandardColumns = 6;
        public const int MaxUsers = 50;
        /// <summary>
        /// Callers compare object types against these integers, so the seven values must stay
        /// unique.
        /// </summary>
        public const int ADTypeOU = 1;
        public const int ADTypeUser = 2;
        public const int ADTypeGroup = 3;
        public const int ADTypeComputer = 4;
        public const int ADTypeContact = 5;
        public const int ADTypePrinter = 6;
        public const int ADTypeDomain = 7;

        /* Op_Codes */
        public const Int32 OpCode_Insert = 1;
        public const Int32 OpCode_Update = 2;

        /* EIOBoard Log Defaults */
        public const int DefaultMaxLogFileSize = 52428800; // 50MB
        public const int DefaultLogPiecesCount = 5;
        /// <summary>
        /// The log file sits beside the entry executable. An entry assembly at C:\App\Admin.exe
        /// gives C:\App\EBPunchAdminSession.log. This requires a managed entry assembly, because
        /// GetEntryAssembly returns null when there is none.
        /// </summary>
        public static string GetAdminLogFilename()
        {
            return Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), string.Format("{0}Session.log", "EBPunchAdmin"));
        }
        /// <summary>
        /// Resolves exactly like GetAdminLogFilename, only with the service prefix, for example
        /// C:\App\EBPunchServiceSession.log.
        /// </summary>
        public static string GetServiceLogFilename()
        {
            return Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), string.Format("{0}Session.log", "EBPunchService"));
        }

        /// <summary>
        /// Registry.GetValue returns the supplied null default both when the value is missing and
        /// when the key does not exist, so either case yields an empty string rather than null.
        /// </summary>
        public static string Version
        {
            get
            {
                object o;
                o = Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Sytaria\EIOBoard Punch", "Version", null);
                if (o != null)
                {
                    return o.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// An absent key or value returns an empty string. That empty result is what IsInstalled
        /// treats as not installed.
        /// </summary>
        public static string ApplicationTargetDir
        {
            get
            {
                object o;
                o = Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Sytaria\EIOBoard Punch", "TARGETDIR", null);
                if (o != null)
                {
                    return o.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// True only when the target-directory registry value exists and is non-empty. The registry
        /// is read afresh on each call, so the result reflects the current install state.
        /// </summary>
        public static bool IsInstalled
        {
            get
            {
                if (ApplicationTargetDir.Length > 0)
                    return true;
                else
                    return false;
            }
        }

        #region Queries
        /// <summary>
        /// Each prefix ends in a separator, so callers append argument text directly after the
        /// procedure name.
        /// </summary>
        public const string DBInsertUpdateUser = "Exec dbo.eb_InsertUpdateUser ";
        public const string DBUsersRemove = "Exec dbo.eb_UsersRemove ";
        public const string DBCheckUserExists = "Exec dbo.eb_CheckUserExists ";
        public const string DBLoginCheck = "Exec dbo.LoginCheck ";
        public const string DBGetContactInformation = "Exec dbo.eb_GetContactInformation ";
        public const string DBSendEmail = "Exec dbo.eb_SendEmail ";
        public const string DBGetUserContacts = "Exec dbo.eb_GetUserContacts ";
        public const string DBGetOrganizationList = "EXEC dbo.eb_GetOrganizationList ";
        public const string DBSetSession = "Exec dbo.SetSession ";
        public const string DBVersionCheck = "Exec dbo.eb_VersionCheck ";
        public const string DBLoginIDCheck = "Exec dbo.eb_LoginIDCheck ";
        public const string DBSetStatus = "Exec dbo.eb_SetStatus ";
        public const string DBGetAvailableStatuses = "Exec dbo.eb_GetAvailableStatuses ";
        public const string DBGetGroups = "Exec dbo.eb_GetOrganizationGroups ";
        /// <summary>
        /// Unlike the entries around it, this one is a plain table query rather than a procedure
        /// call. Its trailing space lets a condition be appended.
        /// </summary>
        public const string DBGetIoTDevices = @"SELECT * FROM IOTDevices ";
        public const string DBInsertUpdateIoTDevices = @"Exec eb_InsertUpdateIOTDevices ";
        /// <summary>
        /// The two login prefixes end with a tab character instead of a space. In T-SQL the tab
        /// works equally as the separator before the appended arguments.
        /// </summary>
        public const string DBPatientLogin = @"EXEC eb_PatientLogin	";
        public const string DBGuestLogin = @"EXEC eb_GuestLogin	";
        public const string DBGetSettingsByGroup = "EXEC dbo.eb_GetSettingsByGroup ";
        #endregion

        #region Data Strings
        /// <summary>
        /// ADO.NET replaces |DataDirectory| with the application domain's DataDirectory setting,
        /// which by default is the application base folder. The Jet 4.0 provider must therefore be
        /// available to open the .mdb file.
        /// </summary>
        public const string LocalDBConnection = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                      @"Data Source=|DataDirectory|\EBPunch.mdb;" +
                                      "Persist Security Info=True;" +
                                      "Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        #endregion

        #region Errors
        public const string ErrDBError = "DB Error Occurred.";
        public const string ErrLoginFirstDB = "You must login first to the Database.";
        public const string ErrLoginFirstAD = "You must login first to the Active Directory.";
        public const string ErrStatusFirst = "You must select status first.";
        public const string ErrInvalidDBUser = "Invalid Database User Name and Password.";
        public const string ErrInvalidADUser = "Invalid ActiveDirectory User Name and Password.";
        public const string ErrInvalidAutoLogin = "Invalid User Name and Password for auto login.";
        public const string ErrEmptyUser = "User Name and Password can not be empty.";
        public const string ErrInvalidDate = "Invalid date, End Date cannot be before Start Date.";
        public const string ErrInvalidValue = "Invalid value.";
        public const string ErrMinRefreshInterval = "The refresh interval must be at least 30 seconds.";
        public const string ErrMinMiniColumnNumber = "The minimum number of columns is one.";
        public const string ErrConnectionFailed = "Test connection failed.";
        public const string ErrAtleastOneColumn = "You must at least select one column.";
        public const string ErrAtleastOneItem = "You must at least select one item.";
        /// <summary>
        /// Must be passed through string.Format. The argument is inserted directly after "expired"
        /// with no separator, so callers supply any leading space, and an empty argument yields
        /// "...expired.".
        /// </summary>
        public const string ErrExpired = "Your current version is expired{0}.\r\nGo to this link to upgrade your version http://statusapp.example";
        /// <summary>
        /// These four short texts name the error, warning, information and question categories that
        /// the other messages fall under.
        /// </summary>
        public const string ErrErrorHeader = "Error";
        public const string ErrWarningHeader = "Warning";
        public const string ErrInfoHeader = "Information";
        public const string ErrQuestionHeader = "Question";
        #endregion

        #region Messages
        public const string MsgSyncFinished = "Synchronization Finished";
        public const string MsgConnectionSucceeded = "Test connection succeeded.";
        public const string MsgHelpDesk = "You have successfully submitted a help desk request.\r\nWe will address your concerns as quickly as possible.";
        public const string MsgProgramInTray = "EIOBoard application is already running, please check your system tray.";
        public const string MsgUpdating = "Updating...";
        public const string MsgPressApply = "Press Apply to refresh Status items.";
        public const string MsgADIsNotInit = "AD is not initialized.";
        public const string MsgCustomerHostedVersion = "This tool is for Customer-Hosted version only.";
        public const string MsgLogHeaderFailed = "Failed to insert log header.";
        #endregion
    }

    /// <summary>
    /// None is 0, so an unassigned field or the default(GettingStarted) value means None.
    /// </summary>
    public enum GettingStarted
    {
        None = 0,
        Login = 1,
        Setting = 2
    };
}
