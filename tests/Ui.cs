using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's forms in tests: runs a body on its own UI thread, answers the message
/// boxes and the forms that open while it runs, and reads the stand-in database.
/// </summary>
static class Ui
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
    public static readonly List<string> Messages = new List<string>();
    static readonly List<KeyValuePair<Type, Action<Form>>> pending = new List<KeyValuePair<Type, Action<Form>>>();

    /// <summary>The program reads himconf.cfg (written by stubs/db/start.sh into bin/) beside its exe, here the test host's.</summary>
    public static readonly string ExeDir = Path.GetDirectoryName(Application.ExecutablePath);

    static Ui()
    {
        string cfg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "himconf.cfg");
        if (ExeDir != AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/')) File.Copy(cfg, Path.Combine(ExeDir, "himconf.cfg"), true);
    }

    /// <summary>Runs body on a new STA thread with a timer that closes message boxes and answers the forms given to On.</summary>
    public static void Run(Action body)
    {
        Exception error = null;
        Thread t = new Thread(() =>
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => Answer();
            timer.Start();
            try { body(); }
            catch (Exception ex) { error = ex; }
            timer.Stop();
            foreach (Form f in new List<Form>(OpenForms())) f.Dispose();
        });
        t.SetApartmentState(ApartmentState.STA);
        lock (Messages) { Messages.Clear(); pending.Clear(); }
        t.Start();
        if (!t.Join(TimeSpan.FromMinutes(2)))
        {
            t.Abort();
            throw new TimeoutException("UI body did not finish: " + string.Join("|", Messages));
        }
        if (error != null) throw new Exception(error.Message, error);
    }

    /// <summary>When a form of type T next opens, act runs on it (once).</summary>
    public static void On<T>(Action<T> act) where T : Form
    {
        lock (Messages) pending.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
    }

    static List<Form> OpenForms()
    {
        List<Form> forms = new List<Form>();
        foreach (Form f in Application.OpenForms) forms.Add(f);
        return forms;
    }

    static void Answer()
    {
        foreach (Form f in OpenForms())
        {
            if (f.GetType().Name == "MessageBoxForm")
            {
                if (!f.Visible) continue;
                lock (Messages) Messages.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                f.Close();
                return;
            }
            KeyValuePair<Type, Action<Form>> hit = pending.Find(p => p.Key == f.GetType());
            if (hit.Value != null && f.Visible)
            {
                pending.Remove(hit);
                // posted, so that a message box it opens is answered by the next tick
                f.BeginInvoke(new Action(() => hit.Value(f)));
                return;
            }
        }
    }

    /// <summary>Pumps the message loop until done is true or the time runs out.</summary>
    public static bool Wait(Func<bool> done, int seconds = 60)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return done();
    }

    public static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, Any).GetValue(o);
    }

    /// <summary>Raises an event handler the designer wired (e.g. btnLogin_Click) as a click would.</summary>
    public static void Click(object o, string handler)
    {
        o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });
    }

    public static DataTable Query(string sql, params object[] values)
    {
        using (MySqlConnection conn = new MySqlConnection(new bsql().sqlhimproconnect()))
        {
            MySqlCommand cmd = Command(conn, sql, values);
            DataTable dt = new DataTable();
            new MySqlDataAdapter(cmd).Fill(dt);
            return dt;
        }
    }

    public static int Exec(string sql, params object[] values)
    {
        using (MySqlConnection conn = new MySqlConnection(new bsql().sqlhimproconnect()))
        {
            conn.Open();
            return Command(conn, sql, values).ExecuteNonQuery();
        }
    }

    /// <summary>Values go in as @p0, @p1, ...</summary>
    static MySqlCommand Command(MySqlConnection conn, string sql, object[] values)
    {
        MySqlCommand cmd = new MySqlCommand(sql, conn);
        for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
        return cmd;
    }
}
