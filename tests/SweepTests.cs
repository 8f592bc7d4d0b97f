using System.Linq;
using haxe.lang;
using UnityEngine;
using Xunit;

// The sweep (HxSweep, HxSweepControl). Its screen comes later: driven with the events that its screen sends,
// checked by what the logic sends back (event_out), what it asks the game server and the tip on screen.
[Collection("InGame")]
public class SweepTests
{
    readonly InGame game;
    public SweepTests(InGame game) => this.game = game;

    /// <summary>
    /// Reads a field off a haxe object, or off its at-th element when the value is a haxe Array.
    /// Lists and single objects can then be read alike.
    /// </summary>
    static object Field(object o, string name, int at = 0) => Reflect.field(o is Array a ? a[at] : o, name);

    [Fact]
    public void TypeListsSweepTenSweepsRefusedUnderLevel40AndTheCoolDownTip()
    {
        // The purse is saved here, and the last line restores it for the next tests in the
        // collection.
        int gold = HxRoleUser.instance().getgold();
        var open = game.Send("Menu", "UIMenuSweep", "Show");               // the window, then Done -> UICreated -> 4101
        Assert.NotNull(GameObject.Find("Sweep(Clone)"));
        Assert.Equal("00:00:00", Field(open["HxSweep/Init"], "CDTime"));
        var weapons = Field(open["HxSweep/Init"], "List");                 // type 1: the sword's fragments
        Assert.Equal("it:111001sp", Field(weapons, "Id"));
        Assert.True(open.ContainsKey("HxSweep/Show"));
        var stones = (Array)game.Send("Sweep", "UISweep", "StoneStars")["HxSweep/StoneStars"];
        Assert.Equal("星石", Field(stones, "Name"));
        Assert.Equal(1, stones.length);

        // The request count taken before and after shows that a refused action asks nothing of the
        // game server.
        int asked = GameServer.Requests.Count;
        game.Send("Sweep", "UISweep", "SweepTen", "it:111001sp");           // role level 12: a notice, no sweep
        Assert.Equal(asked, GameServer.Requests.Count);
        Assert.Contains("MyMsgObj/Tip: 40级开启十次扫荡", Engine.Screen());

        var swept = game.Send("Sweep", "UISweep", "Sweep", "it:111001sp");
        Assert.Contains("{\"protoId\":\"it:111001sp\",\"times\":1}", GameServer.Requests.Last().request);
        Assert.Equal(2, Field(swept["HxSweep/ResultInit"], "Amount"));    // the answer's gain
        Assert.True(swept.ContainsKey("HxSweepResult/Show"));
        // The weapons' list is sent again after the sweep, its amount raised by the answer's gain
        // of 2.
        Assert.Equal((int)Field(weapons, "Amount") + 2, Field(swept["HxSweep/Weapons"], "Amount"));

        asked = GameServer.Requests.Count;
        // Sweeping again at once is refused locally while the cool-down runs: the logic posts the
        // 10 minutes left instead of asking.
        Assert.Equal(10, game.Send("Sweep", "UISweep", "Sweep", "it:111001sp")["HxSystemTip/SweepCool"]); // cooling down: minutes left
        Assert.Equal(asked, GameServer.Requests.Count);

        var tip = game.Send("Sweep", "UISweep", "SweepCool");
        Assert.Equal(10, tip["HxSweep/SystemTipInit"]);
        Assert.True(tip.ContainsKey("HxSystemTip/Show"));
        Assert.True(game.Send("Sweep", "UISystemTip", "Sure", false).ContainsKey("HxSystemTip/Hide"));
        Assert.Equal("4103", GameServer.Requests.Last().code);              // the cool-down cleared for gold
        Assert.Contains("MyMsgObj/Tip: 冷却时间已清除", Engine.Screen());

        // The camera is switched off first, so that only hiding the window can have switched it
        // back on.
        var camera = GameObject.Find("MainCamera");
        camera.SetActive(false);
        game.Send("Sweep", "UISweep", "Hide");
        Assert.True(camera.activeSelf);                                      // on_switch_cam SHmain: the main scene's camera back
        HxRoleUser.instance().refreshPurse(InGame.Obj("gold", gold));
    }
}
