using System.Collections.Generic;
using System.IO;
using haxe.lang;
using UnityEngine;
using Xunit;

// The game inside the test process, signed in and in the main scene. The engine stand-in is one per process,
// so every in-process test is in this one collection and shares it.
[CollectionDefinition("InGame")]
public class InGameCollection : ICollectionFixture<InGame> { }

public class InGame
{
    public class Listener : MonoBehaviour
    {
        public readonly List<object> Got = new List<object>();
        public void on_event_out(Notification e) => Got.Add(e.data);
    }

    public readonly Listener Out;

    public InGame()
    {
        // The game's saved data goes under the temp folder for this process.
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-ingame-test");
        Player.Start();
        // Runs the same commands as the out-of-process tests to reach the main scene on the first
        // server.
        foreach (var c in Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4")) Player.Do(c);
        Out = new GameObject("Listener").AddComponent<Listener>();
        // Out is registered for "on_event_out", so every event the logic sends out lands in
        // Out.Got.
        NotificationCenter.DefaultCenter().AddObserver(Out, "on_event_out");
    }

    // A screen's event, the way its scripts post it; returns what the logic sent out for it (event_out), as
    // "EventFrom/EventThingsName" keys, with the last such event's data.
    public Dictionary<string, object> Send(string node, string from, string thingsName, object param = null)
    {
        // Cleared first, so the result holds only what this event caused.
        Out.Got.Clear();
        var ev = new DynamicObject();
        Reflect.setField(ev, "EventType", "click");
        Reflect.setField(ev, "EventNode", node);
        Reflect.setField(ev, "EventFrom", from);
        Reflect.setField(ev, "EventThingsName", thingsName);
        Reflect.setField(ev, "EventParam", param);
        NotificationCenter.DefaultCenter().PostNotification(null, "main_on_event", ev);
        // Gives the logic 0.2 seconds of engine time to answer before the results are read.
        Engine.Run(0.2f);
        var r = new Dictionary<string, object>();
        foreach (var d in Out.Got) r[Reflect.field(d, "EventFrom") + "/" + Reflect.field(d, "EventThingsName")] = Reflect.field(d, "EventParam");
        return r;
    }

    public static DynamicObject Obj(params object[] kv)
    {
        var o = new DynamicObject();
        // kv alternates field name and value, and each name must be a string. An odd count throws
        // on the missing last value.
        for (int i = 0; i < kv.Length; i += 2) Reflect.setField(o, (string)kv[i], kv[i + 1]);
        return o;
    }
}
