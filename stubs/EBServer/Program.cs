// Stand-in for the vendor's EIOBoard server, which cannot be had here. It answers the web method
// DASytariaWS calls, POST {url}/WebService/Service.asmx/LoadSQLFromWeb with the form field
// strSQL, with a DataSet as XML (its schema, then the data as a diffgram), as an .asmx web method
// does. Its data lives in SQLite (Mono.Data.Sqlite).
//
//   mono EBServer.exe PORT [DATABASE]     listens on http://127.0.0.1:PORT/
//
// DATABASE (default EBServer.db beside the exe) is created from EBServer/schema.sql when absent.
// A plain SELECT runs as sent. "Exec [dbo.]Name @P= value, ..." runs EBServer/Name.sql with each
// value bound to its @P parameter (one not sent reads NULL). Each statement that returns rows
// becomes one table of the answer, in order; no rows, no table. An error answers HTTP 500.
//
// Procedures: LoginCheck, SetSession, eb_VersionCheck, eb_GetAvailableStatuses,
// eb_GetOrganizationGroups, eb_InsertUpdateIOTDevices, eb_LoginIDCheck, eb_SetStatus,
// eb_GuestLogin, eb_PatientLogin, eb_GetSettingsByGroup, eb_SendEmail, and DABoard's calls with
// caller-chosen parameters:
//   eb_CheckUserExists (UserName): UserSys, UserName of that user.
//   eb_InsertUpdateUser (OrganizationSys, UserName, FirstName, LastName, EmailAddress, BadgeID,
//     UserTypeSys): adds the user with a contact, or updates the user of that name; its UserSys.
//   eb_UsersRemove (UserSys): removes the user and the user's contact.
//   eb_GetContactInformation (ContactSys): the contact's name, e-mail, phone, status and comment.
//   eb_GetOrganizationList: OrganizationSys, Name of every organization.
//   eb_GetUserContacts (OrganizationSys): ContactSys, UserSys, FirstName, LastName, StatusSys.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Mono.Data.Sqlite;

namespace EBServer
{
    static class Program
    {
        static string sqlFolder;
        static string connectionString;

        static void Main(string[] args)
        {
            string home = AppDomain.CurrentDomain.BaseDirectory;
            sqlFolder = Path.Combine(home, "EBServer");
            string database = args.Length > 1 ? args[1] : Path.Combine(home, "EBServer.db");
            connectionString = "Data Source=" + database;
            if (!File.Exists(database))
                Run(File.ReadAllText(Path.Combine(sqlFolder, "schema.sql")), new Dictionary<string, object>());

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("EIOBoard server stand-in on http://127.0.0.1:{0}/, data in {1}", args[0], database);
            while (true)
                Answer(listener.GetContext());
        }

        static void Answer(HttpListenerContext context)
        {
            byte[] body;
            try
            {
                string form;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    form = reader.ReadToEnd();
                if (!context.Request.Url.AbsolutePath.EndsWith("/WebService/Service.asmx/LoadSQLFromWeb", StringComparison.OrdinalIgnoreCase))
                    throw new InvalidOperationException("Unknown web method " + context.Request.Url.AbsolutePath);
                string sql = System.Web.HttpUtility.ParseQueryString(form)["strSQL"];
                Console.WriteLine(sql);
                body = ToXml(Execute(sql));
                context.Response.ContentType = "text/xml; charset=utf-8";
            }
            catch (Exception ex)
            {
                Console.WriteLine("[Error]: " + ex.Message);
                context.Response.StatusCode = 500;
                body = Encoding.UTF8.GetBytes(ex.Message);
            }
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        static readonly Regex Exec = new Regex(@"^\s*exec(?:ute)?\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex Parameter = new Regex(@"\G\s*(?:@(\w+)\s*=\s*)?('(?:[^']|'')*'|[^,]*?)\s*(?:,|$)", RegexOptions.Singleline);

        static DataSet Execute(string sql)
        {
            Match exec = Exec.Match(sql);
            if (!exec.Success)
                return Run(sql, new Dictionary<string, object>());

            string file = Path.Combine(sqlFolder, exec.Groups[1].Value + ".sql");
            if (!File.Exists(file))
                throw new InvalidOperationException("Could not find stored procedure '" + exec.Groups[1].Value + "'.");

            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            string text = exec.Groups[2].Value.Trim();
            for (Match m = Parameter.Match(text); m.Success && m.Index < text.Length; m = m.NextMatch())
            {
                if (m.Groups[1].Success)
                    values[m.Groups[1].Value] = Literal(m.Groups[2].Value);
            }
            return Run(File.ReadAllText(file), values);
        }

        static object Literal(string value)
        {
            if (value.StartsWith("'"))
                return value.Substring(1, value.Length - 2).Replace("''", "'");
            if (value.Length == 0 || value.Equals("NULL", StringComparison.OrdinalIgnoreCase))
                return DBNull.Value;
            long l;
            if (long.TryParse(value, out l))
                return l;
            return double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        static readonly Regex Name = new Regex(@"@(\w+)");

        /// <summary>
        /// Runs the statements; each result with rows becomes a table.
        /// </summary>
        static DataSet Run(string sql, Dictionary<string, object> values)
        {
            DataSet ds = new DataSet("NewDataSet");
            using (SqliteConnection cn = new SqliteConnection(connectionString))
            {
                cn.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, cn))
                {
                    foreach (Match m in Name.Matches(sql))
                    {
                        if (!cmd.Parameters.Contains("@" + m.Groups[1].Value))
                        {
                            object v;
                            cmd.Parameters.AddWithValue("@" + m.Groups[1].Value, values.TryGetValue(m.Groups[1].Value, out v) ? v : DBNull.Value);
                        }
                    }
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        do
                        {
                            if (reader.FieldCount == 0)
                                continue;
                            DataTable table = new DataTable(ds.Tables.Count == 0 ? "Table" : "Table" + ds.Tables.Count);
                            for (int i = 0; i < reader.FieldCount; i++)
                                table.Columns.Add(reader.GetName(i), typeof(object));
                            while (reader.Read())
                            {
                                object[] row = new object[reader.FieldCount];
                                reader.GetValues(row);
                                table.Rows.Add(row);
                            }
                            if (table.Rows.Count > 0)
                                ds.Tables.Add(Typed(table));
                        } while (reader.NextResult());
                    }
                }
            }
            return ds;
        }

        /// <summary>
        /// Gives each column the type of its values (string where they differ), as a server's
        /// typed columns would be.
        /// </summary>
        static DataTable Typed(DataTable table)
        {
            DataTable typed = new DataTable(table.TableName);
            foreach (DataColumn col in table.Columns)
            {
                Type type = null;
                foreach (DataRow row in table.Rows)
                {
                    if (row[col] == DBNull.Value)
                        continue;
                    Type t = row[col].GetType() == typeof(byte[]) ? typeof(string) : row[col].GetType();
                    type = (type == null || type == t) ? t : typeof(string);
                }
                typed.Columns.Add(col.ColumnName, type ?? typeof(string));
            }
            foreach (DataRow row in table.Rows)
            {
                DataRow r = typed.NewRow();
                foreach (DataColumn col in table.Columns)
                    r[col.ColumnName] = row[col] == DBNull.Value ? DBNull.Value : Convert.ChangeType(row[col], typed.Columns[col.ColumnName].DataType);
                typed.Rows.Add(r);
            }
            return typed;
        }

        static byte[] ToXml(DataSet ds)
        {
            MemoryStream ms = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("DataSet", "http://tempuri.org/");
                ds.WriteXmlSchema(w);
                ds.WriteXml(w, XmlWriteMode.DiffGram);
                w.WriteEndElement();
            }
            return ms.ToArray();
        }
    }
}
