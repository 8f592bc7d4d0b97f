/*
 * Opens the group buy from the main menu and works through its buy, activate and receive buttons
 * in one Play.Run. The output is split on "scene: Main" into seven dumps. Server requests logged
 * after a dump fall into that dump's slice, which is why the 4013 and 4014 sent after the fourth
 * dump are looked for in s[4].
 */
using Xunit;

// The group buy (HxBuyHero, WIN_GroupBuy: GroupBuy, GroupBuy_CreateList, the hero page GroupBuyHero, the explain page) from
// the menu's Game/Menu_Up/Game_menu_up_Grouppurchase: the heroes, ranking and returned diamonds (4011), buying one (4012;
// 诸葛亮 at 800 with 500 diamonds: its tip, nothing sent), activating one (4013), receiving the diamonds (4014), closing.
public class GroupBuyTests
{
    /// <summary>
    /// Item is a list entry's path without an index; the script adds "#n" to pick one entry.
    /// </summary>
    const string W = "GroupBuy(Clone)/GroupBuy/", Item = W + "GroupBuy_List/GroupBuyItem(Clone)", Left = W + "GroupBuy_Left_FixScreen/GroupBuy_Left/";
    const string Hero = "GroupBuyHero(Clone)/GroupBuyHero/";

    [Fact]
    public void HeroesAreBoughtThroughTheHeroPageActivatedTheDiamondsReceivedAndTheWindowCloses()
    {
        // Dumps: the window; after the refused buy of #2; the hero page for #1; after confirming
        // it; after activating #3 and receiving; the explain page; after closing.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_Up/Game_menu_up_Grouppurchase", "wait 1", "screen",
            "click " + Item + "#2/GroupBuyItem_Button_Buy", "wait 0.5", "click " + Hero + "GroupBuyHero_Btns/Confirm_Btn", "wait 0.5", "screen",
            "click " + Item + "#1/GroupBuyItem_Button_Buy", "wait 0.5", "screen", "click " + Hero + "GroupBuyHero_Btns/Confirm_Btn", "wait 0.5", "screen",
            "click " + Item + "#3/GroupBuyItem_Button_Buy", "wait 0.5", "click " + Left + "GroupBuy_Button_Receive", "wait 0.5", "screen",
            "click " + W + "Explain_Btn", "wait 0.5", "screen", "click GroupBuyExplain(Clone)/GroupBuyExplain_Window/Close_Btn", "wait 0.5",
            "click " + W + "Close_Btn", "wait 0.5", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(Item + "/GroupBuyItem_name_text: 诸葛亮", s[1]);
        Assert.Contains(Item + "/GroupBuyItem_Button_Buy/GroupBuyItem_Text_BuyTf: 激活", s[1]);   // 张飞, bought
        Assert.Contains(Left + "GroupBuy_Rank/GroupBuyRank(Clone)/GroupBuy_Text_NickName: 曹操", s[1]);
        Assert.Contains(Left + "GroupBuy_Text1: 当前返还钻石：20", s[1]);
        Assert.Contains("MyMsgObj/Tip: 钻石不足", s[2]);                                          // 800 > 500: nothing sent
        // s[1] + s[2] covers everything up to the third dump, so no 4012 was sent for the refused
        // buy.
        Assert.DoesNotContain("server: 4012", s[1] + s[2]);
        // The hero page asks 300 of the 500 diamonds; after confirming, s[4] shows 500 - 300 =
        // 200.
        Assert.Contains(Hero + "GroupBuyHero_Content: 您需要300钻石才能将[刘备]纳入麾下\n你当前拥有钻石：500钻石", s[3]);
        Assert.Contains("server: 4012", s[3]);
        Assert.Contains("Top_Info/Gold_Text: 200", s[4]);
        Assert.Contains("server: 4013", s[4]);
        Assert.Contains("server: 4014", s[4]);
        // Receiving brings the returned diamonds from 20 down to 0.
        Assert.Contains(Left + "GroupBuy_Text1: 当前返还钻石：0", s[5]);
        Assert.Contains("Top_Info/Gold_Text: 520", s[5]);
        Assert.Contains("GroupBuyExplain(Clone)/GroupBuyExplain_Window/Title: 团购说明", s[6]);
        Assert.DoesNotContain("window: GroupBuy", s[7]);
        Assert.DoesNotContain("Exception", o);
    }
}
