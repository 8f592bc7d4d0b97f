// The start (Player/): loads the first scene (the Down_Joy_Logo one), runs frames and takes typed
// commands, each a thing a player does or sees:
//   click <object path>   hands the click to that object as the engine would (a path's "name#2": its second object of that name)
//   drag <object path> <dx> [dy]  presses the mouse on that object, holds it, moves it dx (and dy) pixels and lets go
//   type [text]           types into the phone's open keyboard (nothing typed: empty)
//   wait <seconds>        lets the game run
//   screen                prints the open scene, its open windows, the texts that are on screen and the buttons without a text
//   quit
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Player
{
    public static void Start()
    {
        // The setting GAME_DATA_DIR, when set, replaces the save folder. The folder is made before
        // the first scene loads, so the game can write there from the start.
        Application.persistentDataPath = Environment.GetEnvironmentVariable("GAME_DATA_DIR") ?? Application.persistentDataPath;
        Directory.CreateDirectory(Application.persistentDataPath);
        var phone = new GameObject("Phone");
        // Kept across scene loads, so PhoneNative lives for the whole run.
        UnityEngine.Object.DontDestroyOnLoad(phone);
        phone.AddComponent<PhoneNative>();
        Application.LoadLevel(0);
        Engine.Frame();
    }

    // Does one command and returns what it printed.
    public static string Do(string line)
    {
        // Splits only at the first space, so a path or typed text keeps its own spaces.
        var parts = line.Trim().Split(' ', 2);
        string arg = parts.Length > 1 ? parts[1].Trim() : "";
        // Log entries written before this command; only the ones added while it runs are appended
        // to its output.
        int seen = Engine.Log.Count;
        var output = new List<string>();
        switch (parts[0])
        {
            case "click":
                var go = At(arg);
                if (go == null) output.Add("no object " + arg + " on screen");
                else { Engine.Click(go); Engine.Run(0.1f); }
                break;
            case "drag":
                var ws = arg.Split(' ').ToList();                  // <path> <dx> [dy]: the last one or two words are numbers
                var d = new List<float>();
                // Up to two trailing numbers are taken from the end, and at least one word is left
                // for the path. "Slider/Knob 30 -5" gives path "Slider/Knob", dx 30 and dy -5.
                // "Item 3 4 5" gives path "Item 3", dx 4 and dy 5.
                while (ws.Count > 1 && d.Count < 2 && float.TryParse(ws[^1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float n)) { d.Insert(0, n); ws.RemoveAt(ws.Count - 1); }
                // With no number the object is not looked up, and the command reports it as
                // missing.
                var dragged = d.Count == 0 ? null : At(string.Join(" ", ws));
                if (dragged == null) output.Add("no object " + arg + " on screen");
                else { Engine.Drag(dragged, d[0], d.Count > 1 ? d[1] : 0); Engine.Run(0.1f); }
                break;
            case "type":
                if (TouchScreenKeyboard.Current == null) output.Add("no keyboard is open");
                else { TouchScreenKeyboard.Current.Type(arg); Engine.Run(0.1f); }
                break;
            case "wait":
                // AllowThousands lets "1,000" mean 1000 seconds.
                if (!float.TryParse(arg, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out float secs)) output.Add("usage: wait <seconds>");
                else Engine.Run(secs);
                break;
            case "screen":
                output.Add("scene: " + Application.loadedLevelName);
                output.AddRange(Engine.AllObjects().Where(g => g.transform.parent == null && g.name.EndsWith("(Clone)") && g.activeInHierarchy).Select(g => "window: " + g.name));
                output.AddRange(Engine.Screen());
                // A button is listed only if it has a GuiButton, no TextMesh of its own and no
                // disabled collider.
                output.AddRange(Engine.AllObjects().Where(g => g.activeInHierarchy && Engine.OnScreen(g) && g.GetComponents(Engine.TypeByName("GuiButton")).Length > 0
                    && g.GetComponents(typeof(TextMesh)).Length == 0 && !g.GetComponents(typeof(Collider)).Any(c => !((Collider)c).enabled)).Select(g => Engine.PathOf(g) + ": [button]"));
                break;
            case "":
                break;
            default:
                output.Add("commands: click <path>, drag <path> <dx> [dy], type [text], wait <seconds>, screen, quit");
                break;
        }
        output.AddRange(Engine.Log.Skip(seen));
        return string.Join("\n", output);
    }

    // An object by its path; "name#n" in it is the n-th open child of that name (a list's items share their name).
    static GameObject At(string path)
    {
        // Without '#', GameObject.Find resolves the whole path. Otherwise each part picks from the
        // active root objects, then from the active children of the previous pick. Inactive
        // objects are not counted toward n.
        if (!path.Contains('#')) return GameObject.Find(path);
        Transform t = null;
        foreach (var part in path.Split('/'))
        {
            var name = part.Split('#')[0];
            // A part whose text after '#' is not a number throws. "#0" and "#1" both pick the
            // first, since Skip ignores a negative count.
            int n = part.Contains('#') ? int.Parse(part.Split('#')[1]) : 1;
            var all = t == null ? Engine.AllObjects().Where(g => g.transform.parent == null) : t.Cast<Transform>().Select(c => c.gameObject);
            t = all.Where(g => g.name == name && g.activeInHierarchy).Skip(n - 1).FirstOrDefault()?.transform;
            if (t == null) return null;
        }
        return t.gameObject;
    }

    public static void Main()
    {
        Start();
        Console.WriteLine(Do("screen"));
        string line;
        // Ends on "quit" or at the end of input.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string shown = Do(line);
            if (shown.Length > 0) Console.WriteLine(shown);
        }
    }
}
