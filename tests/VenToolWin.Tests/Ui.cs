using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VenToolWin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helper: answers the program's modal windows (Mono's message boxes, file dialogs and the
/// program's own dialogs) from a queue while a handler runs, records the message texts, and
/// calls the forms' private handlers. The licence file is written at run time with the program's
/// own Globals.Encrypt into the folder the program reads it from, as frmLizenz does.
/// </summary>
static class Ui
{
    public static readonly List<string> Messages = new List<string>();
    static readonly Queue<object> answers = new Queue<object>();
    static readonly HashSet<Form> handled = new HashSet<Form>();
    [ThreadStatic] static Timer timer;
    static Exception failed;
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// The licence file, Logs and MA5_IO_Templates that the tests and the program write beside
    /// the test host are put back as they were when the test run ends.
    /// </summary>
    static Ui()
    {
        string licence = Path.Combine(Application.StartupPath, Globals.FileNameLicense);
        string kept = File.Exists(licence) ? File.ReadAllText(licence) : null;
        var made = new[] { Globals.LogPath, Application.StartupPath + @"\MA5_IO_Templates" }.Where(d => !Directory.Exists(d)).ToList();
        EventHandler restore = (s, e) =>
        {
            if (kept != null) File.WriteAllText(licence, kept);
            else File.Delete(licence);
            foreach (string dir in made.Where(Directory.Exists)) Directory.Delete(dir, true);
        };
        AppDomain.CurrentDomain.DomainUnload += restore;
        AppDomain.CurrentDomain.ProcessExit += restore;
        // Mono: file dialogs open in the LastFolder of ~/.mono/mwf_config, and one since removed leaves them behind an error box.
        typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig")?.GetMethod("SetValue", All)?.Invoke(null, new object[] { "FileDialog", "LastFolder", Environment.CurrentDirectory });
    }

    /// <summary>Writes the licence (level, name, optional online access line) and the folders Program.Main makes.</summary>
    public static void Licence(string firstLine = "5 Test", string accessLine = null)
    {
        Pump();
        foreach (var dir in new[] { Globals.LogPath, Globals.TempPath, Globals.TransferPath })
            Directory.CreateDirectory(dir);
        string text = firstLine + (accessLine == null ? "" : Environment.NewLine + accessLine);
        File.WriteAllText(Path.Combine(Application.StartupPath, Globals.FileNameLicense), Globals.Encrypt(text, false));
    }

    /// <summary>
    /// Queues answers in the order the windows appear: a DialogResult closes a message box, a
    /// string is typed into a file dialog, an Action&lt;Form&gt; works a program dialog.
    /// </summary>
    public static void Answer(params object[] list)
    {
        foreach (var a in list) answers.Enqueue(a);
        Pump();
    }

    /// <summary>Starts the answering timer on this thread, whose modal loops then run it.</summary>
    static void Pump()
    {
        if (timer != null) return;
        timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) => Tick();
        timer.Start();
    }

    /// <summary>Runs a form's private member (handler or method) with the given arguments.</summary>
    public static object Call(object target, string name, params object[] args)
    {
        Pump();
        var t = target as Type ?? target.GetType();
        var m = t.GetMethods(All).First(x => x.Name == name && x.GetParameters().Length == args.Length);
        try { return m.Invoke(target is Type ? null : target, args); }
        catch (TargetInvocationException ex) { throw ex.InnerException; }
        finally
        {
            // A failed step in a window (see Tick) fails the test here.
            var step = failed;
            failed = null;
            if (step != null) throw step;
        }
    }

    public static void Click(object form, string handler) => Call(form, handler, form, EventArgs.Empty);

    /// <summary>The main window's record with the given key (e.g. "MA5*GW2") as EVA text.</summary>
    public static string Row(frmVenToolThin f, string key) =>
        Get<System.Data.DataTable>(f, "dt_EVA").Rows.Cast<System.Data.DataRow>()
            .Select(r => string.Join("*", r.ItemArray.Skip(1)).TrimEnd('*')).First(l => l.StartsWith(key + "*"));

    /// <summary>
    /// Clicks the middle of a grid cell with the mouse (xdotool on the X display), as the user
    /// does, twice for a double click, and lets the program handle it.
    /// </summary>
    public static void ClickCell(DataGridView dg, int column, int row, int clicks = 1)
    {
        var cell = dg.GetCellDisplayRectangle(column, row, false);
        MouseClick(dg, new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2), clicks);
    }

    public static void MouseClick(Control c, Point at, int clicks = 1)
    {
        Settle();
        var p = c.PointToScreen(at);
        Xdotool($"mousemove {p.X} {p.Y} click --repeat {clicks} --delay 100 1");
        Settle();
    }

    /// <summary>Types text with the keyboard into a box after clicking it.</summary>
    public static void Type(Control box, string text)
    {
        MouseClick(box, new Point(box.Width / 2, box.Height / 2));
        Xdotool($"type --delay 50 \"{text}\"");
        Settle();
    }

    /// <summary>Handles the window system's messages for longer than a double-click takes.</summary>
    static void Settle()
    {
        for (var end = DateTime.Now.AddMilliseconds(SystemInformation.DoubleClickTime + 100); DateTime.Now < end; System.Threading.Thread.Sleep(10))
            Application.DoEvents();
    }

    public static string Xdotool(string args)
    {
        using (var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
        {
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    public static T Get<T>(object target, string field)
    {
        var t = target.GetType();
        while (t.GetField(field, All) == null) t = t.BaseType;
        return (T)t.GetField(field, All).GetValue(target);
    }

    public static void Set(object target, string field, object value)
    {
        var t = target.GetType();
        while (t.GetField(field, All) == null) t = t.BaseType;
        t.GetField(field, All).SetValue(target, value);
    }

    /// <summary>Points the program's platform address (setting PlatformBaseUrl) at a stand-in.</summary>
    public static void PlatformBase(string url)
    {
        var settings = typeof(Globals).Assembly.GetType("VenToolWin.Properties.Settings");
        var def = (System.Configuration.ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null);
        def["PlatformBaseUrl"] = url;
    }

    static void Tick()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (!f.Modal || !f.Visible || handled.Contains(f)) continue;
            handled.Add(f);
            object answer = answers.Count > 0 ? answers.Dequeue() : null;
            string kind = f.GetType().Name;
            if (kind == "MessageBoxForm")
            {
                Messages.Add((string)f.GetType().GetField("msgbox_text", All).GetValue(f));
                f.DialogResult = answer is DialogResult r ? r : DialogResult.OK;
            }
            else if (kind == "DialogForm" && Get<CommonDialog>(f, "owner") is FileDialog fd)
            {
                Get<ComboBox>(fd, "fileNameComboBox").Text = answer as string;
                if (answer == null) f.DialogResult = DialogResult.Cancel;
                else f.BeginInvoke((Action)Get<Button>(fd, "openSaveButton").PerformClick);
            }
            else if (answer is Action<Form> act)
            {
                // Run from the message loop, not inside this tick, so windows it opens are answered too.
                // A step that fails closes its window, so the test fails instead of waiting on it.
                f.BeginInvoke((Action)(() =>
                {
                    try { act(f); }
                    catch (Exception ex) { failed = failed ?? ex; f.Close(); }
                }));
            }
            else
            {
                f.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
