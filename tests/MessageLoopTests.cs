/*
 * Posts data whose EventFrom is "HxLoopCheck" through CoreMain.event_out and checks that the
 * observer registered as "on_HxLoopCheck" receives the very same object.
 */
using haxe.lang;
using UnityEngine;
using Xunit;

[Collection("InGame")]
public class MessageLoopTests
{
    readonly InGame game;
    public MessageLoopTests(InGame game) => this.game = game;

    /// <summary>
    /// Its method name matches the observer name it is registered under.
    /// </summary>
    public class Listener : MonoBehaviour
    {
        public object Got;
        public void on_HxLoopCheck(Notification e) => Got = e.data;
    }

    [Fact]
    public void EventOutReachesTheObserverNamedAfterEventFrom()
    {
        Assert.True(Game_Scence_Info.is_in_main_scence());
        Assert.Equal(500, HxRoleUser.instance().getgold());

        var listener = new GameObject("Listener").AddComponent<Listener>();
        NotificationCenter.DefaultCenter().AddObserver(listener, "on_HxLoopCheck");
        var data = new DynamicObject();
        Reflect.setField(data, "EventFrom", "HxLoopCheck");
        GameObject.Find("Game_Creat").GetComponent<CoreMain>().event_out(data);
        // Same, not Equal: the object is passed through, not rebuilt.
        Assert.Same(data, listener.Got);
    }
}
