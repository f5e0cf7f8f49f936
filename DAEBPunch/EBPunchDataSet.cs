using System;
using System.Data;

namespace DAEBPunch
{
    /// <summary>
    /// The local log database as typed tables: Version, LogHeader (one a start of the app or the
    /// service) and LogLine (one a punch or event under a header). Text columns read an empty
    /// string where the database holds NULL.
    /// </summary>
    public class EBPunchDataSet : DataSet
    {
        /// <summary>
        /// GetRowType, together with each subclass's NewRowFromBuilder, makes Fill create TRow
        /// instances. That is what keeps the cast in the indexer valid.
        /// </summary>
        public abstract class TypedTable<TRow> : DataTable where TRow : DataRow
        {
            public int Count
            {
                get { return Rows.Count; }
            }

            public TRow this[int index]
            {
                get { return (TRow)Rows[index]; }
            }

            protected override Type GetRowType()
            {
                return typeof(TRow);
            }
        }

        public abstract class TypedRow : DataRow
        {
            protected TypedRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// DBNull reads as "". A column name the table lacks throws ArgumentException.
            /// </summary>
            protected string Text(string column)
            {
                object o = this[column];
                return o == DBNull.Value ? "" : Convert.ToString(o);
            }
        }

        public class VersionDataTable : TypedTable<VersionRow>
        {
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VersionRow(builder);
            }
        }

        public class VersionRow : TypedRow
        {
            internal VersionRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string Version
            {
                get { return Text("Version"); }
            }
        }

        public class LogHeaderDataTable : TypedTable<LogHeaderRow>
        {
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LogHeaderRow(builder);
            }
        }

        public class LogHeaderRow : TypedRow
        {
            internal LogHeaderRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// The int and DateTime properties here use Convert, so a DBNull value throws
            /// InvalidCastException rather than giving a default.
            /// </summary>
            public int HeaderID
            {
                get { return Convert.ToInt32(this["HeaderID"]); }
            }

            public string OrganizationName
            {
                get { return Text("OrganizationName"); }
            }
        }

        public class LogLineDataTable : TypedTable<LogLineRow>
        {
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LogLineRow(builder);
            }
        }

        public class LogLineRow : TypedRow
        {
            internal LogLineRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int LineID
            {
                get { return Convert.ToInt32(this["LineID"]); }
            }

            public DateTime ActionDate
            {
                get { return Convert.ToDateTime(this["ActionDate"]); }
            }

            /// <summary>
            /// The column exists only from the 1.0.2 migration on, and InsertLogLine may store NULL
            /// in it. A NULL throws here.
            /// </summary>
            public DateTime Returning
            {
                get { return Convert.ToDateTime(this["Returning"]); }
            }

            public string Source { get { return Text("Source"); } }
            public string Message { get { return Text("Message"); } }
            public string UserID { get { return Text("UserID"); } }
            public string UserName { get { return Text("UserName"); } }
            public string ComPortName { get { return Text("ComPortName"); } }
            public string ComOption { get { return Text("ComOption"); } }
            public string StatusName { get { return Text("StatusName"); } }
            public string StatusColor { get { return Text("StatusColor"); } }
            public string ActionStatus { get { return Text("ActionStatus"); } }
            public string ComData { get { return Text("ComData"); } }
        }
    }
}
