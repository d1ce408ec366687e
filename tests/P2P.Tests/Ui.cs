using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace P2P.Tests;

/// <summary>
/// Each test starts with no saved settings and ends with its windows closed.
/// </summary>
public abstract class UiTest : IDisposable
{
    protected UiTest()
    {
        Registry.CurrentUser.DeleteSubKeyTree(@"Software\P2P", false);
    }

    public void Dispose()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            f.Dispose();
        }
    }

    protected static T Field<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    /// <summary>
    /// Raises a control's own event the way a user's action does, e.g. Raise(label, "OnClick", EventArgs.Empty).
    /// </summary>
    protected static void Raise(Control c, string method, EventArgs e) =>
        c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

    /// <summary>
    /// Runs act and answers every modal window it opens with answer; returns the message (or title) of each.
    /// </summary>
    protected static List<string> Answer(DialogResult answer, Action act)
    {
        List<string> seen = new();
        using Timer timer = new() { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                seen.Add(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string ?? f.Text);
                f.DialogResult = answer;
            }
        };
        timer.Start();
        act();
        timer.Stop();
        return seen;
    }
}
