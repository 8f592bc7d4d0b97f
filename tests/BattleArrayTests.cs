/*
 * Checks the battle prepare window, the battle array, and the strengthen heroes' array. The first
 * class drives them through Play.Run scripts; the second calls the game logic directly. In the
 * first class, the prepare window opens by clicking a soldier in MainTask and then stepping
 * through its scene dialogue. Lineup moves are seen as a 0401 request, and a started battle as
 * 1601. StrengthHeroArrayTests shares the InGame fixture with the rest of its collection. It steps
 * the engine itself and reads Engine.Screen. It closes a panel another test may have left open
 * and, at the end, destroys its window and resets the click layer so later tests start clean.
 */
using System.Linq;
using haxe.lang;
using UnityEngine;
using Xunit;

// The battle's prepare window (Battle_Array_Before_Battle_Prepare, HxAgainstInfo), the battle array (BattleArray,
// HxLineUp) and the strengthen heroes' array (Strength_Hero_Battle_Array); the lineup's moves go to the server (0401).
public class BattleArrayTests
{
    /// <summary>
    /// The soldier whose click starts the gate's scene dialogue. Dialogue must follow it before the
    /// prepare window W is on screen.
    /// </summary>
    const string Person = "click MainTask/Content3D/people_soldier(Clone)/2d people info/VB";
    /// <summary>
    /// The dialogue buttons alternate right, left, right. Each wait lets the next line appear
    /// before its button is clicked.
    /// </summary>
    static readonly string[] Dialogue = { "wait 2", "click SenceDialogue(Clone)/Right/SenceDialogue_Down_Button", "wait 2",
        "click SenceDialogue(Clone)/Left/SenceDialogue_Down_Button", "wait 2", "click SenceDialogue(Clone)/Right/SenceDialogue_Down_Button", "wait 1" };
    const string W = "Battle_Array_Before_Battle_Prepare(Clone)/";
    const string A = "BattleArray(Clone)/";
    /// <summary>
    /// Logs into server 0, waits 4 seconds for the main scene, then appends the caller's commands.
    /// </summary>
    static string[] InMain(params string[] c) => Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4").Then(c);
    /// <summary>
    /// Skip(1) drops the text before the first "scene: Main", so s[0] here is the first screen.
    /// BagTests' s[1] holds the same thing.
    /// </summary>
    static string[] Screens(string o) => o.Split("scene: Main").Skip(1).ToArray();

    [Fact]
    public void TheGatesPrepareWindowShowsBothSidesMovesAHeroAndStartsTheBattle()
    {
        // Dragging the Left_Pos_5 head by (-1.5, 1.5) drops 赵云 on Left_Pos_1, which sends 0401.
        // Start_Battle_Btn then sends 1601, and its answer removes the window.
        string o = Play.Run(InMain(Person).Then(Dialogue).Then("screen",
            "click " + W + "My_Table/Left_Pos_4/Before_Battle_Head(Clone)/Head_Btn", "wait 1", "screen", "click " + W + "Hero_Info_Page/Close_Btn",
            "click " + W + "Enemy_Table/Right_Pos_2/Before_Battle_Head(Clone)/Head_Btn", "wait 1", "screen", "click " + W + "Enemy_Info_Page/Close_Btn",
            "click " + W + "Introduction_Btn", "click " + W + "Introduction_Page/Introduction_Page_2_Btn", "screen", "click " + W + "Introduction_Page/Introduction_Close_Btn",
            "drag " + W + "My_Table/Left_Pos_5/Before_Battle_Head(Clone)/Head_Btn -1.5 1.5", "wait 1", "screen",
            "click " + W + "Start_Battle_Btn", "wait 1", "screen"));
        var s = Screens(o);
        Assert.Contains(W + "My_Table/Left_Pos_5/Before_Battle_Head(Clone)/Battle_Array_Hero_Name_Text: 赵云", s[0]);
        Assert.Contains(W + "Enemy_Table/Right_Pos_2/Before_Battle_Head(Clone)/Battle_Array_Hero_Name_Text: 黄巾头目", s[0]);
        Assert.Contains(W + "Enemy_Power: 1470", s[0]);
        Assert.Contains(W + "Battle_Array_Button_First_Pass_Player_Btn/First_Pass_Player: 无", s[0]);
        Assert.Contains(W + "Hero_Info_Page/Profession: 先锋", s[1]);                       // 关羽's info
        Assert.Contains(W + "Enemy_Info_Page/Skill_1: 雷击", s[2]);
        Assert.Contains(W + "Introduction_Page/Introduction_2/Line_0: 点击双方武将头像，可查看武将属性", s[3]);
        Assert.DoesNotContain("Introduction_1/Line_0", s[3]);
        Assert.Contains("server: 0401", o);                                                  // 赵云 to the first place
        Assert.Contains(W + "My_Table/Left_Pos_1/Before_Battle_Head(Clone)/Battle_Array_Hero_Name_Text: 赵云", s[4]);
        Assert.Contains("server: 1601", o);                                                  // its answer: the window goes, the fight starts
        Assert.DoesNotContain("window: Battle_Array_Before_Battle_Prepare", s[5]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void TheBattleArrayTakesAHeroOffAndPutsOneOn()
    {
        // Dragging Equip_Pos_4's head by (0, -3) takes it off the table and shows
        // Unequip_Ask_Page. Yes sends 0401, and the count goes from 2/6 to 1/6. Dragging list head
        // #2 by (-11.1, 4.5) puts 关羽 on Equip_Pos_1 and restores 2/6.
        string o = Play.Run(InMain("click Game/Menu_V/Game_menu_v_BattleArray", "wait 1", "screen",
            "click " + A + "Battle_Array_Hero_List/Battle_Array_Head(Clone)#1/Head_Btn", "wait 1", "screen", "click " + A + "Hero_Info_Page/Close_Btn",
            "drag " + A + "Battle_Array_Table/Equip_Pos_4/Battle_Array_Head(Clone)/Head_Btn 0 -3", "screen",
            "click " + A + "Unequip_Ask_Page/Yes_Btn", "wait 1", "screen",
            "drag " + A + "Battle_Array_Hero_List/Battle_Array_Head(Clone)#2/Head_Btn -11.1 4.5", "wait 1", "screen",
            "click " + A + "Close_Btn", "wait 1", "screen"));
        var s = Screens(o);
        Assert.Contains(A + "Battle_Array_Table/Equip_Pos_4/Battle_Array_Head(Clone)/Battle_Array_Hero_Name_Text: 关羽", s[0]);
        Assert.Contains(A + "Equip_Num: 2/6", s[0]);
        Assert.Contains(A + "Hero_Info_Page/Hero_Name: 赵云", s[1]);
        Assert.Contains(A + "Unequip_Ask_Page/Ask_Text: 确定调整阵容吗？", s[2]);
        Assert.Contains("server: 0401", o);
        Assert.DoesNotContain("Equip_Pos_4/Battle_Array_Head", s[3]);
        Assert.Contains(A + "Equip_Num: 1/6", s[3]);
        Assert.Contains(A + "Battle_Array_Table/Equip_Pos_1/Battle_Array_Head(Clone)/Battle_Array_Hero_Name_Text: 关羽", s[4]);
        Assert.Contains(A + "Equip_Num: 2/6", s[4]);
        Assert.DoesNotContain("window: BattleArray", s[5]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void StartingWithNoHeroInTheLineupShowsItsTipAndSendsNothing()
    {
        // Removes both heroes (positions 4 and 5) with the same drag-and-confirm, then closes the
        // array and walks to the gate. Starting there must be refused with a tip while the prepare
        // window stays open.
        string o = Play.Run(InMain("click Game/Menu_V/Game_menu_v_BattleArray", "wait 1",
            "drag " + A + "Battle_Array_Table/Equip_Pos_4/Battle_Array_Head(Clone)/Head_Btn 0 -3", "click " + A + "Unequip_Ask_Page/Yes_Btn", "wait 1",
            "drag " + A + "Battle_Array_Table/Equip_Pos_5/Battle_Array_Head(Clone)/Head_Btn 0 -3", "click " + A + "Unequip_Ask_Page/Yes_Btn", "wait 1",
            "click " + A + "Close_Btn", "wait 1", Person).Then(Dialogue).Then("click " + W + "Start_Battle_Btn", "screen"));
        // Only the last screen matters; the tip is checked right after the start click.
        var last = Screens(o).Last();
        Assert.Contains("MyMsgObj/Tip: 阵容中没有英雄，无法开始战斗", last);
        Assert.Contains("window: Battle_Array_Before_Battle_Prepare(Clone)", last);
        Assert.DoesNotContain("server: 1601", o);
    }
}

// The strengthen heroes' array: its opener is the gather hero window's StrengthHero (clicked in GatherHeroTests); this
// test opens that window and enters where its logic does, HxAgainstInfo.StrengthHeroOpen, for two heroes.
[Collection("InGame")]
public class StrengthHeroArrayTests
{
    /// <summary>
    /// The shared fixture carries the logged-in game between tests of the "InGame" collection;
    /// game.Send posts events into it.
    /// </summary>
    readonly InGame game;
    public StrengthHeroArrayTests(InGame game) => this.game = game;
    const string S = "Strength_Hero_Battle_Array(Clone)/";

    [Fact]
    public void AHerosStrengthenArrayShowsItsTipAndStartsTheFight()
    {
        Player.Do("click Game_New_Function(Clone)/Game_new_right/Game_new_panel/Game_new_Btn");   // if another test left it open
        Engine.Run(1);
        // Opens the gather hero window, whose StrengthHero path the loop enters through
        // HxAgainstInfo.StrengthHeroOpen.
        game.Send("Menu", "UIMenuGatherHero", "Show");
        // Each pass must end with the array gone and the success dialog dismissed, because the
        // next hero opens a fresh array on the same gather hero window.
        foreach (var (hero, name) in new[] { ("hero101", "赵云"), ("hero102", "关羽") })
        {
            HxAgainstInfo.instance().StrengthHeroOpen(hero);
            Engine.Run(0.5f);
            // The screen lines are joined so that each Assert.Contains searches one string.
            var shown = string.Join("\n", Engine.Screen());
            Assert.Contains(S + "Hero_Nick_Name: " + name, shown);
            Assert.Contains(S + "Enemy_Table/Right_Pos_1/Strength_Hero_Head(Clone)/Battle_Array_Hero_Name_Text: " + name, shown);
            Assert.Contains(S + "My_Table/Left_Pos_5/Strength_Hero_Head(Clone)/Battle_Array_Hero_Name_Text: 赵云", shown);
            Player.Do("click " + S + "Hero_Head");                                            // the hero to beat: its info
            Assert.Contains(S + "Enemy_Info_Page/Hero_Name: " + name, string.Join("\n", Engine.Screen()));
            Player.Do("click " + S + "Enemy_Info_Page/Close_Btn");
            Player.Do("click " + S + "Start_Battle_Btn");
            Assert.Contains(S + "Strength_Hero_Tip/Tip_Text: 需要军功", string.Join("\n", Engine.Screen()));
            // Clearing the recorded events here means the check below sees only what Fight_Btn
            // caused.
            game.Out.Got.Clear();
            Player.Do("click " + S + "Strength_Hero_Tip/Fight_Btn");
            Engine.Run(0.5f);
            // The fight request is 5901 and names the hero being strengthened by protoId.
            Assert.Equal("5901", GameServer.Requests.Last().code);
            Assert.Contains("\"protoId\":\"" + hero + "\"", GameServer.Requests.Last().request);
            // The recorded events are read with Reflect.field and compared with Runtime.eq. A
            // Fighter data_ready event must be among them.
            Assert.Contains(game.Out.Got, d => Runtime.eq(Reflect.field(d, "EventNode"), "Fighter") && Runtime.eq(Reflect.field(d, "EventThingsName"), "data_ready"));
            Assert.Null(GameObject.Find("Strength_Hero_Battle_Array(Clone)"));
            Engine.Run(10);                                                                   // the gate's fight (FightTests), won and closed
            Assert.Contains("Fight/ModleAll/Fight_Win(Clone)/Exp_Text: 80", string.Join("\n", Engine.Screen()));
            Player.Do("click Fight/ModleAll/Fight_Win(Clone)/Close_Btn");
            Engine.Run(0.5f);
            Assert.Contains("GatherBuyHero(Clone)/GatherBuyHero/Hero_Text_Title: 强化成功", string.Join("\n", Engine.Screen()));   // won: strengthened
            Player.Do("click GatherBuyHero(Clone)/GatherBuyHero/Sure_Btn");
            Engine.Run(0.5f);
        }
        // Removes the gather hero window and sets ClickLayer.NowClickLayer back to 0, so later
        // tests in the collection do not start with it open.
        UnityEngine.Object.DestroyImmediate(GameObject.Find("GatherHero(Clone)"));
        ClickLayer.NowClickLayer = 0;
    }
}
