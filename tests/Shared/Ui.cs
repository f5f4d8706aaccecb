// Window helpers every test project compiles in (tests/Directory.Build.props).
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

static class Ui
{
    /// <summary>A field of the object (a form's control, a worker, a flag), public or not.</summary>
    public static T Field<T>(object o, string name)
    {
        for (var type = o.GetType(); ; type = type.BaseType)
        {
            var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (field != null || type.BaseType == null) return (T)field.GetValue(o);
        }
    }

    /// <summary>Pumps the window's messages until done (at most 10 s).</summary>
    public static bool Until(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (!done() && clock.ElapsedMilliseconds < 10000) { Application.DoEvents(); Thread.Sleep(5); }
        return done();
    }
}
