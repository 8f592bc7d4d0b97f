/*
 * Logs in and opens the world map with Open, then clicks map buildings and the gate-select panel,
 * checking each "screen" dump. The output is split at "scene: Main", so s[1] is the first dump and
 * s[0] is what came before it. The first test turns to chapter 1, lets the ship sail to a gate and
 * enters it. The next two use the gate where the ship already stands, and the last opens the
 * chapter rewards from the main menu instead.
 */
using System.Text.RegularExpressions;
using Xunit;

// The world map (window 21, GameLevels(Clone): SeamapGameLevels_Init, SeamapMenuData, DotClick, the ship sailing to a
// gate) from the main scene's Game/Game_menu_Btn_GameLevels, its gate-select panel (GameLevelsSelect_Init) and the
// chapter rewards (window 24, GameLevelsReward, HxTollgateReward: 2401, 2402) from Game/Game_menu_Btn_Chapter_Praise.
// The role stands at guanqia:4 (chapter 2); chapter 1's three gates are passed at EASY, two of them at every difficulty.
public class GameLevelsTests
{
    /// <summary>
    /// Select lies inside the map window, so its objects exist only while GameLevels(Clone) is
    /// open. Gate is used both bare and with a "#n" suffix to pick one of the buildings.
    /// </summary>
    const string Map = "GameLevels(Clone)/", Gate = Map + "Buildings/Seamap_Building(Clone)",
        Select = Map + "GameLevelsSelect_Win/GameLevelsSelect/";
    /// <summary>
    /// The 4 s wait is for the main scene after the server is picked, and the 1 s wait is for the
    /// map window.
    /// </summary>
    static readonly string[] Open = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
        "click Game/Game_menu_Btn_GameLevels", "wait 1");

    [Fact]
    public void TheMapTurnsToTheFirstChapterTheShipSailsToAGateAndEnteringItRebuildsTheTaskScene()
    {
        // First the map is shown at chapter 2, where the role stands. Left_Btn turns it to chapter
        // 1. Clicking a gate's BigDot and waiting 6 s lets the ship sail there, and the first
        // difficulty's work button enters the gate.
        string o = Play.Run(Open.Then("screen", "click " + Map + "2D & GUI/Left_Btn", "wait 1", "screen",
            "click " + Gate + "#4/BigDot", "wait 6", "screen",
            "click " + Select + "GameLevelsSelectItem_0/GameLevelsSelectItem_work_btn", "wait 1", "screen"));
        // s[1] to s[4] are the four dumps, and s[0] holds the output from logging in and opening
        // the map.
        string[] s = o.Split("scene: Main");
        Assert.Contains(Map + "2D & GUI/Chapter_Name: 第 2 章", s[1]);
        Assert.Contains(Gate + "/Name: 汜水关", s[1]);
        Assert.Contains(Map + "2D & GUI/Chapter_Name: 第 1 章", s[2]);
        Assert.Contains(Gate + "/Name: 黄巾营", s[2]);
        Assert.DoesNotContain("Left_Btn", s[2]);                                  // no chapter before the first
        Assert.Contains(Select + "GameLevelsSelectItem_Title_name: 黄巾营", s[3]);   // the ship arrived
        Assert.Contains(Select + "Flag_Icon: 全部通关", s[3]);
        Assert.DoesNotContain("window: GameLevels(Clone)", s[4]);
        Assert.Contains("MainTask/ScenceName: 黄巾营", s[4]);                      // the task scene of the gate entered
        Assert.Contains("MainTask/Content3D/people_soldier(Clone)/2d people info/Name: 桃园", s[4]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void TheGateWhereTheShipStandsOpensItsDifficultiesAndThePanelAndTheMapClose()
    {
        // The bare Gate is the gate where the ship stands, so 1 s is enough for its panel. The
        // panel and then the map are closed, and Mail checks that the main menu takes clicks
        // again.
        string o = Play.Run(Open.Then("click " + Gate + "/BigDot", "wait 1", "screen",
            "click " + Select + "GameLevelsSelect_Close", "wait 1", "screen", "click " + Map + "2D & GUI/Close_Btn", "wait 1",
            "click Game/Game_menu_Btn_Mail", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(Select + "GameLevelsSelectItem_Title_name: 汜水关", s[1]);
        Assert.Contains(Select + "GameLevelsSelectItem_0/GameLevelsSelectItem_work_btn/GameLevelsSelectItem_work_Btn_text: 挑 战", s[1]);
        // The second difficulty shows as locked because the first is not passed at this gate.
        Assert.Contains(Select + "GameLevelsSelectItem_1/GameLevelsSelectItem_work_btn/GameLevelsSelectItem_work_Btn_text: 未解锁", s[1]);
        Assert.DoesNotContain(Select, s[2]);
        Assert.Contains("window: Mail(Clone)", s[3]);                              // the main menu answers again
        Assert.DoesNotContain("window: GameLevels(Clone)", s[3]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void ADifficultyNotOpenYetShowsItsTipAndSendsNothing()
    {
        // Same start as the previous test, but the locked second difficulty's work button is
        // clicked.
        string o = Play.Run(Open.Then("click " + Gate + "/BigDot", "wait 1", "screen",
            "click " + Select + "GameLevelsSelectItem_1/GameLevelsSelectItem_work_btn", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains("MyMsgObj/Tip: 该难度尚未开启", s[2]);                    // NORMAL: EASY not passed yet
        Assert.Contains("window: GameLevels(Clone)", s[2]);                      // still on the map, not entered
        Assert.Contains(Select + "GameLevelsSelectItem_Title_name: 汜水关", s[2]);
        // Only output after the first dump is checked, so requests made while logging in and
        // opening the map (in s[0]) do not count.
        Assert.DoesNotContain("server:", s[1] + s[2]);
    }

    [Fact]
    public void TheChapterRewardReachedIsGainedOnceAndTheWindowCloses()
    {
        // The reward items are told apart by the "#2" suffix. The first two asserts show one item
        // reached (3/3) and one not (2/3).
        const string W = "GameLevelsReward(Clone)/GateRewardItem(Clone)";
        // The unreached "#2" item is clicked first and the reached bare item second. The 5 s wait
        // lets the window close, and reopening it shows the received state.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Game_menu_Btn_Chapter_Praise", "wait 1", "screen", "click " + W + "#2/Reward_Button_Receive",
            "click " + W + "/Reward_Button_Receive", "wait 5", "screen", "click Game/Game_menu_Btn_Chapter_Praise", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(W + "/RewardProgress_Text: 故事通关进度：3/3（可领取）", s[1]);
        Assert.Contains(W + "/RewardProgress_Text: 故事通关进度：2/3（未通关）", s[1]);
        // Exactly one 2402 appears in the whole run, so only the reached reward asked the server.
        Assert.Single(Regex.Matches(o, "server: 2402"));                          // NORMAL, not reached, asks nothing
        Assert.DoesNotContain("GameLevelsReward(Clone)", s[2]);
        Assert.Contains(W + "/Reward_ButtonTf: 已领取", s[3]);
        Assert.DoesNotContain("Exception", o);
    }
}
