using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs test bodies on one UI thread with a message loop, as the program does, and answers the
/// modal dialogs the code opens: message boxes get <see cref="Answer"/> and their text is kept in
/// <see cref="Messages"/>; any other modal form is handed to <see cref="OnDialog"/>. Also the helpers
/// the test classes share: controls, menus, file dialogs and the simulated instruments.
/// </summary>
public static class Ui
{
    // The program finds Config\, DB\ and its plug-ins through Application.StartupPath, the folder of
    // the process's first argument; under the test host that is the SDK's folder, so the first
    // argument is pointed at the test output folder, as if IT9000.exe had been started from there.
    [DllImport("__Internal")]
    private static extern int mono_runtime_set_main_args(int argc, string[] argv);

    public static readonly List<string> Messages = new List<string>();
    public static DialogResult Answer = DialogResult.Yes;
    public static Action<Form> OnDialog;
    private static Control FInvoker;

    static Ui()
    {
        mono_runtime_set_main_args(1, new[] { System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IT9000.exe") });
    }

    // Not in the static constructor: the UI thread touches this class's statics, which would wait
    // for that constructor to end.
    private static void Start()
    {
        ManualResetEvent ready = new ManualResetEvent(false);
        Thread thread = new Thread(() =>
        {
            FInvoker = new Control();
            FInvoker.CreateControl();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) => AnswerDialogs();
            timer.Start();
            ready.Set();
            Application.Run();
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        ready.WaitOne();
    }

    public static void Run(Action action)
    {
        if (FInvoker == null)
            Start();
        Exception error = null;
        IAsyncResult result = FInvoker.BeginInvoke((MethodInvoker)(() =>
        {
            // libgdiplus is not thread-safe: the fonts and images the previous test's forms leave
            // behind are finalized here, while this thread waits, not later beside its painting.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try { action(); }
            catch (Exception ex) { error = ex; }
        }));
        if (!result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(90)))
            throw new TimeoutException("UI action did not finish");
        if (error != null)
            throw new Exception("UI action failed", error);
    }

    /// <summary>
    /// Runs open, which shows a modal dialog, and works the dialog with inside; the dialog is closed
    /// afterwards if inside left it open, and a failure inside is raised here.
    /// </summary>
    public static void InDialog(Action open, Action<Form> inside)
    {
        Exception error = null;
        OnDialog = f =>
        {
            try { inside(f); }
            catch (Exception ex) { error = ex; }
            finally
            {
                if (f.Visible && f.DialogResult == DialogResult.None)
                    f.Close();
            }
        };
        open();
        OnDialog = null;
        if (error != null)
            throw new Exception("Dialog failed", error);
    }

    /// <summary>Lets the message loop run (timers, threads' Invoke calls) for the given time.</summary>
    public static void Wait(int ms)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>Waits up to ms for the condition, letting the message loop run.</summary>
    public static bool WaitFor(Func<bool> condition, int ms = 5000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (!condition() && DateTime.Now < end)
            Wait(20);
        return condition();
    }

    public const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>Runs body on a machine that writes decimals with a comma; the instruments still take points.</summary>
    public static void InCommaCulture(Action body)
    {
        System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try { body(); }
        finally { Thread.CurrentThread.CurrentCulture = culture; }
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true)[0];
    }

    /// <summary>The item with the given text in any of the form's main menus.</summary>
    public static ToolStripItem MenuItem(Form form, string text)
    {
        foreach (ToolStripMenuItem menu in form.MainMenuStrip.Items)
            foreach (ToolStripItem item in menu.DropDownItems)
                if (item.Text == text)
                    return item;
        return null;
    }

    /// <summary>Answers the next file dialog with path.</summary>
    public static void ChooseFile(string path)
    {
        OnDialog = f =>
        {
            f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        };
    }

    /// <summary>The simulated instrument's reply to a query.</summary>
    public static string Query(int addr, string cmd)
    {
        byte[] buf = new byte[4000];
        Xunit.Assert.Equal(1, IteVirtualLayerClass.IteDC_ReadCmd(addr, cmd, buf));
        return Encoding.ASCII.GetString(buf).TrimEnd('\0');
    }

    public static void Write(int addr, params string[] cmds)
    {
        foreach (string cmd in cmds)
            IteVirtualLayerClass.IteDC_WriteCmd(addr, cmd);
    }

    /// <summary>Ends a plug-in (disposePlug is its DisposePlug) and closes its window.</summary>
    public static void Close(Action disposePlug, Form form)
    {
        OnDialog = null;
        disposePlug();
        form.Close();
    }

    private static void AnswerDialogs()
    {
        List<Form> forms = new List<Form>();
        foreach (Form f in Application.OpenForms)
            forms.Add(f);
        // Newest first: of a dialog and the dialog it opened, the latter waits for the answer.
        forms.Reverse();
        foreach (Form f in forms)
        {
            if (!f.Modal || !f.Visible)
                continue;
            if (f.GetType().Name == "MessageBoxForm")
            {
                Messages.Add((string)f.GetType().GetField("msgbox_text", Hidden).GetValue(f));
                f.DialogResult = Answer;
            }
            else if (OnDialog != null)
            {
                // Handed on through the message loop, so a dialog the handler opens in turn is
                // answered by the next tick.
                Action<Form> handler = OnDialog;
                OnDialog = null;
                FInvoker.BeginInvoke((MethodInvoker)(() => handler(f)));
            }
        }
    }
}
