/*
 * Tests the local log database through DABoard's table adapters: the schema upgrade on Init,
 * inserting and reading headers and lines, the age-based purge, and clearing everything. The last
 * test checks that EBEncryption refuses licence keys it cannot verify. Each database test works on
 * a fresh TestDatabase and a board with default settings.
 */
using System;
using System.Linq;
using DAEBPunch;
using EBLP;
using Xunit;

namespace EIOBoardPunch.Tests
{
    public class LocalDatabaseTests
    {
        [Fact]
        public void FirstStartUpgradesTheShippedDatabase()
        {
            using (TestDatabase db = new TestDatabase())
            using (DABoard board = new DABoard(new DASetting()))
            {
                // The copy starts at version 1.0.0, and Init alone brings it to 1.0.2.
                Assert.Equal("1.0.0", board.VersionTA.GetData()[0].Version);

                board.Init();

                Assert.Equal("1.0.2", board.VersionTA.GetData()[0].Version);
                DateTime back = new DateTime(2026, 12, 14, 17, 30, 0);
                // The insert passes values for ComData and Returning, which works only once the
                // upgrade has added those columns.
                board.LogLineTA.InsertLogLine("Device", DateTime.Now, "", null, "1", "", 1, null, null, null, 0, null, "", "FFFFFF", "Succeeded", "310D", back);
                EBPunchDataSet.LogLineRow row = board.LogLineTA.GetLine(board.LogLineTA.GetMaxID().Value)[0];
                Assert.Equal("310D", row.ComData);
                Assert.Equal(back, row.Returning);

                // A second start finds the columns there and changes nothing.
                board.Init();
                Assert.Equal("1.0.2", board.VersionTA.GetData()[0].Version);
            }
        }

        [Fact]
        public void LogStoreRoundTrip()
        {
            using (TestDatabase db = new TestDatabase())
            using (DABoard board = new DABoard(new DASetting()))
            {
                board.Init();
                var headers = board.LogHeaderTA;
                var lines = board.LogLineTA;

                // A fresh database has no rows, so both max-ID queries give null rather than zero.
                Assert.Null(headers.GetMaxID());
                Assert.Null(lines.GetMaxID());

                // This header is dated 40 days back, so it falls before the 30-day cutoff used
                // further down.
                headers.InsertLogHeader("admin", "http://127.0.0.1", 1, "Old Org", DateTime.Now.AddDays(-40), "Succeeded", "", "Windows_Service");
                int oldHeader = headers.GetMaxID().Value;
                lines.InsertLogLine("Device", DateTime.Now.AddDays(-40), "", 5, "12345", "Staff", oldHeader, "/dev/ttyS0", "COMM_OPT_PCPROX", 9600, 0, 1, "In", "00FF00", "Succeeded", null, null);
                headers.InsertLogHeader("admin", "http://127.0.0.1", 1, "Test Org", DateTime.Now, "Succeeded", "", "Application");
                int appHeader = headers.GetMaxID().Value;
                lines.InsertLogLine("User", DateTime.Now, null, null, null, null, appHeader, null, null, null, 0, null, "[Started]", "FFFFFF", "Succeeded", null, null);
                int firstAppLine = lines.GetMaxID().Value;
                lines.InsertLogLine("User", DateTime.Now, "", 5, "12345", "Staff", appHeader, null, null, null, 0, 2, "Out", "FF0000", "Failed", "31323334350D", null);
                headers.InsertLogHeader("admin", "http://127.0.0.1", 1, "Test Org", DateTime.Now, "Succeeded", "", "Windows_Service");
                int wsHeader = headers.GetMaxID().Value;

                // GetLastHeader returns the newest header of the given source type, here the
                // service header written last.
                Assert.Equal(wsHeader, headers.GetLastHeader("Windows_Service"));
                Assert.Equal(appHeader, headers.GetLastHeader("Application"));
                Assert.Equal("Test Org", headers.GetHeader(appHeader)[0].OrganizationName);

                // Lines of the given source with an ID greater than the one passed in; passing the
                // first app line's ID minus one returns both app lines.
                var recent = lines.GetRecentlyLogLines(firstAppLine - 1, "User");
                Assert.Equal(new[] { firstAppLine, firstAppLine + 1 }, recent.Rows.Cast<EBPunchDataSet.LogLineRow>().Select(r => r.LineID));
                // The start line was inserted with nulls, yet Message and ComData read back as
                // empty strings while Returning stays DBNull.
                Assert.Equal("", recent[0].Message);
                Assert.Equal("", recent[0].ComData);
                Assert.Equal(DBNull.Value, recent[0]["Returning"]);
                Assert.Equal("Out", recent[1].StatusName);
                Assert.Equal("FF0000", recent[1].StatusColor);
                Assert.Equal("Failed", recent[1].ActionStatus);
                Assert.Equal("12345", lines.GetLogLinesBySource("Device")[0].UserID);
                Assert.Equal("/dev/ttyS0", lines.GetLogLinesBySource("Device")[0].ComPortName);

                // The purge as the service runs it: lines of old headers, then the old headers.
                DateTime cutoff = DateTime.Now.AddDays(-30);
                // Lines are deleted before their headers, so no line is left pointing at a removed
                // header.
                foreach (EBPunchDataSet.LogHeaderRow old in headers.GetOldLogHeader(cutoff).Rows)
                    lines.DeleteLogLines(old.HeaderID);
                headers.DeleteOldLogHeader(cutoff);
                // The only device line hung on the old header, so it is gone, while the
                // application header dated now survives.
                Assert.Equal(0, lines.GetLogLinesBySource("Device").Count);
                Assert.Equal(0, headers.GetHeader(oldHeader).Count);
                Assert.Equal(1, headers.GetHeader(appHeader).Count);

                // Clear all.
                headers.DeleteLogHeader(null, 1);
                lines.DeleteLogLine(null, 1);
                Assert.Null(headers.GetMaxID());
                Assert.Null(lines.GetMaxID());
            }
        }

        [Fact]
        public void LicenceKeysThatCannotBeVerifiedAreRefused()
        {
            EBEncryption enc = new EBEncryption();

            // Malformed keys of several kinds, empty, very short, plain text and hex-looking, all
            // end in the same expired error rather than a format error.
            foreach (string key in new[] { "", "7", "not a key", "0102030405" })
            {
                ExpiredException ex = Assert.Throws<ExpiredException>(() => enc.ValidateKeyEx(key, 1, 1));
                Assert.StartsWith("Your current version is expired", ex.Message);
            }
        }
    }
}
