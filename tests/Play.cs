using System;
using System.Diagnostics;
using System.IO;

// Runs the Player (the program's own start) in its own process with typed commands; returns what it printed.
static class Play
{
    // tests/bin/<configuration>/<framework>/ -> Player/bin/<configuration>/<framework>/Player.dll
    static readonly DirectoryInfo Out = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
    /// <summary>
    /// Four parents up from tests/bin/&lt;configuration&gt;/&lt;framework&gt; is the folder holding
    /// both projects.
    /// </summary>
    public static readonly string PlayerDll = Path.Combine(Out.Parent.Parent.Parent.Parent.FullName, "Player", "bin", Out.Parent.Name, Out.Name, "Player.dll");

    public static string Run(params string[] commands) => RunWith(null, commands);

    // answers: the game-server stand-in's answers file for this run (null: the Player's own).
    public static string RunWith(string answers, params string[] commands)
    {
        // Each run gets a fresh data folder, so runs share no saved state.
        var data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        var p = new ProcessStartInfo("dotnet", "\"" + PlayerDll + "\"")
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false
        };
        p.Environment["GAME_DATA_DIR"] = data;
        if (answers != null) p.Environment["GAME_SERVER_ANSWERS"] = answers;
        using var proc = Process.Start(p);
        // Standard error is read alongside standard output, so neither pipe fills and stalls the
        // Player.
        var err = proc.StandardError.ReadToEndAsync();
        foreach (var c in commands) proc.StandardInput.WriteLine(c);
        proc.StandardInput.Close();
        string output = proc.StandardOutput.ReadToEnd();
        proc.WaitForExit(60000);
        // Standard error comes last, so exceptions land in the text the tests search.
        return output + err.Result;
    }

    // From the first scene to the server list, signed in with the phone (fast login).
    public static readonly string[] ToServerList = { "wait 3", "click GUI/Fast_Login_Btn" };
    /// <summary>
    /// Then builds a new array and leaves a as it is, so shared prefixes stay reusable.
    /// </summary>
    public static string[] Then(this string[] a, params string[] b) { var r = new string[a.Length + b.Length]; a.CopyTo(r, 0); b.CopyTo(r, a.Length); return r; }
}
