/*
 * Runs the punch listener as a Windows service and periodically purges old punch log history from
 * the database. On start it checks the software registration against the assembly version, creates
 * and initializes an EBPunchListener, and starts a thread running StartSync, which calls
 * PurgeHistoryFromDB about once a minute. The purge reads its retention days and table adapters
 * from that listener, so it depends on Start having created it. OnStop sets the shared cancel
 * flag, writes a disconnect line, disposes the listener, then waits up to 2 seconds (20 × 100 ms)
 * for the purge thread. Every message goes both to Trace, which writes to a rotating file set up
 * in the constructor, and to the Windows event log through the ReportMsg overloads.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;

using HelperLibrary;
using GlobalLibrary;
using EBInstaller;

using DAEBPunch;
using DAType;

namespace WS_EIOBoard_Punch
{
    public class EBPunchService : ServiceBase
    {
        /// <summary>
        /// Session for the EBPunch interface, passed to SoftwareActivation.ValidateRegistration in
        /// Start.
        /// </summary>
        InstallationSession iSess = new InstallationSession(EBInterfaces.EBPunch);

        EBPunchListener PunchListener;

        TextLogWriterTraceListener traceListener;

        /// <summary>
        /// Set only by OnStop on the service control thread and polled by StartSync every 100 ms,
        /// which is how the purge loop learns to exit.
        /// </summary>
        bool cancel = false;

        public const string SName = "EBPunchService";
        public const string LogSource = "EIOBoard Punch Service";
        public const string Log = "Sytaria";

        private Thread thPurgeCache;

        private System.ComponentModel.IContainer components = null;

        private EventLog eLog;

        public EBPunchService()
        {
            InitializeComponent();

            // Added to the global Trace.Listeners collection, so every Trace.WriteLine in the
            // process, including those in ReportMsg, lands in this file.
            this.traceListener = new TextLogWriterTraceListener(Global.GetServiceLogFilename(), Process.GetCurrentProcess().ProcessName);
            // Each log file piece holds at most 52,428,800 bytes (50 MB), kept in 5 pieces.
            this.traceListener.MaxFileSize = Global.DefaultMaxLogFileSize;
            this.traceListener.PiecesCount = Global.DefaultLogPiecesCount;
            this.traceListener.TraceOutputOptions = TraceOptions.DateTime | TraceOptions.ThreadId | TraceOptions.Callstack;
            Trace.Listeners.Add(this.traceListener);
            // AutoFlush pushes each entry to the file at once, so the log is current even if the
            // process ends abruptly.
            Trace.AutoFlush = true;
            Trace.WriteLine(string.Format("************** Set Working File '{0}' with max size= {1} **************", this.traceListener.FileName, this.traceListener.MaxFileSize));
            Trace.WriteLine(string.Format("Application Version= {0}", Global.Version));

            // The source is registered under the "Sytaria" log only on the first run where it does
            // not exist yet.
            if (!EventLog.SourceExists(LogSource))
            {
                EventLog.CreateEventSource(LogSource, Log);
            }

            // eLog is created in InitializeComponent, so that call must come before these
            // assignments.
            this.eLog.Source = LogSource;
            this.eLog.Log = Log;
        }

        void ReportMsg(string str)
        {
            ReportMsg(str, EventLogEntryType.Information);
        }

        /// <summary>
        /// Writes to Trace first, then to the event log prefixed with SName; any exception is
        /// swallowed so a logging failure never escapes into OnStop or the purge thread.
        /// </summary>
        void ReportMsg(string str, EventLogEntryType eType)
        {
            try
            {
                Trace.WriteLine(str);

                if (this.eLog != null)
                {
                    this.eLog.WriteEntry(string.Format("{0}: {1}", EBPunchService.SName, str), eType);
                }
            }
            catch { }
        }

        /// <summary>
        /// The full exception record goes only to the trace file, while the event log gets just
        /// ex.Message as an Error entry.
        /// </summary>
        void ReportMsg(Exception ex)
        {
            try
            {
                Trace.WriteLine(AdvMessageBox.PrintExceptionRec(ex));

                if (this.eLog != null)
                {
                    this.eLog.WriteEntry(string.Format("{0} [Error]: {1}", EBPunchService.SName, ex.Message), EventLogEntryType.Error);
                }
            }
            catch { }
        }

        /// <summary>
        /// If the registration check throws, the service logs it, calls Stop and returns before any
        /// listener or thread exists, so OnStop finds both null and only logs.
        /// </summary>
        public void Start(string[] args)
        {
            try
            {
                this.ReportMsg("Service is pending start.");

                try
                {
                    System.Version currVer = typeof(EBPunchService).Assembly.GetName().Version;
                    SoftwareActivation.ValidateRegistration(iSess, currVer, false);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(AdvMessageBox.PrintExceptionRec(ex));
                    Stop();
                    return;
                }

                this.PunchListener = new EBPunchListener();
                // The handler is attached before Init, so any UnhandledError raised from Init
                // onward is reported.
                this.PunchListener.UnhandledError += new EventHandler<EBPunchListenerEventArgs>(PunchListener_UnhandledError);
                this.PunchListener.Init();

                this.thPurgeCache = new Thread(new ThreadStart(this.StartSync));
                this.thPurgeCache.Start();

                this.ReportMsg("Service started.");
            }
            catch (Exception ex)
            {
                this.ReportMsg(ex);
            }
        }

        protected override void OnStart(string[] args)
        {
            Start(args);
        }

        /// <summary>
        /// Listener errors are logged with the default Information entry type, not Error.
        /// </summary>
        void PunchListener_UnhandledError(object sender, EBPunchListenerEventArgs e)
        {
            this.ReportMsg(e.Message);
        }

        protected override void OnStop()
        {
            try
            {
                this.ReportMsg("Service is pending stop.");

                // The flag is set first so the purge loop can exit while the listener is being
                // shut down; after the 2-second wait a still-running thread is only reported as a
                // warning, never aborted.
                this.cancel = true;

                if (this.PunchListener != null)
                {
                    this.PunchListener.InsertLogLineMessage(null, ActionInfo.Disconnected, ActionStatus.Disconnected);
                    this.PunchListener.Dispose();
                }

                if (this.thPurgeCache != null)
                {
                    if (this.thPurgeCache.IsAlive)
                    {
                        for (int i = 0; i < 20; i++)
                        {
                            if (!this.thPurgeCache.IsAlive)
                            {
                                break;
                            }

                            Thread.Sleep(100);
                        }
                    }
                }

                if (this.thPurgeCache != null)
                {
                    if (this.thPurgeCache.IsAlive)
                    {
                        this.ReportMsg("Timeout to stop the Purge Cache thread.", EventLogEntryType.Warning);
                    }
                }

                this.ReportMsg("Service stopped.");
            }
            catch (Exception ex)
            {
                this.ReportMsg(ex);
            }
        }

        /// <summary>
        /// System shutdown runs the same stop sequence as a normal stop.
        /// </summary>
        protected override void OnShutdown()
        {
            OnStop();
            base.OnShutdown();
        }

        /// <summary>
        /// Each pass sleeps 10 × 100 ms, so one tick is about a second. count is set to 60 before
        /// the purge, so a purge runs on the first tick and then once count falls back to 0: ticks
        /// 2 to 61 decrement it, tick 62 purges again. Because count is reset first, a failing
        /// purge also waits a full cycle instead of retrying every second.
        /// </summary>
        private void StartSync()
        {
            try
            {
                int count = 0;

                while (!cancel)
                {
                    if (count <= 0)
                    {
                        try
                        {
                            if (cancel)
                            {
                                return;
                            }

                            count = 60;

                            PurgeHistoryFromDB();
                        }
                        catch (Exception ex)
                        {
                            this.ReportMsg(ex);
                        }
                    }
                    else
                    {
                        if (count > 0)
                        {
                            count--;
                        }
                    }

                    for (int i = 0; i < 10; i++)
                    {
                        if (cancel)
                        {
                            return;
                        }

                        Thread.Sleep(100);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ReportMsg(ex);
            }
        }

        /// <summary>
        /// The cutoff is the current local time minus Settings.PurgeHistory days; a value of 30
        /// removes headers older than 30 days. The lines of each old header are deleted before the
        /// headers themselves, and both steps use the same cutoff, so only lines of headers about
        /// to be removed are touched.
        /// </summary>
        void PurgeHistoryFromDB()
        {
            EBPunchDataSet.LogHeaderDataTable logHeaderTable;
            DateTime dt = DateTime.Now;

            dt = dt.AddDays(-1 * PunchListener.Settings.PurgeHistory);

            logHeaderTable = PunchListener.Board.LogHeaderTA.GetOldLogHeader(dt);

            // When nothing is old enough, no delete runs and nothing is logged.
            if (logHeaderTable.Count > 0)
            {
                foreach (EBPunchDataSet.LogHeaderRow rowlog in logHeaderTable.Rows)
                {
                    PunchListener.Board.LogLineTA.DeleteLogLines(rowlog.HeaderID);
                }

                PunchListener.Board.LogHeaderTA.DeleteOldLogHeader(dt);
               
                this.ReportMsg("Purge History.");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the event log component and sets the service name from SName, which must match
        /// the name used by ProjectInstaller.
        /// </summary>
        private void InitializeComponent()
        {
            this.eLog = new EventLog();
            ((System.ComponentModel.ISupportInitialize)(this.eLog)).BeginInit();
            this.ServiceName = SName;
            ((System.ComponentModel.ISupportInitialize)(this.eLog)).EndInit();
        }
    }
}
