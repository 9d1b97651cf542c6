using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PatriotGateway;
using SyreMex;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// Starts the gateway stand-in on a free port pair and the main window as the program does
    /// (Program.Main: frmPATRIoT with the connection "127.0.0.1:port", run by Application.Run) on
    /// one UI thread of its own, and waits until the window has connected and read the gateway.
    /// Tests drive the window on that thread through Ui/Post; a window's private controls and
    /// handlers are reached by name. Each test class has a window and a stand-in of its own
    /// (IClassFixture), so the classes do not see each other's settings.
    /// </summary>
    public class MainWindowFixture : IDisposable
    {
        public Gateway Gateway { get; }
        public int Port { get; }
        public frmPATRIoT Window { get; private set; }
        private readonly Thread ui;

        public MainWindowFixture()
        {
            Port = GatewayFixture.FreePortPair();
            Gateway = Gateway.Start(Port);

            var created = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                Application.EnableVisualStyles();
                Window = new frmPATRIoT("127.0.0.1:" + Port);
                Window.Shown += (sender, e) => created.Set();
                Application.Run(Window);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            if (!created.WaitOne(300000)) throw new TimeoutException("The main window did not open");
            WaitFor(() => Window.patriot.IsConnected && !BusyWaitShown(), 60000, "the first connection");
        }

        /// <summary>
        /// Runs f on the UI thread and returns its result. A UI thread that does not answer in 2
        /// minutes (a frozen window) fails the test, and every later call fails at once.
        /// </summary>
        public T Ui<T>(Func<T> f)
        {
            if (!Window.InvokeRequired) return f();
            IAsyncResult call = Window.BeginInvoke(f);
            if (frozen || !call.AsyncWaitHandle.WaitOne(120000))
            {
                frozen = true;
                throw new TimeoutException("The window does not answer");
            }
            return (T)Window.EndInvoke(call);
        }

        private bool frozen;

        public void Ui(Action a)
        {
            Ui<object>(() => { a(); return null; });
        }

        /// <summary>Queues a on the UI thread without waiting: for handlers that open a modal window.</summary>
        public IAsyncResult Post(Action a)
        {
            return Window.BeginInvoke(a);
        }

        /// <summary>A field (control or member) of a window, by name.</summary>
        public static T Field<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null) return (T)field.GetValue(form);
            }
            throw new MissingMemberException(form.GetType().Name, name);
        }

        public T Field<T>(string name)
        {
            return Field<T>(Window, name);
        }

        /// <summary>Calls a method of a window, by name, on the UI thread.</summary>
        public object Call(object form, string name, params object[] args)
        {
            MethodInfo method = form.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return Ui(() => method.Invoke(form, args));
        }

        /// <summary>Clicks a button or menu item of the main window and returns when its handler has ended.</summary>
        public void Click(string name)
        {
            Ui(() => PerformClick(Field<object>(name)));
        }

        /// <summary>Clicks a button or menu item of the main window without waiting for its handler.</summary>
        public void ClickLater(string name)
        {
            Post(() => PerformClick(Field<object>(name)));
        }

        private static void PerformClick(object control)
        {
            if (control is ToolStripItem item) item.PerformClick();
            else ((Button)control).PerformClick();
        }

        /// <summary>The open window of type T, or null.</summary>
        public T OpenForm<T>() where T : Form
        {
            return Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible));
        }

        public bool BusyWaitShown()
        {
            return Ui(() => Application.OpenForms.OfType<frmNewBusyWait>().Any(f => f.Visible));
        }

        /// <summary>Waits for a dialog (frmDialog or a message box) and closes it with the given answer; returns its text.</summary>
        public string Answer(DialogResult answer, int timeoutMs = 30000)
        {
            string text = null;
            WaitFor(() => Ui(() =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal &&
                    !(f is frmNewBusyWait) && (f is frmDialog || f.GetType().Name == "MessageBoxForm"));
                if (dialog == null) return false;
                text = string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)) + " " + dialog.Text;
                dialog.DialogResult = answer;
                return true;
            }), timeoutMs, "a dialog");
            return text;
        }

        /// <summary>Waits until condition holds; fails the test after timeoutMs.</summary>
        public static void WaitFor(Func<bool> condition, int timeoutMs, string what)
        {
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.UtcNow > deadline) throw new TimeoutException("Timed out waiting for " + what);
                Thread.Sleep(100);
            }
        }

        /// <summary>Waits until no busy dialog is shown.</summary>
        public void WaitIdle(int timeoutMs = 60000)
        {
            Thread.Sleep(300);
            WaitFor(() => !BusyWaitShown(), timeoutMs, "the busy dialog to close");
        }

        public void Dispose()
        {
            try
            {
                // Closing runs the window's own shutdown (console, logs, child windows).
                Post(() => Window.Close());
                ui.Join(30000);
            }
            catch (Exception e) when (e is InvalidOperationException || e is ObjectDisposedException)
            {
                // Already closed (File > Exit)
            }
            Gateway.Stop();
        }
    }
}
