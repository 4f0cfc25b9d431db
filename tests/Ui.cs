using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the real windows on a UI thread of their own, with settings under a fresh folder and
/// the mail hosts of mail/hosts.sh.
/// </summary>
static class Ui
{
    public const string Maildirs = "/var/mail/vhosts/example.test/";
    public static readonly string Samples = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../mail/samples"));
    public static string Data;

    /// <summary>Runs body on a new STA thread with a fresh settings folder, rethrowing its failure.</summary>
    public static void Run(Action body)
    {
        Data = Path.Combine(Path.GetTempPath(), "dalmelia-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Data);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Data);
        Exception failure = null;
        Thread thread = new Thread(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try { body(); }
            catch (Exception ex) { failure = ex; }
            finally
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Dispose(); }
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (failure != null) { throw new Exception(failure.Message, failure); }
    }

    /// <summary>Pumps messages until done() holds; fails after the deadline.</summary>
    public static void Wait(Func<bool> done, int seconds = 30, string what = "condition")
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done())
        {
            if (DateTime.Now > end) { throw new TimeoutException("waited for " + what); }
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    public static void Pump(int ms)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
    }

    /// <summary>Answers modal windows as they open: handler returns true once it dealt with one.</summary>
    public static System.Windows.Forms.Timer Answer(Func<Form, bool> handler)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.Visible && f.Modal && handler(f)) { return; }
            }
        };
        timer.Start();
        return timer;
    }

    /// <summary>Closes a message box with the given answer and remembers its text.</summary>
    public static bool MessageBox(Form f, DialogResult answer, List<string> seen)
    {
        if (f.GetType().Name != "MessageBoxForm") { return false; }
        seen.Add(Get<string>(f, "msgbox_text") ?? f.Text);
        f.DialogResult = answer;
        return true;
    }

    public static T Get<T>(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (field != null) { return (T)field.GetValue(o); }
        }
        return default(T);
    }

    public static void Set(object o, string name, object value)
    {
        o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
    }

    public static void Call(object o, string method, params object[] args)
    {
        o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
    }

    public static void Click(object form, string control)
    {
        Call(form, control + "_Click", null, EventArgs.Empty);
    }

    /// <summary>Empties news@example.test and puts the named sample messages in, oldest first.</summary>
    public static void Mailbox(params string[] samples)
    {
        string box = Maildirs + "news/";
        foreach (string sub in new[] { "new", "cur" })
        {
            Directory.CreateDirectory(box + sub);
            foreach (string f in Directory.GetFiles(box + sub)) { File.Delete(f); }
        }
        int n = 0;
        foreach (string sample in samples)
        {
            File.Copy(Path.Combine(Samples, sample), box + "new/" + (1000000000 + n++) + ".M1P1.test");
        }
    }

    /// <summary>The texts of the messages in a user's mailbox.</summary>
    public static List<string> Inbox(string user)
    {
        string box = Maildirs + user + "/";
        return new[] { "new", "cur" }.Where(d => Directory.Exists(box + d))
            .SelectMany(d => Directory.GetFiles(box + d)).Select(File.ReadAllText).ToList();
    }
}
