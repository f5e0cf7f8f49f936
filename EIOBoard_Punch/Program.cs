using System;
using System.Diagnostics;
using System.Windows.Forms;
using GlobalLibrary;
using HelperLibrary;

namespace EIOBoard_Punch
{
    static class Program
    {
        /// <summary>
        /// Writes the admin log beside the exe, as the service writes its log, then runs the main
        /// window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            TextLogWriterTraceListener traceListener = new TextLogWriterTraceListener(Global.GetAdminLogFilename(), Process.GetCurrentProcess().ProcessName);
            traceListener.MaxFileSize = Global.DefaultMaxLogFileSize;
            traceListener.PiecesCount = Global.DefaultLogPiecesCount;
            traceListener.TraceOutputOptions = TraceOptions.DateTime | TraceOptions.ThreadId;
            Trace.Listeners.Add(traceListener);
            Trace.AutoFlush = true;
            Trace.WriteLine(string.Format("************** Set Working File '{0}' with max size= {1} **************", traceListener.FileName, traceListener.MaxFileSize));

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Globals.MainF = new MainForm();
            Application.Run(Globals.MainF);
            // The board logs out here: under Mono a web call from its finalizer at exit never
            // returns.
            if (Globals.Board != null)
                Globals.Board.Dispose();
        }
    }
}
