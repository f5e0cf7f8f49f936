using System;
using System.Collections.Specialized;
using System.Data;
using System.Net;
using System.Threading;
using System.Xml;

namespace DAEBPunch
{
    public delegate void SQLLoadDataAsync(SQLLoadDataCompletedAsyncEventArgs e);

    public class SQLLoadDataCompletedAsyncEventArgs : EventArgs
    {
        public SQLLoadDataCompletedAsyncEventArgs(string sql, DataSet result, Exception error)
        {
            SQL = sql;
            Result = result;
            Error = error;
        }

        public string SQL { get; private set; }

        public DataSet Result { get; private set; }

        public Exception Error { get; private set; }
    }

    /// <summary>
    /// Client of the EIOBoard server's web service (URL, ".../WebService/Service.asmx"): its
    /// LoadSQLFromWeb method runs the SQL text it is posted (HTTP POST binding, form field strSQL)
    /// and answers with a DataSet as XML, its schema followed by the data as a diffgram.
    /// </summary>
    public class DASytariaWS
    {
        public event SQLLoadDataAsync SQLLoadDataAsyncCompleted;

        public string URL { get; set; }

        /// <summary>
        /// The server's DataSet, or null when it answers no table. A failed call throws.
        /// </summary>
        public DataSet LoadSQLFromWeb(string sql)
        {
            byte[] response;
            using (WebClient client = new WebClient())
            {
                response = client.UploadValues(URL + "/LoadSQLFromWeb", new NameValueCollection { { "strSQL", sql } });
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(new System.IO.MemoryStream(response));
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("xs", "http://www.w3.org/2001/XMLSchema");
            ns.AddNamespace("diffgr", "urn:schemas-microsoft-com:xml-diffgram-v1");

            DataSet ds = new DataSet();
            XmlNode schema = doc.DocumentElement.SelectSingleNode("xs:schema", ns);
            XmlNode data = doc.DocumentElement.SelectSingleNode("diffgr:diffgram", ns);
            if (schema != null)
                ds.ReadXmlSchema(new XmlNodeReader(schema));
            if (data != null)
                ds.ReadXml(new XmlNodeReader(data), XmlReadMode.DiffGram);

            return ds.Tables.Count > 0 ? ds : null;
        }

        /// <summary>
        /// Runs the SQL on a pool thread and raises SQLLoadDataAsyncCompleted with its DataSet or
        /// its error.
        /// </summary>
        public void LoadSQLFromWebAsync(string sql)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                DataSet result = null;
                Exception error = null;
                try
                {
                    result = LoadSQLFromWeb(sql);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                if (SQLLoadDataAsyncCompleted != null)
                    SQLLoadDataAsyncCompleted(new SQLLoadDataCompletedAsyncEventArgs(sql, result, error));
            });
        }
    }
}
