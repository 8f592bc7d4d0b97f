using haxe.lang;
using UnityEngine;
using Xunit;

// The world map (HxWorldMapControl behind HxWorldMap): its screens (GameLevels, GameLevelsSelect) come later, so
// their events go in through HxMain.event_in and what the logic sends back (event_out) is checked.
// The role (Player/server.json, 1002) has reached guanqia:1..4: 1 and 2 all passed (4), 3 EASY passed (2), 4 open (1).
[Collection("InGame")]
public class WorldMapTests
{
    readonly InGame game;
    public WorldMapTests(InGame game) => this.game = game;

    // A field down a path of field names and list indexes.
    static object F(object o, params object[] path)
    {
        // An int step indexes a haxe Array and a string step reads a field by name, so the path
        // must alternate to match the data's shape.
        foreach (var p in path) o = p is int i ? ((Array)o)[i] : Reflect.field(o, (string)p);
        return o;
    }

    [Fact]
    public void ChapterMapGateInfoAndEnteringAGate()
    {
        var r = game.Send("Menu", "UIGameLevels", "Show");                    // from the main menu
        var map = r["HxGameLevel_Init/Init"];
        // Chapter 1 holds guanqia:1..3, so the furthest gate, guanqia:4, opens chapter 2 as its
        // first gate.
        Assert.Equal(2, F(map, "CurrentChapter"));                              // the chapter of the furthest gate
        Assert.Equal("guanqia:4", F(map, "TotalGate", 0, "GateId"));
        Assert.Equal(false, F(map, "TotalGate", 0, "IsComplete"));
        Assert.Equal(1, ((Array)F(map, "LockGate")).length);                     // guanqia:5, not reached
        Assert.True(r.ContainsKey("HxGameLevelsShowClose/Show"));

        var gate = game.Send("GameLevels", "UIGameLevels", "ShowSelectWin", "guanqia:4")["HxGameLevelsSelect_Init/Init"];
        Assert.Equal("汜水关", F(gate, "Title"));
        Assert.Equal("青铜剑碎片", F(gate, "HeroInfo", 0, "NickName"));          // EASY's reward: open, not passed yet
        Assert.Equal(true, F(gate, "HeroInfo", 0, "Unlock"));
        Assert.Equal(false, F(gate, "HeroInfo", 0, "PassStatus"));
        Assert.Equal(false, F(gate, "HeroInfo", 1, "Unlock"));                   // NORMAL's and HARD's: locked
        Assert.Equal(false, F(gate, "HeroInfo", 2, "Unlock"));

        r = game.Send("GameLevels", "UIGameLevelsSelect", "EnterScene", "EASY");
        Assert.True(r.ContainsKey("HxGameLevelsSelectShowClose/Hide") && r.ContainsKey("HxGameLevelsShowClose/Hide"));
        Assert.Equal("guanqia:4", F(r["HxDuplicate/init"], "StageId"));
        Assert.Equal("EASY", F(r["HxDuplicate/init"], "Difficulty"));
        // The collection shares one InGame, so this test leaves it with the map window gone and
        // ClickLayer back at 0.
        game.Send("GameLevels", "UIGameLevels", "Hide");                        // stops the sea-route timer
        Object.DestroyImmediate(GameObject.Find("GameLevels(Clone)"));           // as the window's own Hide script will
        ClickLayer.NowClickLayer = 0;
    }

    [Fact]
    public void ADifficultyNotYetOpenIsRefusedWithItsNotice()
    {
        game.Send("GameLevels", "UIGameLevels", "ShowSelectWin", "guanqia:4");
        // A refusal sends nothing back; the notice only shows on screen.
        Assert.Empty(game.Send("GameLevels", "UIGameLevelsSelect", "EnterScene", "NORMAL")); // EASY not passed yet
        Assert.Contains("MyMsgObj/Tip: 该难度尚未开启", Player.Do("screen"));
    }

    [Fact]
    public void AGateGivingHeroesShowsTheirHeadsPassedByDifficulty()
    {
        var gate = game.Send("GameLevels", "UIGameLevels", "ShowSelectWin", "guanqia:1")["HxGameLevelsSelect_Init/Init"];
        Assert.Equal(1, F(gate, "Mark"));
        Assert.Equal("刘备", F(gate, "HeroInfo", 0, "NickName"));
        Assert.Equal("诸葛亮", F(gate, "HeroInfo", 2, "NickName"));
        Assert.Equal(true, F(gate, "HeroInfo", 2, "PassStatus"));              // all three passed
    }

    [Fact]
    public void PagesTurnBetweenTheFirstAndTheFurthestChapter()
    {
        var map = game.Send("GameLevels", "UIGameLevels", "BeforePages", 2)["HxGameLevel_Init/Init"];
        Assert.Equal(1, F(map, "CurrentChapter"));
        Assert.Equal(3, ((Array)F(map, "TotalGate")).length);
        // IsComplete is already true when only EASY is passed.
        Assert.Equal(true, F(map, "TotalGate", 2, "IsComplete"));               // guanqia:3, EASY passed
        // Paging stops at both ends: there is no chapter before 1, and none after 2, the furthest
        // reached.
        Assert.Empty(game.Send("GameLevels", "UIGameLevels", "BeforePages", 1));
        Assert.Empty(game.Send("GameLevels", "UIGameLevels", "NextPages", 2));
    }
}
