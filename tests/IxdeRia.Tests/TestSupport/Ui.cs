using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace IxdeRia.Tests
{
    // Drives the program's WinForms code under Mono: each test body runs on its own STA thread with its own
    // message queue, waits pump that queue, and modal dialogs are answered in the order a test expects them.
    static class Ui
    {
        public static void Run(Action body, int nTimeoutMs = 180000)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    // Mono's own WinForms context posts to the thread that made the first control, a thread of an
                    // earlier test: each test's thread gets its own (BackgroundWorker completions come back to it)
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    SynchronizationContext.SetSynchronizationContext(new ThreadContext());
                    body();
                }
                catch (Exception ex) { failure = ex; }
                finally
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        f.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(nTimeoutMs))
                throw new TimeoutException("the test's UI thread did not finish in time (a dialog left open?)");
            if (failure != null)
                throw new Exception(failure.GetType().Name + ": " + failure.Message, failure);
        }

        // pumps the messages until the condition holds or the time is up; answers whether it holds
        public static bool WaitFor(Func<bool> condition, int nTimeoutMs = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(nTimeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static void Pump(int nMs)
        {
            WaitFor(() => false, nMs);
        }

        // Answers the modal dialogs and message boxes that open from now on, one handler each, in order.
        public static Dialogs Expect()
        {
            return new Dialogs();
        }

        // the form reached through the private field of another (the program's designer fields are private)
        public static T Field<T>(object owner, string sName)
        {
            FieldInfo fi = null;
            for (Type t = owner.GetType(); fi == null && t != null; t = t.BaseType)
                fi = t.GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (fi == null)
                throw new MissingFieldException(owner.GetType().Name, sName);
            return (T)fi.GetValue(owner);
        }

        // calls a private event handler of a form, as a click on its control does
        public static void Click(object owner, string sHandler)
        {
            MethodInfo mi = null;
            for (Type t = owner.GetType(); mi == null && t != null; t = t.BaseType)
                mi = t.GetMethod(sHandler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (mi == null)
                throw new MissingMethodException(owner.GetType().Name, sHandler);
            mi.Invoke(owner, mi.GetParameters().Length == 0 ? null : new object[] { owner, EventArgs.Empty });
        }
    }

    sealed class ThreadContext : SynchronizationContext
    {
        private readonly Control _control = new Control();

        public ThreadContext()
        {
            _control.CreateControl();
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            _control.BeginInvoke(d, state);
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            _control.Invoke(d, state);
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }

    sealed class Dialogs : IDisposable
    {
        // (is it the expected dialog, the answer); a dialog that an answer opens is the next one's
        private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> _handlers = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly HashSet<Form> _seen = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Unexpected = new List<string>();

        // the Dialogs in use on this thread: only the latest answers, so that one made inside an answer takes over
        [ThreadStatic] private static List<Dialogs> _active;

        public Dialogs()
        {
            (_active = _active ?? new List<Dialogs>()).Add(this);
            _seen.UnionWith(Application.OpenForms.Cast<Form>());   // only the dialogs that open from now on
            _timer.Tick += (s, e) => Handle();
            _timer.Start();
        }

        // the next modal dialog is a T: the handler fills it in and closes it (e.g. by setting DialogResult)
        public Dialogs Then<T>(Action<T> handle) where T : Form
        {
            _handlers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => handle((T)f)));
            return this;
        }

        // the next modal dialog is a message box: its text is kept in Messages and it is answered
        public Dialogs ThenMessage(DialogResult answer = DialogResult.OK)
        {
            _handlers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(IsMessageBox, f =>
            {
                Messages.Add(MessageText(f));
                f.DialogResult = answer;
            }));
            return this;
        }

        public bool AllAnswered
        {
            get { return _handlers.Count == 0; }
        }

        private static bool IsMessageBox(Form f)
        {
            return f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm";
        }

        private static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return fi != null ? (string)fi.GetValue(f) : f.Text;
        }

        private void Handle()
        {
            if (_active[_active.Count - 1] != this)
                return;
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !_seen.Contains(f));
            if (form == null)
                return;
            _seen.Add(form);
            if (_handlers.Count > 0 && _handlers.Peek().Key(form))
            {
                // answered from the message loop, not in this timer's tick: Mono ticks no timer again while its tick
                // runs, and the dialogs an answer opens are to be answered too
                Action<Form> answer = _handlers.Dequeue().Value;
                form.BeginInvoke(new Action(() =>
                {
                    try { answer(form); }
                    catch (Exception ex)
                    {
                        Unexpected.Add(form.GetType().Name + " answered with " + ex.GetType().Name + ": " + ex.Message);
                        form.DialogResult = DialogResult.Cancel;
                    }
                }));
                return;
            }
            Unexpected.Add(form.GetType().Name + (IsMessageBox(form) ? ": " + MessageText(form) : ""));
            form.DialogResult = DialogResult.Cancel;
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
            _active.Remove(this);
            if (Unexpected.Count > 0)
                throw new InvalidOperationException("unexpected dialogs: " + string.Join(" | ", Unexpected));
        }
    }
}
