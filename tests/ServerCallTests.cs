/*
 * Drives DABoard's web-service calls against a server process, starting each test with a fresh
 * BoardContext. Results are checked twice: through DABoard's return values and cached properties,
 * and by reading the server's tables with SQL through c.Server.Query. Most calls need c.Login()
 * first, because it fills the organization, session and time-zone data that later calls use. The
 * final test exercises PrepareParameters, which builds the SQL parameter text, without any server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Threading;
using DAEBPunch;
using HelperLibrary;
using Xunit;

namespace EIOBoardPunch.Tests
{
    public class ServerCallTests
    {
        [Fact]
        public void TestConnection()
        {
            using (BoardContext c = new BoardContext())
            {
                // The two-credential overload returns false on a bad password rather than
                // throwing. The URL-only overload and the instance method use no explicit
                // credentials.
                Assert.True(DABoard.TestConnection(c.Server.Url, "admin", "admin123"));
                Assert.False(DABoard.TestConnection(c.Server.Url, "admin", "wrong"));
                Assert.True(DABoard.TestConnection(c.Server.Url));
                Assert.True(c.Board.TestConnection());

                // Nothing listens on the stand-in's port once it is gone: the failure surfaces.
                c.Server.Dispose();
                // A refused connection is not mapped to false. It propagates as WebException.
                Assert.Throws<WebException>(() => DABoard.TestConnection(c.Server.Url, "admin", "admin123"));
            }
        }

        [Fact]
        public void LoginCachesTheOrganizationAndOpensASession()
        {
            using (BoardContext c = new BoardContext())
            {
                // A failed login returns null and caches nothing.
                Assert.Null(c.Board.LoginCheck(new List<Item> { new Item("UserName", "admin"), new Item("Password", "bad") }));
                Assert.Null(c.Board.CachedLoginCheck);

                c.Login();

                Assert.Equal(1, c.Board.OrganizationSys);
                Assert.Equal("Test Org", c.Board.OrgName);
                Assert.False(c.Board.Intranet);
                Assert.Equal(1, c.Board.InStatusSys);
                Assert.Equal(2, c.Board.OutStatusSys);
                Assert.Equal(3, c.Board.UnavailableStatusSys);
                // The row counts and names come from the server's seeded data.
                Assert.Equal(3, c.Board.CachedAvailableStatuses.Tables[0].Rows.Count);
                Assert.Equal(2, c.Board.CachedGroups.Tables[0].Rows.Count);
                Assert.Equal("Front Door", c.Board.CachedIotDevices.Tables[0].Rows[0]["IOTDeviceName"]);
                Assert.Equal("EIOBoard Server 5.0", c.Board.VersionCheck.Tables[0].Rows[0]["VersionString"]);
                int session = c.Board.SessionSys.Value;
                // An open session has a null EndedAt. Logout must stamp it, as checked below.
                Assert.True(c.Server.Query("SELECT EndedAt FROM Sessions WHERE SessionSys = " + session).Rows[0]["EndedAt"] is DBNull);

                c.Board.Logout();

                Assert.Null(c.Board.Session);
                Assert.False(c.Server.Query("SELECT EndedAt FROM Sessions WHERE SessionSys = " + session).Rows[0]["EndedAt"] is DBNull);
            }
        }

        [Fact]
        public void StatusChangesAndGuestSignOut()
        {
            using (BoardContext c = new BoardContext())
            {
                c.Login();
                // Contact 11 is the one behind badge ID 12345. After this call LoginIDCheck
                // reports StatusSys 2 for it.
                c.Board.SetStatus(new List<Item> { new Item("ContactSys", 11), new Item("StatusSys", 2), new Item("Comment", "at lunch"),
                    new Item("UserSys", 2), new Item("SessionSys", c.Board.SessionSys), new Item("AutoDetectStatusFields", 1) });

                DataSet id = c.Board.LoginIDCheck(new List<Item> { new Item("UserID", "12345"), new Item("LoadContactInfo", 1), new Item("OrganizationSys", 1) });
                // The server returns integer columns as long, so the expected value must be 2L for
                // Assert.Equal to match the boxed object.
                Assert.Equal(2L, id.Tables[1].Rows[0]["StatusSys"]);
                Assert.Equal("3|7", id.Tables[1].Rows[0]["GroupSysList"]);
                // An unknown badge ID yields null, not an empty DataSet.
                Assert.Null(c.Board.LoginIDCheck(new List<Item> { new Item("UserID", "00000"), new Item("LoadContactInfo", 1) }));

                ManualResetEvent done = new ManualResetEvent(false);
                // GuestLogin returns before the server has written anything. The completion event
                // is the only signal that the GuestLog row exists, so the query waits up to 10
                // seconds for it.
                c.Board.DataAsyncCompleted += e => done.Set();
                c.Board.GuestLogin(2, "OUT", 1, 3, 12);
                Assert.True(done.WaitOne(10000));
                DataTable log = c.Server.Query("SELECT Kind, Action, ContactSys FROM GuestLog");
                Assert.Equal("Guest", log.Rows[0]["Kind"]);
                Assert.Equal("OUT", log.Rows[0]["Action"]);
                // The fifth GuestLogin argument, 12, is what lands in ContactSys.
                Assert.Equal(12L, log.Rows[0]["ContactSys"]);
            }
        }

        [Fact]
        public void IotRelaysAreAddedAndRemoved()
        {
            using (BoardContext c = new BoardContext())
            {
                c.Login();
                // A device number of 0 adds a row. Passing the new row's IOTDeviceSys with a last
                // argument of 0 removes it again.
                c.Board.InsertUpdateIOTDevice(0, "Back Door", "127.0.0.1", "2001", 1);
                DataTable relays = c.Board.GetIotDevices().Tables[0];
                Assert.Equal(2, relays.Rows.Count);
                // The added relay is read from the second row, after the seeded "Front Door", so
                // this relies on the result's row order.
                int added = Convert.ToInt32(relays.Rows[1]["IOTDeviceSys"]);
                Assert.Equal("Back Door", relays.Rows[1]["IOTDeviceName"]);

                c.Board.InsertUpdateIOTDevice(added, "Back Door", "127.0.0.1", "2001", 0);

                Assert.Equal(1, c.Board.GetIotDevices().Tables[0].Rows.Count);
            }
        }

        [Fact]
        public void HelpDeskMailIsKeptAndAnEmptyOneRefused()
        {
            using (BoardContext c = new BoardContext())
            {
                // Assert.Throws needs the exact type, so a subclass of Exception would fail here.
                // Before login the call is refused.
                Assert.Throws<Exception>(() => c.Board.SendEmail("Error: ", "printer jam", null));
                c.Login();
                // A body of only blanks is refused even with a session.
                Assert.Throws<Exception>(() => c.Board.SendEmail("Error: ", "  ", null));

                c.Board.SendEmail("Error: ", "printer jam", "extra data");

                DataRow mail = c.Server.Query("SELECT * FROM Outbox").Rows[0];
                // The recipient and sender name come from the organization. The subject is the
                // given prefix followed by a fixed text.
                Assert.Equal("support@testorg.example", mail["EmailAddress"]);
                Assert.Equal("Error: EIOBoard Help Desk Notification", mail["Subject"]);
                Assert.Contains("printer jam", (string)mail["EmailBody"]);
                Assert.Contains("extra data", (string)mail["EmailBody"]);
                Assert.Equal("Site Admin", mail["FromName"]);
            }
        }

        [Fact]
        public void SettingsVersionAndUserCalls()
        {
            using (BoardContext c = new BoardContext())
            {
                c.Login();
                // DataSetEx.ToList maps each row of the settings group onto a Setting by column
                // name.
                var settings = DataSetEx.ToList<Setting>(c.Board.GetSettingsByGroup("ServiceReference", false, false));
                Assert.Contains(settings, s => s.SettingName == "ValidationService" && s.DefaultValue == "http://127.0.0.1/validation");
                Assert.Equal("EIOBoard Server 5.0", c.Board.GetVersionCheck().Tables[0].Rows[0]["VersionString"]);

                Assert.Null(c.Board.CheckUserExists(new List<Item> { new Item("UserName", "newbie") }));
                DataSet user = c.Board.InsertUpdateUser(new List<Item> { new Item("OrganizationSys", 1), new Item("UserName", "newbie"),
                    new Item("FirstName", "New"), new Item("LastName", "Bie"), new Item("EmailAddress", null), new Item("BadgeID", "24680") });
                // The new user's key comes back as long in the first table of the result.
                long userSys = (long)user.Tables[0].Rows[0]["UserSys"];
                Assert.NotNull(c.Board.CheckUserExists(new List<Item> { new Item("UserName", "newbie") }));
                DataTable contacts = c.Board.GetUserContacts(new List<Item> { new Item("OrganizationSys", 1) }).Tables[0];
                // DataTable.Select() with no filter returns every row, so this checks the new user
                // is among the contacts.
                Assert.Contains(contacts.Select(), r => (long)r["UserSys"] == userSys);
                Assert.Equal("In", c.Board.GetContactInformation(new List<Item> { new Item("ContactSys", 11) }).Tables[0].Rows[0]["Status"]);
                Assert.Equal(2, c.Board.GetOrganizationList(new List<Item>()).Tables[0].Rows.Count);

                c.Board.RemoveUsers(new List<Item> { new Item("UserSys", userSys) });
                Assert.Null(c.Board.CheckUserExists(new List<Item> { new Item("UserName", "newbie") }));
            }
        }

        [Fact]
        public void DatesShiftByTheServerTimeZoneAfterLogin()
        {
            using (BoardContext c = new BoardContext())
            {
                DateTime dt = new DateTime(2026, 12, 14, 9, 0, 0);
                // Before login no server offset is known, so DateOffset returns the date
                // unchanged.
                Assert.Equal(dt, c.Board.DateOffset(dt, false));

                c.Login();

                // The stand-in's server lies 300 minutes behind UTC.
                TimeSpan shift = TimeSpan.FromMinutes(300) - c.Board.ClientTimeZoneOffset;
                // false adds the shift and true subtracts it. For a client on UTC,
                // ClientTimeZoneOffset is zero and the shift is 5 hours: 09:00 becomes 14:00 one
                // way and 04:00 the other.
                Assert.Equal(dt + shift, c.Board.DateOffset(dt, false));
                Assert.Equal(dt - shift, c.Board.DateOffset(dt, true));
                Assert.Equal(dt + shift, c.Board.DateOffsetObj(dt, false));
                // DateOffsetObj parses a string, shifts it and returns it formatted with
                // ToString(). DBNull passes through unchanged, and a string that does not parse
                // becomes "".
                Assert.Equal((dt + shift).ToString(), c.Board.DateOffsetObj(dt.ToString(), false));
                Assert.Equal(DBNull.Value, c.Board.DateOffsetObj(DBNull.Value, false));
                Assert.Equal("", c.Board.DateOffsetObj("not a date", false));

                // A server on UTC still shifts the dates of a client elsewhere.
                c.Server.Query("UPDATE Organizations SET ServerTimeZoneOffset = 0");
                Environment.SetEnvironmentVariable("TZ", "America/New_York");
                // TimeZoneInfo caches the local zone. Without ClearCachedData the new TZ would not
                // be seen, and the finally block clears it again so later tests get the real zone
                // back.
                TimeZoneInfo.ClearCachedData();
                try
                {
                    // A second login re-reads the organization, picking up the zero server offset
                    // just written.
                    c.Login();
                    Assert.Equal(dt - c.Board.ClientTimeZoneOffset, c.Board.DateOffset(dt, false));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("TZ", null);
                    TimeZoneInfo.ClearCachedData();
                }
            }
        }

        [Fact]
        public void PrepareParametersWritesSqlLiterals()
        {
            // Each item becomes "@Name= literal", joined by ", ". Strings are quoted with single
            // quotes doubled, null becomes NULL, and a DateTime is quoted as yyyy-MM-dd HH:mm:ss.
            // Booleans become 1 or 0, numbers stay bare, and a nameless item gives only its
            // literal.
            Assert.Equal("@Name= 'O''Brien', @None= NULL, @When= '2026-12-14 09:05:00', @Yes= 1, @No= 0, @Count= 42, 'nameless'",
                DABoard.PrepareParameters(new List<Item> {
                    new Item("Name", "O'Brien"), new Item("None", null), new Item("When", new DateTime(2026, 12, 14, 9, 5, 0)),
                    new Item("Yes", true), new Item("No", false), new Item("Count", 42), new Item(null, "nameless") }));
            Assert.Equal("", DABoard.PrepareParameters(null));
            // A null list gives "", but a null item inside a list is refused with
            // ProgramException.
            Assert.Throws<ProgramException>(() => DABoard.PrepareParameters(new List<Item> { null }));
        }
    }
}
