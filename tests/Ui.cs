/*
 * Runs every test body on one shared STA thread that owns a WindowsFormsSynchronizationContext and
 * is fed through a blocking queue. After each body it cleans up: timers are disposed, workers
 * awaited, POP sessions disconnected and forms disposed. Waits pump messages on that thread, so
 * handlers and workers can finish while a test waits. Reflection reaches private controls,
 * handlers and the static filter lists, and shell calls to doveadm fill the test mailbox.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using 电子邮件批量收发程序;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the real windows on a UI thread of their own, with settings under a fresh folder and
/// the mail hosts of mail/hosts.sh.
/// </summary>
static class Ui
{
    public const string Maildirs = "/var/mail/vhosts/example.test/";
    /// <summary>
    /// Resolved from the build output folder, so it doesn't depend on the current directory, which
    /// other tests move.
    /// </summary>
    public static readonly string Samples = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../mail/samples"));
    /// <summary>
    /// Made fresh by each Run; the program's settings and saved files for the current test go under
    /// it.
    /// </summary>
    public static string Data;

    static readonly System.Collections.Concurrent.BlockingCollection<Action> Work = new System.Collections.Concurrent.BlockingCollection<Action>();

    /// <summary>
    /// Runs body on the one UI thread of the test run (Mono's WindowsFormsSynchronizationContext
    /// marshals to the thread that first made one), with a fresh settings folder.
    /// </summary>
    public static void Run(Action body)
    {
        // Created on first use and kept for the whole run; it never ends, because
        // GetConsumingEnumerable waits for more work and the queue is never completed.
        if (UiThread == null)
        {
            UiThread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action next in Work.GetConsumingEnumerable()) { next(); }
            });
            UiThread.IsBackground = true;
            UiThread.SetApartmentState(ApartmentState.STA);
            UiThread.Start();
        }
        Data = Path.Combine(Path.GetTempPath(), "dalmelia-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Data);
        // Pointing XDG_DATA_HOME at the fresh folder gives each test empty settings.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Data);
        Exception failure = null;
        var done = new ManualResetEventSlim();
        Work.Add(() =>
        {
            try { body(); }
            catch (Exception ex) { failure = ex; }
            finally
            {
                // Cleanup runs even after a failure, so timers from Answer stop ticking and no
                // window or session carries into the next test.
                foreach (System.Windows.Forms.Timer t in Timers) { t.Dispose(); }
                Timers.Clear();
                Quiet();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Dispose(); }
                done.Set();
            }
        });
        done.Wait();
        // The failure is rethrown on the test thread, wrapped so that its original stack stays in
        // the inner exception.
        if (failure != null) { throw new Exception(failure.Message, failure); }
    }

    /// <summary>Lets the windows' workers finish and logs them out, so no session outlives its test.</summary>
    static void Quiet()
    {
        var forms = Application.OpenForms.Cast<Form>().ToList();
        Func<bool> idle = () => forms.SelectMany(f => f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .Where(x => x.FieldType == typeof(System.ComponentModel.BackgroundWorker)).Select(x => (System.ComponentModel.BackgroundWorker)x.GetValue(f)))
            .All(w => w == null || !w.IsBusy);
        // Idle must hold both before and after a 300 ms pump, which catches a worker started by
        // another worker's completion handler; after 20 s the cleanup goes on anyway.
        try { Wait(() => { bool was = idle(); Pump(300); return was && idle(); }, 20, "idle windows"); } catch (TimeoutException) { }
        foreach (Form f in forms)
        {
            var pop = f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).FirstOrDefault(x => x.FieldType == typeof(Email.POP3.POPClient));
            if (pop != null) { ((Email.POP3.POPClient)pop.GetValue(f)).Disconnect(); }
        }
    }

    static Thread UiThread;
    static readonly List<System.Windows.Forms.Timer> Timers = new List<System.Windows.Forms.Timer>();

    /// <summary>Pumps messages until done() holds; fails after the deadline.</summary>
    public static void Wait(Func<bool> done, int seconds = 30, string what = "condition")
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        // DoEvents is needed because this runs on the UI thread: without it, no handler or worker
        // completion could ever make done() true.
        while (!done())
        {
            if (DateTime.Now > end) { throw new TimeoutException("waited for " + what + Debug()); }
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    public static string Debug()
    {
        var main = Application.OpenForms.OfType<信天邮主程序>().FirstOrDefault();
        if (main == null) { return ""; }
        // A snapshot of the main window for failure messages: login worker state, connection,
        // status text, event log and listed rows.
        return " | busy=" + Get<System.ComponentModel.BackgroundWorker>(main, "异步邮件登录").IsBusy + " conn=" + main.邮件接收体.Connected + " | " + Get<Label>(main, "txtTotalMessages").Text + " | " + string.Join(" / ", Get<ListBox>(main, "事件列表").Items.Cast<object>())
            + " | " + string.Join(" / ", main.listMessages.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "#" + i.SubItems[3].Text));
    }

    public static void Pump(int ms)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
    }

    /// <summary>Answers modal windows as they open: handler returns true once it dealt with one.</summary>
    public static System.Windows.Forms.Timer Answer(Func<Form, bool> handler)
    {
        // A Forms timer ticks on the UI thread, even inside a modal dialog's loop, so the handler
        // can reach a window that is blocking the test body.
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Only visible modal forms are offered; the first one the handler accepts ends
                // this tick, and the timer keeps running until it is stopped or Run disposes it.
                if (f.Visible && f.Modal && handler(f)) { return; }
            }
        };
        timer.Start();
        Timers.Add(timer);
        return timer;
    }

    /// <summary>Closes a message box with the given answer and remembers its text.</summary>
    public static bool MessageBox(Form f, DialogResult answer, List<string> seen)
    {
        // The box is matched by type name; the private msgbox_text field is read when present,
        // otherwise the window title, and setting DialogResult closes the modal box.
        if (f.GetType().Name != "MessageBoxForm") { return false; }
        seen.Add(Get<string>(f, "msgbox_text") ?? f.Text);
        f.DialogResult = answer;
        return true;
    }

    static IEnumerable<Control> All(Control c)
    {
        // Depth-first, each control before its children, which FileDialog relies on to find
        // controls that follow the label.
        foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) { yield return y; } }
    }

    /// <summary>Answers a file dialog the way a user does: types the path and presses Save or Open.</summary>
    public static bool FileDialog(Form f, string path)
    {
        var controls = All(f).ToList();
        int label = controls.FindIndex(c => c.Text == "File name:");
        if (f.GetType().Name != "DialogForm" || label < 0) { return false; }
        // The path goes into the second combo box that follows the File name label in that order.
        controls.Skip(label).OfType<ComboBox>().Skip(1).First().Text = path;
        controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        return true;
    }

    public static T Get<T>(object o, string name)
    {
        // Base types are searched too, so fields declared by a parent class are found; an unknown
        // name gives default(T) instead of an exception.
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (field != null) { return (T)field.GetValue(o); }
        }
        return default(T);
    }

    public static void Set(object o, string name, object value)
    {
        // Unlike Get, Set and Call look only at the object's own type, not its base types.
        o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
    }

    public static void Call(object o, string method, params object[] args)
    {
        o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
    }

    public static void Click(object form, string control)
    {
        // The handler is invoked directly with a null sender, so the control's Enabled state is
        // not checked.
        Call(form, control + "_Click", null, EventArgs.Empty);
    }

    public static Type Globals = typeof(信天邮主程序).Assembly.GetType("电子邮件批量收发程序.dalmelia");

    /// <summary>Starts the main window the way dalmelia.Main does, with a saved user profile.</summary>
    public static 信天邮主程序 Main()
    {
        // A saved profile keeps the registration window from opening.
        var user = new System.Collections.Hashtable { { "姓名", "张三" }, { "单位", "示例报社" }, { "职务", "编辑" }, { "电子邮件", "zhang@example.test" } };
        Me.File.Serialize.FileSerialize(Data + @"\Bradavan.Mail\Config\User.config", user);
        // The filter lists are static and outlive a test, so they are emptied before each window
        // starts.
        foreach (string list in new[] { "不含", "必含", "拒收" })
        {
            Globals.GetField(list).SetValue(null, new System.Collections.ArrayList());
        }
        var main = new 信天邮主程序();
        main.Show();
        return main;
    }

    /// <summary>Main window logged in to news@example.test holding the given samples.</summary>
    public static 信天邮主程序 LoggedIn(params string[] samples)
    {
        Mailbox(samples);
        var main = Main();
        Get<TextBox>(main, "电子邮件").Text = "news@example.test";
        Get<TextBox>(main, "邮件密码").Text = "news123";
        Click(main, "login");
        Wait(() => Get<Button>(main, "收").Enabled, what: "login");
        return main;
    }

    /// <summary>Runs 收 (receive) and waits until it has finished.</summary>
    public static ListView Receive(信天邮主程序 main)
    {
        Click(main, "收");
        // Requiring both workers to be idle as well keeps the next step from starting while either
        // is still running.
        Wait(() => Get<Label>(main, "收取结果").Text.StartsWith("当前成功收取到") && Get<Button>(main, "收").Enabled
            && !Get<System.ComponentModel.BackgroundWorker>(main, "异步拒收删除").IsBusy && !Get<System.ComponentModel.BackgroundWorker>(main, "异步邮件登录").IsBusy, what: "receive");
        return main.listMessages;
    }

    /// <summary>Empties news@example.test and saves the named sample messages into it, oldest first.</summary>
    public static void Mailbox(params string[] samples)
    {
        string doveadm = "doveadm -c /etc/dovecot/example.test.conf ";
        string script = doveadm + "expunge -u news@example.test mailbox INBOX all";
        foreach (string sample in samples)
        {
            // Each sample is saved in order, so the first name becomes message 1; any failing step
            // makes the exit code non-zero and fails the test.
            script += " && " + doveadm + "save -u news@example.test < '" + Path.Combine(Samples, sample) + "'";
        }
        var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("/bin/sh", "-c \"" + script + "\"") { UseShellExecute = false });
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
    }

    /// <summary>The messages in a user's mailbox, waiting up to 20 s for at least count of them.</summary>
    public static List<MimeKit.MimeMessage> Inbox(string user, int count = 1)
    {
        string box = Maildirs + user + "/";
        // Maildir keeps delivered mail in new and later in cur, so both folders are counted.
        Func<IEnumerable<string>> files = () => new[] { "new", "cur" }.Where(d => Directory.Exists(box + d)).SelectMany(d => Directory.GetFiles(box + d));
        Wait(() => files().Count() >= count, 20, "mail for " + user);
        return files().Select(f => MimeKit.MimeMessage.Load(f)).ToList();
    }

    /// <summary>Empties a user's mailbox.</summary>
    public static void Clear(string user)
    {
        foreach (string d in new[] { "new", "cur" })
        {
            if (Directory.Exists(Maildirs + user + "/" + d)) { foreach (string f in Directory.GetFiles(Maildirs + user + "/" + d)) { File.Delete(f); } }
        }
    }
}
