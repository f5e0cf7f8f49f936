using System;
using System.Data;
using Mono.Data.Sqlite;

namespace DAEBPunch.EBPunchDataSetTableAdapters
{
    /// <summary>
    /// Runs the queries of one table on Connection, opening it for the call when it is closed.
    /// Values are bound as parameters @p0, @p1, ... in the order given.
    /// </summary>
    public abstract class TableAdapterBase : IDisposable
    {
        /// <summary>
        /// Must be set before any query, because Run dereferences it. Dispose disposes it, so the
        /// adapter owns the connection.
        /// </summary>
        public SqliteConnection Connection { get; set; }

        private SqliteCommand Command(string sql, object[] values)
        {
            SqliteCommand cmd = new SqliteCommand(sql, Connection);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// Opens the connection only if it was closed and closes it again afterwards. A connection
        /// the caller opened is left open.
        /// </summary>
        private T Run<T>(Func<T> call)
        {
            bool wasClosed = Connection.State == ConnectionState.Closed;
            if (wasClosed)
                Connection.Open();
            try
            {
                return call();
            }
            finally
            {
                if (wasClosed)
                    Connection.Close();
            }
        }

        /// <summary>
        /// Rows are appended to the table passed in, which is also returned.
        /// </summary>
        protected T Fill<T>(T table, string sql, params object[] values) where T : DataTable
        {
            return Run(() =>
            {
                using (SqliteCommand cmd = Command(sql, values))
                using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
                    da.Fill(table);
                return table;
            });
        }

        protected int Execute(string sql, params object[] values)
        {
            return Run(() =>
            {
                using (SqliteCommand cmd = Command(sql, values))
                    return cmd.ExecuteNonQuery();
            });
        }

        /// <summary>
        /// Null when the query yields no row or NULL, e.g. MAX over an empty table.
        /// </summary>
        protected int? ScalarInt(string sql, params object[] values)
        {
            return Run(() =>
            {
                using (SqliteCommand cmd = Command(sql, values))
                {
                    object o = cmd.ExecuteScalar();
                    return (o == null || o == DBNull.Value) ? (int?)null : Convert.ToInt32(o);
                }
            });
        }

        public void Dispose()
        {
            if (Connection != null)
                Connection.Dispose();
        }
    }

    public class VersionTableAdapter : TableAdapterBase
    {
        public EBPunchDataSet.VersionDataTable GetData()
        {
            return Fill(new EBPunchDataSet.VersionDataTable(), "SELECT Version FROM Version");
        }

        public int UpdateVersion(string version)
        {
            // Rewrites every row; GetData and UpgradeLocalDB read only the first.
            return Execute("UPDATE Version SET Version = @p0", version);
        }
    }

    public class LogHeaderTableAdapter : TableAdapterBase
    {
        public int InsertLogHeader(string userName, string ebServer, int organizationSys, string organizationName,
            DateTime actionDate, string actionStatus, string message, string source)
        {
            return Execute("INSERT INTO LogHeader (UserName, EBServer, OrganizationSys, OrganizationName, ActionDate, ActionStatus, Message, Source) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                userName, ebServer, organizationSys, organizationName, actionDate, actionStatus, message, source);
        }

        public int? GetMaxID()
        {
            return ScalarInt("SELECT MAX(HeaderID) FROM LogHeader");
        }

        /// <summary>
        /// The newest header the given source (SourceUIType name) wrote.
        /// </summary>
        public int? GetLastHeader(string source)
        {
            return ScalarInt("SELECT MAX(HeaderID) FROM LogHeader WHERE Source = @p0", source);
        }

        public EBPunchDataSet.LogHeaderDataTable GetHeader(int headerID)
        {
            return Fill(new EBPunchDataSet.LogHeaderDataTable(), "SELECT * FROM LogHeader WHERE HeaderID = @p0", headerID);
        }

        /// <summary>
        /// The comparison is strict, so headers dated exactly at date are kept.
        /// </summary>
        public EBPunchDataSet.LogHeaderDataTable GetOldLogHeader(DateTime date)
        {
            return Fill(new EBPunchDataSet.LogHeaderDataTable(), "SELECT * FROM LogHeader WHERE ActionDate < @p0 ORDER BY HeaderID", date);
        }

        public int DeleteOldLogHeader(DateTime date)
        {
            return Execute("DELETE FROM LogHeader WHERE ActionDate < @p0", date);
        }

        /// <summary>
        /// Deletes the header of that ID, or every header when all is 1.
        /// </summary>
        public int DeleteLogHeader(int? headerID, int? all)
        {
            // With all null or 0, only headerID matches. A null headerID with all not 1 deletes
            // nothing, because NULL never compares equal.
            return Execute("DELETE FROM LogHeader WHERE HeaderID = @p0 OR @p1 = 1", headerID, all);
        }
    }

    public class LogLineTableAdapter : TableAdapterBase
    {
        public int InsertLogLine(string source, DateTime actionDate, string message, int? userSys, string userID, string userName,
            int headerID, string comPortName, string comOption, int? baud, int stripLeadingDigit, int? statusSys,
            string statusName, string statusColor, string actionStatus, string comData, DateTime? returning)
        {
            // The parameter order must match the column list: @p16 is [Returning], a column added
            // by the 1.0.2 migration.
            return Execute("INSERT INTO LogLine (Source, ActionDate, Message, UserSys, UserID, UserName, HeaderID, ComPortName, ComOption, " +
                "Baud, StripLeadingDigit, StatusSys, StatusName, StatusColor, ActionStatus, ComData, [Returning]) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16)",
                source, actionDate, message, userSys, userID, userName, headerID, comPortName, comOption,
                baud, stripLeadingDigit, statusSys, statusName, statusColor, actionStatus, comData, returning);
        }

        public int? GetMaxID()
        {
            return ScalarInt("SELECT MAX(LineID) FROM LogLine");
        }

        public EBPunchDataSet.LogLineDataTable GetLine(int lineID)
        {
            return Fill(new EBPunchDataSet.LogLineDataTable(), "SELECT * FROM LogLine WHERE LineID = @p0", lineID);
        }

        /// <summary>
        /// The lines of one source (SourceType name), oldest first.
        /// </summary>
        public EBPunchDataSet.LogLineDataTable GetLogLinesBySource(string source)
        {
            return Fill(new EBPunchDataSet.LogLineDataTable(), "SELECT * FROM LogLine WHERE Source = @p0 ORDER BY LineID", source);
        }

        /// <summary>
        /// The lines of one source written after lastLineID, in ascending LineID.
        /// </summary>
        public EBPunchDataSet.LogLineDataTable GetRecentlyLogLines(int lastLineID, string source)
        {
            return Fill(new EBPunchDataSet.LogLineDataTable(), "SELECT * FROM LogLine WHERE LineID > @p0 AND Source = @p1 ORDER BY LineID", lastLineID, source);
        }

        public int DeleteLogLines(int headerID)
        {
            return Execute("DELETE FROM LogLine WHERE HeaderID = @p0", headerID);
        }

        /// <summary>
        /// Deletes the line of that ID, or every line when all is 1.
        /// </summary>
        public int DeleteLogLine(int? lineID, int? all)
        {
            // Same rule as DeleteLogHeader: a null lineID deletes nothing unless all is 1.
            return Execute("DELETE FROM LogLine WHERE LineID = @p0 OR @p1 = 1", lineID, all);
        }
    }
}
