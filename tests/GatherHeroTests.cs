/*
 * Logs in, opens the gather hero window from the main menu through InWindow, and checks the
 * "screen" dumps along with counts of "server:" lines. The first test browses chapter 2's locked
 * hero and the skill page. It then stars up a chapter 1 hero until a third click opens the
 * strengthen battle array, and views a chapter reward's hero explanation. The second test buys a
 * hero, gathers him by winning his battle array's fight, and closes the window. The third tries to
 * buy with too little reputation. Each test skips the chunk before the first dump, so s[0] is the
 * first "screen".
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The gather hero window (聚义, HxGatherHero): the menu icon opens it with the server's heroes (0301); star-up (0304),
// the strengthen heroes' array of a three-star hero, buying (0302) and gathering through its battle array (0303); the
// explain page that a chapter reward's hero opens.
public class GatherHeroTests
{
    /// <summary>
    /// W is the window, and Item is a hero in its list, used bare or with a "#n" suffix. Info is
    /// the detail panel. Buy and B are the buy dialog and the gather battle array, which are
    /// separate windows.
    /// </summary>
    const string W = "GatherHero(Clone)/";
    const string Item = W + "GatherHero_List_Back/Content/GatherHero_HeroItem(Clone)";
    const string Info = W + "GatherHero_HeroInfo/";
    const string Buy = "GatherBuyHero(Clone)/GatherBuyHero/";
    const string B = "Gather_Hero_Battle_Array(Clone)/";
    /// <summary>
    /// Picks the first server, waits 4 s for the main scene, clicks the menu icon and waits 1 s.
    /// The test's own commands are appended after that.
    /// </summary>
    static string[] InWindow(params string[] c) => Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
        "click Game/Menu_V/Game_menu_v_GatherHero", "wait 1").Then(c);
    /// <summary>
    /// Clicks the title of the detail panel's nth button. What it does depends on the hero's state:
    /// Btn(2) stars up twice and then opens the strengthen array, Btn(3) opens the buy dialog, and
    /// Btn(1) opens the gather battle array.
    /// </summary>
    static string Btn(int n) => "click " + Info + "GatherHero_HeroInfo_Btn_" + n + "/GatherHero_Button_Title1";

    [Fact]
    public void TheWindowShowsAChaptersHeroesTheSkillsAndTrainsAHeroRaisedToThreeStarsAndTheExplainShowsARewardsHero()
    {
        // s[0] is taken after login, s[1] after chapter 2's status button, and s[2] on the skill
        // page. Back in chapter 1, Btn(2) is clicked three times, with s[3] after the second click
        // and s[4] after the third. The last two dumps are the reward hero's explanation and the
        // screen after closing it.
        string o = Play.Run(InWindow("screen",
            "click " + W + "GatherHero_Chapter_List/GatherHero_Chapter_Item(Clone)#2/GatherHero_Pages", "wait 1",
            "click " + Item + "/GatherHero_Container/GatherHero_Status_Btn", "screen",
            "click " + W + "GatherHero_Up_Tip_Skill", "screen", "click " + W + "GatherHero_SkillPage/Close_Btn",
            "click " + W + "GatherHero_Chapter_List/GatherHero_Chapter_Item(Clone)#1/GatherHero_Pages", "wait 1",
            Btn(2), "wait 2", Btn(2), "wait 2", "screen", Btn(2), "wait 1", "screen",
            "click Strength_Hero_Battle_Array(Clone)/Close_Btn", "wait 1", "click " + W + "Close_Btn", "wait 1",
            "click Game/Game_menu_Btn_Chapter_Praise", "wait 1", "click GameLevelsReward(Clone)/GateRewardItem(Clone)#2/Reward_HeroHead", "wait 1", "screen",
            "click GatherHero_HeroExplain(Clone)/Close_Btn", "wait 1", "screen"));
        // s[0] to s[6] are the seven dumps in command order.
        var s = o.Split("scene: Main").Skip(1).ToArray();
        Assert.Contains(Item + "/GatherHero_Container/GatherHero_Text_Name: 刘备", s[0]);
        Assert.Contains(Item + "/GatherHero_Container/GatherHero_status_Buy: 可入伙", s[0]);
        Assert.Contains(Info + "GatherHero_HeroInfo_Text/GatherHero_HeroInfo_Addtion_Value: 攻击+20", s[0]);   // 关羽, gathered, one star
        Assert.Contains(Info + "GatherHero_HeroInfo_Btn_1/GatherHero_Pages_1_text: 已参悟", s[0]);
        Assert.Contains(W + "GatherHero_All_Add/Attack_Text: +20", s[0]);
        Assert.Contains(W + "Progress_Text: 25%", s[0]);
        Assert.Contains(Item + "/GatherHero_Container/GatherHero_HeadBackShieldLock: 未解锁", s[1]);          // chapter 2: 诸葛亮
        Assert.Contains("MyMsgObj/Tip: 领取章节奖励后解锁该伙伴", s[1]);
        Assert.Contains(W + "GatherHero_SkillPage/GatherHero_SkillList/GatherHero_SkillExplainItem(Clone)/SkillExplainItem_Text_Name: 青龙斩", s[2]);
        // The third Btn(2) finds the hero at three stars, so it opens the strengthen array (s[4])
        // instead of sending a third 0304.
        Assert.Equal(2, Regex.Matches(o, "server: 0304").Count);
        Assert.Contains(Info + "GatherHero_HeroInfo_Btn_2/GatherHero_Pages_1_text: 强化训练", s[3]);           // three stars
        Assert.Contains(W + "GatherHero_All_Add/Attack_Text: +40", s[3]);
        Assert.Contains("Strength_Hero_Battle_Array(Clone)/Hero_Nick_Name: 关羽", s[4]);
        Assert.Contains("GatherHero_HeroExplain(Clone)/GatherHero_List_Drag_Back/Info: 张飞", s[5]);             // a chapter reward's hero explained
        Assert.DoesNotContain("GatherHero_HeroExplain", s[6]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void ABoughtHeroIsGatheredThroughItsBattleArrayWhoseStartGoesToTheFight()
    {
        // Btn(3) on the second hero opens the buy dialog, and Sure buys him. Btn(1) opens his
        // battle array, where the enemy info page is viewed and closed. Start goes to the fight,
        // which is skipped. After the win page is closed, Sure on the result dialog and Close on
        // the window end the run.
        string o = Play.Run(InWindow("click " + Item + "#2/GatherHero_HeadMap", Btn(3), "wait 1", "screen",
            "click " + Buy + "Sure_Btn", "wait 1", "screen", Btn(1), "wait 1", "click " + B + "Hero_Head", "wait 1", "screen",
            "click " + B + "Enemy_Info_Page/Close_Btn", "wait 1", "click " + B + "Start_Battle_Btn", "wait 1", "screen",
            "wait 3", "click Fight/ModleAll/Fight_Skip_Btn(Clone)", "wait 2", "click Fight/ModleAll/Fight_Win(Clone)/Close_Btn", "wait 1", "screen",
            "click " + Buy + "Sure_Btn", "wait 1", "click " + W + "Close_Btn", "wait 1", "screen"));
        var s = o.Split("scene: Main").Skip(1).ToArray();
        Assert.Contains(Buy + "ColorFont: 你需要200声望才能将【刘备】入伙成友", s[0]);
        Assert.Contains("server: 0302", o);
        Assert.Contains("Top_Info/Exploit_Text: 100", s[1]);
        Assert.DoesNotContain("GatherBuyHero(Clone)", s[1]);
        Assert.Contains(Info + "GatherHero_HeroInfo_Btn_1/GatherHero_Pages_1_text: 参悟", s[1]);                // 刘备, his now
        Assert.Contains(B + "Hero_Nick_Name: 刘备", s[2]);
        Assert.Contains(B + "Enemy_Info_Page/Hero_Level: Lv.8", s[2]);
        Assert.Contains("server: 0303", o);                                                                   // its answer: the fight
        Assert.DoesNotContain("window: Gather_Hero_Battle_Array", s[3]);
        Assert.Contains(W + "Title: 聚义", s[3]);
        Assert.Contains(Buy + "Hero_Text_Title: 参悟成功", s[4]);                                     // won: 刘备 gathered
        Assert.Contains(Info + "GatherHero_HeroInfo_Btn_1/GatherHero_Pages_1_text: 已参悟", s[4]);
        Assert.DoesNotContain("window: GatherHero", s[5]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void BuyingAHeroWithTooLittleReputationShowsItsTipAndSendsNothing()
    {
        // The third hero's status button opens the buy dialog, whose price is 500 reputation. Sure
        // shows a tip, and Close removes the dialog.
        string o = Play.Run(InWindow("click " + Item + "#3/GatherHero_Container/GatherHero_Status_Btn", "wait 1",
            "click " + Buy + "Sure_Btn", "screen", "click " + Buy + "Close_Btn", "wait 1", "screen"));
        var s = o.Split("scene: Main").Skip(1).ToArray();
        Assert.Contains(Buy + "ColorFont: 你需要500声望才能将【张飞】入伙成友", s[0]);
        Assert.Contains("MyMsgObj/Tip: 声望不足", s[0]);
        // No 0302 appears anywhere in the run, so the refused purchase never reached the server.
        Assert.DoesNotContain("server: 0302", o);
        Assert.DoesNotContain("GatherBuyHero(Clone)", s[1]);
    }
}
