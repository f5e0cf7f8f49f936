using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EIOBoard_Punch;

namespace EIOBoardPunch.Tests
{
    /// <summary>
    /// The desktop app in this process, started by Program.Main on a UI thread of its own, against
    /// the server stand-in, a local database copy and a registered service, with a running trial;
    /// ready once the background login has filled the status box and the listener has written its
    /// Started line.
    /// The test drives the forms through Do / Post on the UI thread.
    /// </summary>
    sealed class AppWindow : IDisposable
    {
        public readonly BoardContext Context = new BoardContext();
        readonly RegistryValues registration = new RegistryValues(BoardContext.Key, BoardContext.RegistrationNames);
        public readonly ServiceInstall Service = new ServiceInstall();
        readonly Thread ui;
        Exception failure;

        /// <summary>
        /// A first run has no server settings yet; Load opens Settings, and the test goes on
        /// once the window is there, as it does when the trial is over. Stored writes what an
        /// earlier run left in the settings.
        /// </summary>
        public AppWindow(bool suppressMessages = true, bool firstRun = false, bool startInTray = false, int trialStartedDaysAgo = 0,
            Action<DAEBPunch.DASetting> stored = null)
        {
            try
            {
                Context.Settings.FirstRun = firstRun;
                if (firstRun)
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Sytaria\EIOBoard Punch", true))
                        foreach (string name in new[] { "EBServer", "EBUserName", "EBPassword" })
                            key.DeleteValue(name);
                Context.Settings.StartInTray = startInTray;
                Context.Settings.SuppressMessages = suppressMessages;
                if (stored != null)
                    stored(Context.Settings);
                BoardContext.TrialStartedDaysAgo(trialStartedDaysAgo);
                Service.Register("demand");
                // The app and the service share the install folder's database.
                AppDomain.CurrentDomain.SetData("DataDirectory", Service.Folder);

                Globals.MainF = null;
                ui = new Thread(() =>
                {
                    try
                    {
                        typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    finally
                    {
                        // The admin log Program opens is left to the next run's own.
                        System.Diagnostics.Trace.Listeners.Remove(System.Diagnostics.Process.GetCurrentProcess().ProcessName);
                    }
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.IsBackground = true;
                ui.Start();
                if (!Poll.WaitFor(() => Globals.MainF != null && Globals.MainF.IsHandleCreated, up => up))
                    throw new InvalidOperationException("The main window did not open.", failure);
                if (!firstRun && trialStartedDaysAgo < 30)
                    Poll.WaitFor(() => Get(() => Field<ComboBox>(Form, "cbStatus").SelectedItem != null && Field<TreeListView>(Form, "tvCurrentLog").Items[0].Items.Count > 0), ready => ready);
            }
            catch
            {
                // A window that did not open leaves the stand-ins, the install and the registry
                // to put back here.
                Dispose();
                throw;
            }
        }

        public MainForm Form
        {
            get { return Globals.MainF; }
        }

        /// <summary>
        /// Whether the app's message loop has ended within the time.
        /// </summary>
        public bool Exited(int milliseconds)
        {
            return ui.Join(milliseconds);
        }

        /// <summary>
        /// Runs on the UI thread; a window that does not answer within a minute fails the test.
        /// </summary>
        public T Get<T>(Func<T> read)
        {
            IAsyncResult call = Form.BeginInvoke(read);
            if (!call.AsyncWaitHandle.WaitOne(60000))
                throw new TimeoutException("The app's window does not answer.");
            return (T)Form.EndInvoke(call);
        }

        public void Do(Action action)
        {
            Get<object>(() =>
            {
                action();
                return null;
            });
        }

        /// <summary>
        /// Queues an action that opens a modal dialog; the test goes on while it is open.
        /// </summary>
        public void Post(Action action)
        {
            Form.BeginInvoke(action);
        }

        /// <summary>
        /// The open form of a type, once it has been shown.
        /// </summary>
        public T WaitForForm<T>() where T : Form
        {
            return Poll.WaitFor(() => Get(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)), f => f != null);
        }

        /// <summary>
        /// The text of the message box that the action opens; the box is closed.
        /// </summary>
        public string Message(Action opens)
        {
            Post(opens);
            HelperLibrary.AdvMessageBox box = WaitForForm<HelperLibrary.AdvMessageBox>();
            return Get(() =>
            {
                string text = Field<TextBox>(box, "tbMessage").Text;
                box.Close();
                return text;
            });
        }

        /// <summary>
        /// A control or field the form keeps private.
        /// </summary>
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Raises a form's event handler as its control would.
        /// </summary>
        public static void Raise(object form, string handler, EventArgs e = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, new object[] { form, e ?? EventArgs.Empty });
        }

        public void Dispose()
        {
            try
            {
                if (ui != null && ui.IsAlive && Form != null && Form.IsHandleCreated)
                    Do(() => Application.Exit());
                if (ui != null)
                    ui.Join(10000);
            }
            finally
            {
                // Program disposes the board when the message loop ends.
                if (Globals.Board != null && (ui == null || ui.IsAlive))
                    Globals.Board.Dispose();
                Service.Dispose();
                registration.Dispose();
                Context.Dispose();
            }
        }
    }
}
