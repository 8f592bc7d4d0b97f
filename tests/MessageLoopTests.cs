using System.IO;
using haxe.lang;
using UnityEngine;
using Xunit;

// The only test that runs the game inside the test process (the engine stand-in is one per process).
public class MessageLoopTests
{
    public class Listener : MonoBehaviour
    {
        public object Got;
        public void on_HxLoopCheck(Notification e) => Got = e.data;
    }

    [Fact]
    public void EventOutReachesTheObserverNamedAfterEventFrom()
    {
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-loop-test");
        Player.Start();
        foreach (var c in Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4")) Player.Do(c);
        Assert.True(Game_Scence_Info.is_in_main_scence());
        Assert.Equal(500, HxRoleUser.instance().getgold());

        var listener = new GameObject("Listener").AddComponent<Listener>();
        NotificationCenter.DefaultCenter().AddObserver(listener, "on_HxLoopCheck");
        var data = new DynamicObject();
        Reflect.setField(data, "EventFrom", "HxLoopCheck");
        GameObject.Find("Main").GetComponent<CoreMain>().event_out(data);
        Assert.Same(data, listener.Got);
    }
}
