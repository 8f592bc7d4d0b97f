/*
 * Drives the bag through scripted player commands and checks the text dumps they print. Each test
 * extends the shared InBag prefix with its own commands, runs the whole list through Play.Run, and
 * splits the output on "scene: Main". Because the split keeps the text before the first dump as
 * s[0], the first "screen" command is read as s[1]. Item counts are traced from the starting bag.
 * For example, the purse slot drops from 5 to 3 after two are used, and the gold shown rises as
 * purses are used and stones sold.
 */
using Xunit;

// The bag (HxBagControl, WIN_Bag, Bag_frame_Accept), its use pop-up (Bag_pop_frame), its reels (Bag_Reel) and the
// item description (HxDes, Des_Instruct_Aceept), from the main menu's bag icon. The bag (4201): a sword +3 (slot 20),
// leather armour, 3 sword fragments, 5 star stones, 5 purses (usable, slot 24) and 2 scrolls.
public class BagTests
{
    /// <summary>
    /// The path from the server list to an open bag: it picks server 0 and waits 4 seconds for the
    /// main scene before clicking the bag icon. Every test starts from this same state and appends
    /// its own commands with Then.
    /// </summary>
    static readonly string[] InBag = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
        "click Game/Menu_V/Game_menu_v_Bag", "wait 1");
    /// <summary>
    /// A bag slot's button is built as Slot + number + Button. For example, Slot + "24" + Button
    /// clicks the right-frame button of Bag_frame_Prop24, the purses' slot.
    /// </summary>
    const string Slot = "click Bag(Clone)/Drag_Back/Bag_frame_cut_thing/Bag_frame_Prop", Button = "/Bag_frame_right_frame_button";
    /// <summary>
    /// Both prefixes end where a control name is appended. Pop + "use_btn" becomes the click on
    /// Bag_pop_frame(Clone)/Bag_pop_frame_use_btn.
    /// </summary>
    const string Pop = "click Bag_pop_frame(Clone)/Bag_pop_frame_", Reel = "click Bag_Reel(Clone)/Bag_Reel/";

    /// <summary>
    /// One run covers using purses, selling, and passing a level through the reels. The later
    /// screens depend on the earlier steps, so their order matters.
    /// </summary>
    [Fact]
    public void ItemsUsedWithTheirCountSoldReelsAndClosing()
    {
        // The pop-up's count is set before use_btn and sent as request 4202. Selling needs the
        // sell button first, then slot 23 chosen, then sell-sure. On the reels, the scroll
        // (Condition_0) and the gold button are chosen before Bag_Reel_Btn.
        string o = Play.Run(InBag.Then("screen",
            Slot + "24" + Button, "click UIPropDescripbe/Des_Instruct/Des_instruct_use", Pop + "pill_num_plus_btn", Pop + "pill_num_plus_btn",
            Pop + "pill_num_plus_btn", Pop + "pill_num_reduction_btn", "screen", Pop + "use_btn", "wait 1", "screen",
            "click Bag(Clone)/Bag_frame_sell_button", Slot + "23" + Button, "click Bag(Clone)/Bag_frame_sell_sure_button", "wait 1", "screen",
            "click Bag(Clone)/Bag_frame_reel_button", "wait 1", Reel + "Condition_0/Bag_Reel_Prop_button", Reel + "Bag_Reel_gold_button", "screen",
            Reel + "Bag_Reel_Btn", "wait 1", "screen", Reel + "Close_Btn", "wait 1", "click Bag(Clone)/Close_Btn", "wait 1", "screen"));
        // s[1] is the first screen command's dump, s[2] the second, and so on. Each assertion
        // below names the screen it expects.
        string[] s = o.Split("scene: Main");
        Assert.Contains("Bag_frame_Prop20" + Button + "/Level_Text: +3", s[1]);
        Assert.Contains("Bag_frame_Prop24" + Button + ": 5", s[1]);
        Assert.Contains("Bag_pop_frame(Clone)/Bag_pop_frame_num_text: 2", s[2]);        // + + + -
        Assert.Contains("server: 4202", s[2]);
        Assert.Contains("Top_Info/Gold_Text: 600", s[3]);                               // the purse answered
        Assert.Contains("Bag_frame_Prop24" + Button + ": 3", s[3]);                      // 5 - 2
        Assert.DoesNotContain("Bag_pop_frame(Clone)", s[3]);
        Assert.Contains("Top_Info/Gold_Text: 650", s[4]);                               // the star stones sold
        Assert.Contains("Bag_frame_Prop23" + Button + ": 3", s[4]);
        Assert.Contains("Bag_Reel(Clone)/Bag_Reel/Reel_2/Num_Text: 2/1", s[5]);          // the scroll chosen
        Assert.Contains("Bag_Reel(Clone)/Bag_Reel/Reel_1/Level_Text: +3", s[5]);          // with diamonds: all of +3
        Assert.Contains("Bag_frame_Prop21" + Button + "/Level_Text: +3", s[6]);           // passed on (4204) to the leather armour
        Assert.DoesNotContain("Bag(Clone)", s[7]);
        Assert.DoesNotContain("Exception", o);
    }

    /// <summary>
    /// The description window opens both from a bag slot and from a reel entry. Its close button
    /// removes every Des_instruct line from the next screen.
    /// </summary>
    [Fact]
    public void AnItemOfTheBagOrOfTheReelsShowsItsDescription()
    {
        string o = Play.Run(InBag.Then(Slot + "22" + Button, "screen", "click UIPropDescripbe/Des_Instruct/Des_instruct_box/Des_instruct_close", "screen",
            "click Bag(Clone)/Bag_frame_reel_button", "wait 1", Reel + "Reel_0/Bag_Reel_Prop_button", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains("Des_instruct_equip_drug_tips: 青铜剑碎片\n集齐8个可合成青铜剑。", s[1]);
        Assert.Contains("Des_instruct_Amount_Text: 3", s[1]);
        Assert.DoesNotContain("Des_instruct_use", s[1]);                                   // fragments are not used
        Assert.DoesNotContain("Des_instruct", s[2]);
        Assert.Contains("Des_instruct_equip_drug_tips: 青铜剑\n武器，加攻击。", s[3]);
        Assert.Contains("Des_instruct_Level_Text: +3", s[3]);
        Assert.DoesNotContain("Exception", o);
    }

    /// <summary>
    /// A count of 0 is rejected before any request is made, both when using and when selling with
    /// nothing chosen.
    /// </summary>
    [Fact]
    public void UsingOrSellingWithTheCountAt0ShowsItsTipAndAsksNothing()
    {
        string o = Play.Run(InBag.Then(Slot + "24" + Button, "click UIPropDescripbe/Des_Instruct/Des_instruct_use", Pop + "use_btn", "wait 0.5", "screen",
            Pop + "close_btn", "click Bag(Clone)/Bag_frame_sell_button", "click Bag(Clone)/Bag_frame_sell_sure_button", "wait 0.5", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains("MyMsgObj/Tip: 请选择使用的数量", s[1]);
        Assert.Contains("Bag_pop_frame(Clone)/Bag_pop_frame_num_text: 0", s[1]);
        Assert.Contains("MyMsgObj/Tip: 请选择要出售的物品", s[2]);
        Assert.DoesNotContain("Bag_pop_frame(Clone)", s[2]);
        // These checks search the whole output, not one screen, so a request sent at any step
        // fails the test.
        Assert.DoesNotContain("server: 4202", o);
        Assert.DoesNotContain("server: 4203", o);
    }
}
