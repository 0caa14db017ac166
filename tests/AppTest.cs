using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// PlayerPrefs, Main_for_amulets.Coins and the SDK stand-ins are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from empty prefs, kept apart from the user's own, and reads what the app
/// printed apart from the example's frame lines.
/// </summary>
public abstract class AppTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    static AppTest()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "app-tests"));
    }

    protected AppTest()
    {
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
    }

    protected static string Today
    {
        get { return DateTime.Today.ToString("yy-MM-dd"); }
    }

    protected string[] Printed()
    {
        string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries)
            .Where(line => !line.StartsWith("shown:") && !line.StartsWith("text:")).ToArray();
        output.GetStringBuilder().Clear();
        return lines;
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }
}
