using System;
using System.Collections.Generic;
using DAEBPunch;
using HelperLibrary;

namespace EIOBoardPunch.Tests
{
    /// <summary>
    /// The server stand-in, a local database copy and settings that point at both, with the
    /// stand-in's admin login; the registry values the settings use are put back afterwards.
    /// </summary>
    class BoardContext : IDisposable
    {
        public const string Key = @"HKEY_LOCAL_MACHINE\Software\Sytaria\EIOBoard Punch";
        public static readonly string[] SettingNames =
        {
            "EBServer", "EBUserName", "EBPassword", "DefaultComment", "GuestSignOut", "UpdateKiosk", "ShowSerialPortDebugInfo",
            "RemoveLeadingDigit", "Com1", "Com1Option", "StatusSys1", "OnlyIfStatusSys1", "Baud1", "Com2", "Com2Option", "StatusSys2", "StatusSys3",
            "OnlyIfStatusSys2", "Baud2", "Com3Option", "Com4Option", "DoorControl", "DoorOpenBeep", "DoorOpenTime", "DoorOpenTime2",
            "EchoComPortAction", "DoorLimitAccessToGroup", "DoorLimitAccessToStatus", "DoorControlAllowGuests",
            "DoorControlOnlyPreregistered", "IoTDoorCtlEnabled", "IoTIpAddr", "IoTPortNumber", "IoTRelayPort",
            "RemotingTCPPort", "RemotingIPAddress", "RejectRemoteRequests", "PurgeHistory", "FirstRun", "StartInTray", "SuppressMessages"
        };

        /// <summary>
        /// The values of this machine's registration and trial.
        /// </summary>
        public static readonly string[] RegistrationNames = { "EBPunchTrialStart", "EBPunchDeviceID", "EBPunchActivationCode", "EBPunchActivationDate" };

        /// <summary>
        /// Written to disk at once (Mono does it some seconds later), for the service process.
        /// </summary>
        public static void TrialStartedDaysAgo(int days)
        {
            Microsoft.Win32.Registry.SetValue(Key, "EBPunchTrialStart", DateTime.Now.AddDays(-days).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Key.Substring(Key.IndexOf('\\') + 1)))
                key.Flush();
        }

        public readonly EBServerStandIn Server = new EBServerStandIn();
        public readonly TestDatabase Database = new TestDatabase();
        readonly RegistryValues saved = new RegistryValues(Key, SettingNames);
        public readonly DASetting Settings = new DASetting();
        public DABoard Board;

        public BoardContext()
        {
            Settings.EBServer = Server.Url;
            Settings.EBUserName = "admin";
            Settings.EBPassword = "admin123";
            Board = new DABoard(Settings);
            Board.Init();
        }

        public void Login()
        {
            Board.LoginCheck(new List<Item> { new Item("UserName", "admin"), new Item("Password", "admin123") });
        }

        public void Dispose()
        {
            try { Board.Logout(); } catch (Exception) { }
            Board.Dispose();
            saved.Dispose();
            Database.Dispose();
            Server.Dispose();
        }
    }
}
