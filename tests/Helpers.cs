using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Reads the program's own XML files into a collection, as FjMenuCollection does at start.
/// </summary>
class LoadedMenu : FjMenuCollection.FjMenuCollection
{
    public LoadedMenu(bool readDefault) : base(readDefault) { }
}

/// <summary>
/// What the tests share: a per-user folder of their own, the registry values the program reads,
/// and calls into the forms' handlers.
/// </summary>
static class Env
{
    public static readonly string Bin = Path.GetDirectoryName(typeof(Env).Assembly.Location);
    public static readonly string Home = Path.Combine(Path.GetTempPath(), "pelvitia-tests-" + Guid.NewGuid().ToString("N"));
    public static string UserXml { get { return Path.Combine(Home, "FjMenu1.XML"); } }
    public static string DefaultXml { get { return Path.Combine(Bin, "Language", "EnglishUnitedStates", "FjMenu.XML"); } }
    public const string DisplayControls = @"HKEY_LOCAL_MACHINE\Software\Pelvitia\Display Controls";

    /// <summary>
    /// A fresh per-user folder without FjMenu1.XML and no programs folder for the settings dialog.
    /// </summary>
    public static void Reset()
    {
        Directory.CreateDirectory(Home);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
        Environment.SetEnvironmentVariable("PELVITIA_COMMON_PROGRAMS", Path.Combine(Home, "no-programs"));
        File.Delete(UserXml);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FjMenuCollection.FjMenuCollection).TypeHandle);
        FjMenuCommon.Win32.bFnFnState = true;
    }

    public static string Item(string name, int order, string app, string more = "<Color>default_color</Color>")
    {
        return "<FjMenuItem><Name>" + name + "</Name><Order>" + order + "</Order><Application>" + app + "</Application>" + more + "</FjMenuItem>";
    }

    /// <summary>
    /// Writes FjMenu1.XML holding the items and makes it the menu, as the program reads it at start.
    /// </summary>
    public static FjMenuCollection.FjMenuCollection WriteMenuXml(string style, string items)
    {
        File.WriteAllText(UserXml, "<PelvitiaMenu xmlns=\"urn:pelvitiamenu-schema\" AutoClose=\"false\" Startup=\"false\" Style=\""
            + style + "\">" + items + "</PelvitiaMenu>");
        FjMenuCollection.FjMenuCollection.PelvitiaMenu = new LoadedMenu(false);
        return FjMenuCollection.FjMenuCollection.PelvitiaMenu;
    }

    /// <summary>
    /// A menu of the named items, each launching /bin/sh.
    /// </summary>
    public static FjMenuCollection.FjMenuCollection WriteMenu(string style, params string[] names)
    {
        return WriteMenuXml(style, string.Concat(names.Select((n, i) => Item(n, i + 1, "/bin/sh"))));
    }

    public static string[] Names(System.Collections.IEnumerable items)
    {
        return items.Cast<FjMenuCollection.CFjMenuItem>().Select(i => i.ItemName).ToArray();
    }

    public static object Call(object target, string name, params object[] args)
    {
        MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .First(m => m.Name == name && m.GetParameters().Length == args.Length);
        try { return method.Invoke(target, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    public static T Get<T>(object target, string name)
    {
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (field != null)
                return (T)field.GetValue(target);
        }
        throw new MissingFieldException(name);
    }

    /// <summary>
    /// Runs the action; each form that opens meanwhile (a message box, a dialog) is handed to
    /// handle, which closes it. Returns the texts of the message boxes, which get the answer.
    /// </summary>
    public static List<string> Answering(DialogResult answer, Action action, Action<Form> handle = null)
    {
        var texts = new List<string>();
        var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>().Where(f => f.Visible));
        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !seen.Add(form))
                    continue;
                if (form.GetType().Name == "MessageBoxForm")
                {
                    texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    form.DialogResult = answer;
                }
                else if (handle != null)
                    form.BeginInvoke(handle, form);
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Dispose(); }
        return texts;
    }
}
