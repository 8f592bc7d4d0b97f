/*
 * Drives the game through Play.Run with the shared InGem steps plus each test's own clicks, waits
 * and screen dumps. It then splits the output on "scene: Main", so s[1] is the first dump and each
 * later index the next one. Each slice also holds the log lines written after its dump until the
 * next one, so a "server:" request shows up in the slice of the dump before it. The last test runs
 * on a copy of server.json with one answer changed and passes it to RunWith.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Text.Json.Nodes;
using Xunit;

// The gem inlay (HxGemPanel, window 32 GemInlaid) from the menu icon Game_menu_h_GemPanel, the role's gems from the game
// server (3201): a bag gem clicked is inlaid (3202), an inlaid one taken off (3203), the chosen ones sold (3204), the
// equip info opens the check-equip window (HxCheckEquip, window 31). Its wash button opens the gem wash (HxGemSuccinct,
// window 50): a gem put up, the lock, a wash for a stone or for gold (5001), taking it down, the explain page, closing.
public class GemTests
{
    /// <summary>
    /// Common start for every test here: pick the first server, wait four seconds for the main
    /// scene, then open the gem panel. Each test appends its own steps with Then.
    /// </summary>
    static readonly string[] InGem = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4", "click Game/Menu_H/Game_menu_h_GemPanel", "wait 1");
    /// <summary>
    /// Bag is built on W, so a bag slot is reached as Bag + "GemInlaid_Gem&lt;n&gt;".
    /// </summary>
    const string W = "GemInlaid(Clone)/GemInlaid_Win/", Bag = W + "GemInlaid_right/GemInlaid_Right_Node/GemInlaid_cut/GemInlaid_cut_bg/GemInlaid_cut_bg_box/";
    /// <summary>
    /// The wash window is its own top-level object, not a child of W.
    /// </summary>
    const string G = "GemWash(Clone)/GemWash_Window/";

    [Fact]
    public void GemsInlaidTakenOffOnTwoHeroesSoldTheEquipInfoShownAndClosed()
    {
        // Six dumps in order: the panel as opened; after inlaying bag gem 0 and taking off slot 0;
        // after switching to Hero_1 and inlaying gem 2 on its first equip; after selling gem 1;
        // with the check-equip window; after both windows close.
        string o = Play.Run(InGem.Then("screen", "click " + Bag + "GemInlaid_Gem0", "click " + W + "GemInlaid_Center/equipGem0", "wait 0.5", "screen",
            "click " + W + "Hero_1", "click " + W + "Equip_0/GemInlaid_Epuip_png", "click " + Bag + "GemInlaid_Gem2", "wait 0.5", "screen",
            "click " + W + "Sell_Btn", "click " + Bag + "GemInlaid_Gem1", "click " + W + "Sell_Btn", "wait 0.5", "screen",
            "click " + W + "Equip_Info_Btn", "wait 1", "screen", "click Check_equip(Clone)/Close_Btn", "wait 1", "click " + W + "Close_Btn", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(W + "GemInlaid_Center/equipGem0/GemInlaid_Inlay_In_Center_Text: 攻击+30", s[1]);     // the sword's gem
        // Bag count traced: 3 at first. One gem inlaid and one taken off keeps it at 3, the inlay
        // on Hero_1 makes 2, and the sale gives the 1/30 checked in s[4].
        Assert.Contains(W + "GemInlaid_right/GemInlaid_Right/GemInlaid_Bag_Num: 3/30", s[1]);
        Assert.Contains(W + "GemInlaid_Center/equipGem1/GemInlaid_Inlay_In_Center_Text: 防御+20", s[2]);     // inlaid
        // An empty slot's node is absent from the dump, so the name not appearing at all shows the
        // take-off.
        Assert.DoesNotContain("equipGem0", s[2]);                                                           // taken off
        // The gem taken off comes back into bag slot 0.
        Assert.Contains(Bag + "GemInlaid_Gem0/GemInlaid_Gem_Button_bg/GemInlaid_Gem_Button_Text: 攻击+30", s[2]);
        Assert.Contains(W + "Equip_0/GemInlaid_Epuip_png_Middle/GemInlaid_Epuip_png_MiddleText: +5", s[3]);   // 关羽's armour
        Assert.Contains(W + "GemInlaid_Center/equipGem1/GemInlaid_Inlay_In_Center_Text: 攻击+10", s[3]);
        Assert.Contains("Top_Info/Money_Text: 160", s[4]);                                                 // 生命+150 sold
        Assert.Contains(W + "GemInlaid_right/GemInlaid_Right/GemInlaid_Bag_Num: 1/30", s[4]);
        Assert.Contains("Game_people_center_Property(Clone)/Game_people_Center_up_Name: 关羽", s[5]);
        Assert.Contains("Game_people_center_Property(Clone)/Gem_Tip_Text: 攻击+10 暴击+2 防御+35 生命+40", s[5]);
        // Both windows are gone from the last dump once their close buttons are clicked.
        Assert.DoesNotContain("Check_equip", s[6]);
        Assert.DoesNotContain("GemInlaid", s[6]);
        // Checked over the whole output rather than one slice, so an exception at any step fails
        // the test.
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void InlayingWithNoGemSelectedShowsItsTipAndAsksNothing()
    {
        // Slot 5 is clicked with no gem chosen first, so the tip appears instead of a 3202
        // request.
        string o = Play.Run(InGem.Then("click " + Bag + "GemInlaid_Gem5", "wait 0.5", "screen"));
        Assert.Contains("MyMsgObj/Tip: 请选择宝石", o.Split("scene: Main")[1]);
        // Searched in the whole output, so no inlay request is sent at any point.
        Assert.DoesNotContain("server: 3202", o);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void AGemPutUpLockedWashedForAStoneAndForGoldTakenDownExplainedAndClosed()
    {
        // Five dumps: after putting gem 0 up and clicking Lock_2; after a stone wash; after
        // switching to gold and washing; with the explain page open after taking the gem down;
        // after closing the explain page and the wash window.
        string o = Play.Run(InGem.Then("click " + W + "Wash_Btn", "wait 1", "click " + G + "GemWash_List/GemWash_Gem0", "click " + G + "Lock_2", "wait 0.3", "screen",
            "click " + G + "Wash_Btn", "wait 0.5", "screen", "click " + G + "Gold_Btn", "click " + G + "Wash_Btn", "wait 0.5", "screen",
            "click " + G + "GemWash_Gem_Up", "click " + G + "Explain_Btn", "wait 0.5", "screen", "click GemWash(Clone)/GemWash_Explain/Close_Btn", "click " + G + "Close_Btn", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        // The inlay window is no longer in the dump once the wash window is open.
        Assert.DoesNotContain("GemInlaid(Clone)", s[1]);
        Assert.Contains(G + "GemWash_Gem_Up/Name: 红宝石 Lv.2", s[1]);
        Assert.Contains(G + "Prop_1: 攻击+30（锁定）", s[1]);
        // Before any wash the cost is 2 stones and 20 gold; after one stone wash s[2] shows 1
        // stone, while the gold price stays 20.
        Assert.Contains(G + "Cost_Text: 洗练石：2  金币洗练：20", s[1]);
        Assert.Contains(G + "Prop_2: 暴击+9", s[2]);                                   // washed for a stone; the first kept
        // The locked first property is unchanged by the wash.
        Assert.Contains(G + "Prop_1: 攻击+30（锁定）", s[2]);
        Assert.Contains(G + "Cost_Text: 洗练石：1  金币洗练：20", s[2]);
        Assert.Contains(G + "Prop_3: 命中+12", s[3]);                                  // washed for gold
        Assert.Contains("Top_Info/Gold_Text: 460", s[3]);
        // Only the name prefix is matched, so any red gem still up would fail this.
        Assert.DoesNotContain(G + "GemWash_Gem_Up/Name: 红", s[4]);                     // taken down
        Assert.Contains("GemWash(Clone)/GemWash_Explain/Close_Btn: 关闭", s[4]);
        Assert.DoesNotContain("GemWash", s[5]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void WashingWithTooLittleGoldShowsItsTipAndAsksNothing()
    {
        // Loads the server.json beside the player DLL and raises the 3201 answer's washGold to
        // 1000 to reach the 金币不足 tip. The path 3201/ServerData/content has to exist for these
        // indexers to work.
        var answers = JsonNode.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(Play.PlayerDll), "server.json")));
        answers["3201"]["ServerData"]["content"]["washGold"] = 1000;
        // The changed answers go to a temp file, which RunWith is given in place of the default
        // answers.
        string file = Path.GetTempFileName();
        File.WriteAllText(file, answers.ToJsonString());
        string o = Play.RunWith(file, InGem.Then("click " + W + "Wash_Btn", "wait 1", "click " + G + "GemWash_List/GemWash_Gem2", "click " + G + "Gold_Btn",
            "click " + G + "Wash_Btn", "wait 0.5", "screen"));
        Assert.Contains("MyMsgObj/Tip: 金币不足", o.Split("scene: Main")[1]);
        // No 5001 anywhere in the output: the wash is refused before any request is made.
        Assert.Empty(Regex.Matches(o, "server: 5001"));
        Assert.DoesNotContain("Exception", o);
    }
}
