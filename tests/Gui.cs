using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Nova.Windows.GetBoxesTopology;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program's windows on a UI thread and answers the modal dialogs they open, the way a
/// user would: each step acts on the topmost window once it is the one the step waits for.
/// </summary>
static class Gui
{
    static Gui()
    {
        // The test host is not the program's folder: point the language folder at the copy that
        // the build puts beside the tests.
        typeof(SysInfo).GetField("LangPath").SetValue(null, AppDomain.CurrentDomain.BaseDirectory + "/Lang/");
    }

    public static string English { get { return SysInfo.LangPath + "Form_CabinetToScreen.en.resources"; } }

    /// <summary>A new empty folder, with the saved config pointed into it.</summary>
    public static string NewFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "cabtest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        SysInfo.StrFileName = Path.Combine(dir, "SysConfig.bin");
        return dir;
    }

    public static Form_CabinetToScreen ShowMain()
    {
        Form_CabinetToScreen form = new Form_CabinetToScreen();
        form.Show();
        Pump(100);
        return form;
    }

    /// <summary>Closes the main window with Yes, and forgets its exception handlers: the
    /// program has one main window a process, the tests one a test.</summary>
    public static void CloseMain(Form_CabinetToScreen form)
    {
        if (!form.IsDisposed) Answer(() => form.Close(), Reply(DialogResult.Yes));
        foreach (string name in new[] { "UIExceptionEvent", "NonUIExceptionEvent" })
            typeof(Nova.Diagnostics.ExceptionHandle).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    public static void Run(Action body)
    {
        Exception error = null;
        Thread thread = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
        thread.SetApartmentState(ApartmentState.STA);
        // The tests are written against the built-in Chinese texts that a neutral OS UI culture
        // starts with; the machine's own locale would pick another language on a first start.
        thread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
        thread.Start();
        if (!thread.Join(120000)) throw new TimeoutException("UI thread did not finish");
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    /// <summary>Runs action; while it runs, each step in turn answers the dialog on top.
    /// Returns the texts of the message boxes that were answered.</summary>
    public static List<string> Answer(Action action, params Func<Form, bool>[] steps)
    {
        Messages.Clear();
        int next = 0;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 60;
        timer.Tick += (s, e) =>
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !Answered.Contains(f));
            if (top != null && next < steps.Length && steps[next](top)) next++;
        };
        timer.Start();
        try { action(); }
        finally { timer.Stop(); timer.Dispose(); }
        if (next != steps.Length) throw new Exception("dialog step " + next + " was not reached");
        return new List<string>(Messages);
    }

    static readonly List<string> Messages = new List<string>();
    static readonly HashSet<Form> Answered = new HashSet<Form>();

    /// <summary>Answers a message box with the button that gives result.</summary>
    public static Func<Form, bool> Reply(DialogResult result)
    {
        return f =>
        {
            if (f.GetType() != typeof(Form)) return false;
            Messages.Add(All(f).OfType<Label>().First().Text);
            Answered.Add(f);
            Click(All(f).OfType<Button>().First(b => b.DialogResult == result));
            return true;
        };
    }

    /// <summary>Acts on a window of type T.</summary>
    public static Func<Form, bool> On<T>(Action<T> act) where T : Form
    {
        return f =>
        {
            if (!(f is T)) return false;
            f.BeginInvoke((MethodInvoker)(() => act((T)f)));
            return true;
        };
    }

    /// <summary>Fills the file name of an open or save dialog and confirms it.</summary>
    public static Func<Form, bool> ChooseFiles(params string[] paths)
    {
        return f =>
        {
            if (!f.GetType().FullName.StartsWith("System.Windows.Forms.CommonDialog")) return false;
            f.BeginInvoke((MethodInvoker)(() =>
            {
                All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text =
                    paths.Length == 1 ? paths[0] : string.Join(" ", paths.Select(p => "\"" + p + "\""));
                All(f).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            }));
            return true;
        };
    }

    public static IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control root)
    {
        foreach (System.Windows.Forms.Control c in root.Controls)
        {
            yield return c;
            foreach (System.Windows.Forms.Control d in All(c)) yield return d;
        }
    }

    public static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    public static void Click(Button button)
    {
        button.FindForm().BeginInvoke((MethodInvoker)(() => button.PerformClick()));
    }

    /// <summary>Clicks a control with the X pointer, so the click comes through the message loop.</summary>
    public static void MouseClick(System.Windows.Forms.Control control, int clicks = 1)
    {
        System.Drawing.Point p = control.PointToScreen(new System.Drawing.Point(control.Width / 2, control.Height / 2));
        System.Diagnostics.Process.Start("xdotool", "mousemove " + p.X + " " + p.Y + " click --repeat " + clicks + " --delay 80 1").WaitForExit();
    }

    /// <summary>Calls one of the window's own event handlers or methods.</summary>
    public static object Call(object owner, string method, params object[] args)
    {
        try
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(owner, args);
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            throw;
        }
    }

    /// <summary>Lets queued window messages run.</summary>
    public static void Pump(int ms = 200)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
    }

    /// <summary>Writes a cabinet database; each cabinet's coefficients count up from seed.</summary>
    public static string CabinetDb(string dir, string name, params object[] cabinets)
    {
        string path = Path.Combine(dir, name);
        using (SqliteConnection c = new SqliteConnection("Data Source=" + path + ";Version=3"))
        {
            c.Open();
            new SqliteCommand("CREATE TABLE Cabinet (CabinetID TEXT PRIMARY KEY, PixelRows INTEGER, PixelCols INTEGER, Coef BLOB)", c).ExecuteNonQuery();
            for (int i = 0; i < cabinets.Length; i += 4)
            {
                int rows = (int)cabinets[i + 1], cols = (int)cabinets[i + 2], seed = (int)cabinets[i + 3];
                SqliteCommand insert = new SqliteCommand("INSERT INTO Cabinet VALUES (@id, @r, @c, @coef)", c);
                insert.Parameters.AddWithValue("@id", cabinets[i]);
                insert.Parameters.AddWithValue("@r", rows);
                insert.Parameters.AddWithValue("@c", cols);
                insert.Parameters.AddWithValue("@coef", Enumerable.Range(seed, rows * cols).Select(v => (byte)v).ToArray());
                insert.ExecuteNonQuery();
            }
        }
        return path;
    }

    public static string Project(string dir, string name, params string[] databases)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, "<ProjectInfo><DataBaseFiles>" + string.Concat(databases.Select(d => "<string>" + d + "</string>")) + "</DataBaseFiles></ProjectInfo>");
        return path;
    }

    /// <summary>Reads the one cabinet row of a full-screen file.</summary>
    public static Tuple<string, long, long, byte[]> ReadScreen(string path)
    {
        using (SqliteConnection c = new SqliteConnection("Data Source=" + path + ";Version=3"))
        {
            c.Open();
            using (SqliteDataReader r = new SqliteCommand("SELECT CabinetID, PixelRows, PixelCols, Coef FROM Cabinet", c).ExecuteReader())
            {
                r.Read();
                return Tuple.Create(r.GetString(0), r.GetInt64(1), r.GetInt64(2), (byte[])r[3]);
            }
        }
    }
}
