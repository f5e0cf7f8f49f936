/*
 * Drives EBPunchListener end to end against the server in BoardContext and checks the status
 * change on the server, the local log lines, and what goes out on serial ports, an IoT relay and a
 * kiosk. Two styles are used. One shares the context's board and settings and punches through
 * SendData, as the desktop app does. The other builds a listener with no arguments that reads the
 * settings from the registry, opens Com1 on a serial pair and reacts to bytes sent by the test, as
 * the service does. Serial and remote work runs in the background, so results are polled for, and
 * device-style listeners must be logged out and disposed in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using DAEBPunch;
using DAType;
using HelperLibrary;
using Xunit;

namespace EIOBoardPunch.Tests
{
    public class ListenerTests
    {
        /// <summary>
        /// Log lines of one source in ID order, without marker rows whose status name starts with
        /// "[" such as "[Started]" and "[Chars]", so indexes count real punches only.
        /// </summary>
        static EBPunchDataSet.LogLineRow[] Lines(DABoard board, string source)
        {
            return board.LogLineTA.GetLogLinesBySource(source).Rows.Cast<EBPunchDataSet.LogLineRow>().Where(r => !r.StatusName.StartsWith("[")).ToArray();
        }


        /// <summary>
        /// Reads the contact's current status straight from the server; a contact with no status
        /// gives DBNull.
        /// </summary>
        static object ContactStatus(BoardContext c, int contactSys)
        {
            return c.Server.Query("SELECT StatusSys FROM Contacts WHERE ContactSys = " + contactSys).Rows[0]["StatusSys"];
        }

        [Fact]
        public void ManualPunchAsTheAppJoinsIt()
        {
            using (BoardContext c = new BoardContext())
            {
                // Sharing the context's board and settings means the listener works on the same
                // login and the same local log the asserts read.
                EBPunchListener listener = new EBPunchListener(c.Board, c.Settings);
                List<EBPunchListenerEventArgs> inserted = new List<EBPunchListenerEventArgs>();
                listener.LineInserted += (s, e) => inserted.Add(e);
                listener.Init();

                // Init writes exactly one line, the start marker, tagged as coming from the
                // application.
                Assert.Equal(SourceUIType.Application, inserted.Single().SourceUI);
                Assert.Equal("[Started]", c.Board.LogLineTA.GetLine(inserted[0].LogLineID.Value)[0].StatusName);

                listener.SendData(2, "12345");

                // Punching status 2 with badge 12345 moves contact 11 to status 2 on the server,
                // and the log line records the name and colour the server returns for that status.
                Assert.Equal(2L, ContactStatus(c, 11));
                EBPunchDataSet.LogLineRow line = c.Board.LogLineTA.GetLine(inserted.Last().LogLineID.Value)[0];
                Assert.Equal("User", line.Source);
                Assert.Equal("Succeeded", line.ActionStatus);
                Assert.Equal("12345", line.UserID);
                Assert.Equal("jsmith", line.UserName);
                Assert.Equal("Out", line.StatusName);
                Assert.Equal("FF0000", line.StatusColor);
                Assert.Equal(listener.LogHeaderID, inserted.Last().LogHeaderID);

                // An empty user ID throws instead of being logged, while an unknown ID is logged
                // below as a failed line.
                Assert.Throws<PException>(() => listener.SendData(1, ""));

                listener.SendData(1, "00000");
                line = c.Board.LogLineTA.GetLine(inserted.Last().LogLineID.Value)[0];
                Assert.Equal("Failed", line.ActionStatus);
                Assert.Contains("Invalid UserID '00000'", line.Message);
            }
        }

        [Fact]
        public void PunchRules()
        {
            using (BoardContext c = new BoardContext())
            {
                EBPunchListener listener = new EBPunchListener(c.Board, c.Settings);
                // Before Init there is no login, so the punch is logged as a failure rather than
                // thrown.
                listener.SendData(1, "12345");
                Assert.Equal("User is not logged on", Lines(c.Board, "User").Last().Message);

                listener.Init();

                // Another organization's badge.
                listener.SendData(2, "99999");
                Assert.Contains("It is not allowed to change user status in a different Organization", Lines(c.Board, "User").Last().Message);
                // The refused punch leaves contact 14 at the status it already had.
                Assert.Equal(1L, ContactStatus(c, 14));
            }
        }

        [Fact]
        public void BadgeReadAsTheServiceJoinsIt()
        {
            using (BoardContext c = new BoardContext())
            using (SerialPair reader = new SerialPair())
            {
                c.Settings.Com1 = reader.PortName;
                c.Settings.Com1Option = COMM_Option.COMM_OPT_PCPROX;
                c.Settings.StatusSys1 = 2;
                // The listener is built without arguments, so it gets its own board and reads the
                // settings that c.Settings wrote to the registry, including Com1 on the test's
                // serial pair.
                EBPunchListener listener = new EBPunchListener();
                try
                {
                    listener.Init();
                    Assert.Equal(SourceType.Device, listener.Source);

                    reader.Send("12345\r");
                    // The port is read in the background, so the test polls the local log until
                    // the first device line appears.
                    EBPunchDataSet.LogLineRow[] lines = Poll.WaitFor(() => Lines(c.Board, "Device"), l => l.Length > 0);

                    Assert.Equal(2L, ContactStatus(c, 11));
                    Assert.Equal(reader.PortName, lines[0].ComPortName);
                    Assert.Equal("COMM_OPT_PCPROX", lines[0].ComOption);
                    // ComData keeps the raw bytes of the read in hex, including the trailing
                    // carriage return.
                    Assert.Equal("31323334350D", lines[0].ComData);
                    Assert.Equal("Out", lines[0].StatusName);

                    // A cut read joins the next one; a lone "?" is ignored.
                    c.Server.Query("UPDATE Contacts SET StatusSys = 1 WHERE ContactSys = 11");
                    reader.Send("123");
                    // The pause places the two halves in separate reads, which the listener has to
                    // join before it punches.
                    Thread.Sleep(500);
                    reader.Send("45\r");
                    lines = Poll.WaitFor(() => Lines(c.Board, "Device"), l => l.Length > 1);
                    Assert.Equal(2, lines.Length);
                    Assert.Equal("12345", lines[1].UserID);
                    Assert.Equal(2L, ContactStatus(c, 11));

                    reader.Send("?\r");
                    // Nothing is polled for here, so the wait gives the ignored read time to be
                    // logged if it were not ignored.
                    Thread.Sleep(1000);
                    Assert.Equal(2, Lines(c.Board, "Device").Length);
                }
                finally
                {
                    // The listener's own board is logged out before disposal because it is not the
                    // context's board, whose logout runs in BoardContext.Dispose.
                    listener.Board.Logout();
                    listener.Dispose();
                }
            }
        }

        /// <summary>
        /// A service-style listener (its own settings and board) with Com1 on the given reader.
        /// </summary>
        static EBPunchListener DeviceListener(BoardContext c, SerialPair reader)
        {
            c.Settings.Com1 = reader.PortName;
            c.Settings.Com1Option = COMM_Option.COMM_OPT_PCPROX;
            // A negative StatusSys1 is replaced by 1 before the listener reads the settings; tests
            // that set a status keep it.
            if (c.Settings.StatusSys1 < 0)
                c.Settings.StatusSys1 = 1;
            EBPunchListener listener = new EBPunchListener();
            listener.Init();
            return listener;
        }

        static void Close(EBPunchListener listener)
        {
            listener.Board.Logout();
            listener.Dispose();
        }

        [Fact]
        public void OnlyIfStatusOnAPort()
        {
            using (BoardContext c = new BoardContext())
            using (SerialPair reader = new SerialPair())
            {
                // Com1 punches status 2, but only for contacts whose current status is 1.
                c.Settings.StatusSys1 = 2;
                c.Settings.OnlyIfStatusSys1 = 1;
                EBPunchListener listener = DeviceListener(c, reader);
                try
                {
                    reader.Send("55555\r");
                    var lines = Poll.WaitFor(() => Lines(c.Board, "Device"), l => l.Length > 0);
                    Assert.Equal("Failed", lines[0].ActionStatus);
                    Assert.Contains("User has no current status", lines[0].Message);
                    // Badge 55555 belongs to contact 12, whose status is null, so the rule fails
                    // and the status stays null.
                    Assert.True(ContactStatus(c, 12) is DBNull);

                    c.Server.Query("UPDATE Contacts SET StatusSys = 3 WHERE ContactSys = 11");
                    reader.Send("12345\r");
                    lines = Poll.WaitFor(() => Lines(c.Board, "Device"), l => l.Length > 1);
                    Assert.Contains("Current Status does not match required status", lines[1].Message);
                    // Contact 11 at status 3 does not match the required 1, so the punch is
                    // refused and the status is unchanged.
                    Assert.Equal(3L, ContactStatus(c, 11));

                    c.Server.Query("UPDATE Contacts SET StatusSys = 1 WHERE ContactSys = 11");
                    reader.Send("12345\r");
                    // Log lines accumulate across the three reads, so each step waits for one more
                    // line and looks at the newest index.
                    lines = Poll.WaitFor(() => Lines(c.Board, "Device"), l => l.Length > 2);
                    Assert.Equal("Succeeded", lines[2].ActionStatus);
                    Assert.Equal(2L, ContactStatus(c, 11));
                }
                finally
                {
                    Close(listener);
                }
            }
        }

        [Fact]
        public void DoorOpensOnTheReaderAndEchoesToCom2()
        {
            using (BoardContext c = new BoardContext())
            using (SerialPair reader = new SerialPair())
            using (SerialPair reader2 = new SerialPair())
            {
                c.Settings.DoorControl = true;
                c.Settings.DoorOpenTime = 1;
                c.Settings.EchoComPortAction = true;
                c.Settings.Com2 = reader2.PortName;
                c.Settings.Com2Option = COMM_Option.COMM_OPT_PCPROX;
                EBPunchListener listener = DeviceListener(c, reader);
                try
                {
                    // The stopwatch starts before the read, so the elapsed time bounds the span
                    // between the open and close commands from above.
                    Stopwatch sw = Stopwatch.StartNew();
                    reader.Send("12345\r");

                    // With a door open time of 1 second the reader's port receives the open
                    // command, then the close command at least 1000 ms later.
                    Assert.StartsWith("OA1", reader.ReadUntil("OA1"));
                    Assert.StartsWith("OD1", reader.ReadUntil("OD1"));
                    Assert.True(sw.ElapsedMilliseconds >= 1000);
                    // Because the action is echoed to Com2, the second port receives the same two
                    // commands back to back.
                    Assert.StartsWith("OA1OD1", reader2.ReadUntil("OD1"));
                }
                finally
                {
                    Close(listener);
                }
            }
        }

        [Fact]
        public void DoorLimitsKeepTheDoorShut()
        {
            using (BoardContext c = new BoardContext())
            using (SerialPair reader = new SerialPair())
            {
                c.Settings.DoorControl = true;
                c.Settings.DoorOpenTime = 1;
                c.Settings.DoorLimitAccessToGroup = 5;
                EBPunchListener listener = DeviceListener(c, reader);
                try
                {
                    // Not in the door's group (the staff member is in 3 and 7).
                    reader.Send("12345\r");
                    // ReadUntil with a 2000 ms limit returns an empty string when the text never
                    // arrives, which is how a door that stays shut is detected.
                    Assert.Equal("", reader.ReadUntil("OA1", 2000));

                    // In the group, but the door wants another current status.
                    c.Settings.DoorLimitAccessToGroup = 7;
                    c.Settings.DoorLimitAccessToStatus = 3;
                    // The listener caches its settings, so without ClearCache the old limits would
                    // still apply to the next read.
                    listener.Settings.ClearCache();
                    reader.Send("12345\r");
                    Assert.Equal("", reader.ReadUntil("OA1", 2000));

                    // A guest while guests are not allowed.
                    c.Settings.DoorLimitAccessToStatus = 0;
                    listener.Settings.ClearCache();
                    reader.Send("55555\r");
                    Assert.Equal("", reader.ReadUntil("OA1", 2000));

                    // A guest whose preregistration window began an hour ago, when guests are
                    // allowed, opens it.
                    c.Settings.DoorControlAllowGuests = true;
                    c.Settings.DoorControlOnlyPreregistered = true;
                    listener.Settings.ClearCache();
                    c.Server.Query("UPDATE Users SET PreRegistrationStartDate = datetime('now', 'localtime', '-1 hour') WHERE UserSys = 3");
                    reader.Send("55555\r");
                    Assert.StartsWith("OA1", reader.ReadUntil("OA1"));

                    // A guest whose window ended over two hours ago does not.
                    reader.ReadUntil("OD1");
                    c.Server.Query("UPDATE Users SET PreRegistrationEndDate = datetime('now', 'localtime', '-3 hours') WHERE UserSys = 3");
                    reader.Send("55555\r");
                    Assert.Equal("", reader.ReadUntil("OA1", 2000));
                }
                finally
                {
                    Close(listener);
                }
            }
        }

        [Fact]
        public void IotRelaySwitchesOnThenOff()
        {
            using (BoardContext c = new BoardContext())
            using (SerialPair reader = new SerialPair())
            using (StandInProcess relay = new StandInProcess("RelayStandIn.exe", "{0}"))
            {
                c.Settings.DoorControl = true;
                c.Settings.DoorOpenTime = 1;
                c.Settings.IoTDoorCtlEnabled = true;
                c.Settings.IoTIpAddr = "127.0.0.1";
                c.Settings.IoTPortNumber = relay.Port;
                c.Settings.IoTRelayPort = 2;
                EBPunchListener listener = DeviceListener(c, reader);
                try
                {
                    reader.Send("12345\r");

                    // With IoT door control on, the relay receives the on and off commands in that
                    // order, and the serial port gets no open command within 500 ms.
                    string output = Poll.WaitFor(() => relay.Output, o => o.Contains("Terminal 2 off"));
                    Assert.Contains("Terminal 2 on", output);
                    Assert.True(output.IndexOf("Terminal 2 on") < output.IndexOf("Terminal 2 off"));
                    Assert.Equal("", reader.ReadUntil("OA1", 500));
                }
                finally
                {
                    Close(listener);
                }
            }
        }

        [Fact]
        public void SerialDebugInfoIsLogged()
        {
            using (BoardContext c = new BoardContext())
            using (SerialPair reader = new SerialPair())
            {
                c.Settings.ShowSerialPortDebugInfo = true;
                EBPunchListener listener = DeviceListener(c, reader);
                try
                {
                    reader.Send("?\r");

                    // Marker rows are wanted here, so the raw query is used instead of Lines, and
                    // the wait is for more than two rows in all.
                    var all = Poll.WaitFor(() => c.Board.LogLineTA.GetLogLinesBySource("Device").Rows.Cast<EBPunchDataSet.LogLineRow>().ToArray(), l => l.Length > 2);
                    // With debug info on, each chunk of received bytes is logged as a "[Chars]"
                    // row carrying its hex and port name.
                    Assert.Contains(all, r => r.StatusName == "[Chars]" && r.ComData == "3F0D" && r.ComPortName == reader.PortName);
                    Assert.Contains(all, r => r.ActionStatus == "Canceled" && r.Message.Contains("is ignored"));
                }
                finally
                {
                    Close(listener);
                }
            }
        }

        [Fact]
        public void GuestSignOutAndKioskRefresh()
        {
            using (BoardContext c = new BoardContext())
            using (StandInProcess kiosk = new StandInProcess("KioskStandIn", "{0}"))
            {
                // The kiosk process listens on the remoting port, so a refresh request sent by the
                // listener shows up in its output.
                c.Settings.RemotingTCPPort = kiosk.Port;
                c.Settings.GuestSignOut = true;
                c.Settings.UpdateKiosk = true;
                EBPunchListener listener = new EBPunchListener(c.Board, c.Settings);
                listener.Init();

                // Status 2 for guest badge 55555 writes an OUT row for user 3 to the guest log and
                // asks the kiosk to refresh, naming this machine.
                listener.SendData(2, "55555");

                DataTable log = Poll.WaitFor(() => c.Server.Query("SELECT Kind, Action, UserSys FROM GuestLog"), t => t.Rows.Count > 0);
                Assert.Equal("OUT", log.Rows[0]["Action"]);
                Assert.Equal(3L, log.Rows[0]["UserSys"]);
                Assert.Contains("Action: Refresh Status Board from " + Environment.MachineName, Poll.WaitFor(() => kiosk.Output, o => o.Contains("Action:")));

                // A status of type 1 signs nobody out.
                listener.SendData(1, "55555");
                Thread.Sleep(500);
                // The guest log still holds only the first row after the wait.
                Assert.Equal(1, c.Server.Query("SELECT Kind FROM GuestLog").Rows.Count);
            }
        }
    }
}
