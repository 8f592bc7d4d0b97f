/*
 * Drives the tattoo window through scripted player runs: each fact appends its own clicks, waits
 * and screen dumps to the shared Turn prefix and runs the whole script with Play.Run, getting back
 * one output string. Splitting that string on "scene: Main" gives one piece per screen step, in
 * order, with s[0] holding what came before the first dump. Each fact checks window texts and tips
 * in those pieces and counts the game server requests by their codes across the whole output. The
 * facts share nothing but the prefix and the path constant T.
 */
using System.Text.RegularExpressions;
using Xunit;

// The tattoo turn (HxTattooGo, window 14): the menu icon Game/Menu_V/Game_menu_v_Tattoo opens Tattoo_turn(Clone), its state
// from the game server (1401); turns (1402: one, then ten), the tattoo frame (TattooPack, converting, 1404), the shop (1403).
public class TattooTests
{
    /// <summary>
    /// The shared start: the server list, the first server, four seconds for the main scene, then
    /// the tattoo icon and a second for the window; each fact adds its steps after it with Then.
    /// </summary>
    static readonly string[] Turn = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4", "click Game/Menu_V/Game_menu_v_Tattoo", "wait 1");
    /// <summary>
    /// The window's content node under its clone root; joined with child names to address its
    /// buttons and texts.
    /// </summary>
    const string T = "Tattoo_turn(Clone)/Tattoo_turn/";

    [Fact]
    public void ATurnShowsWhatItGotTenTurnsShowTheGetPageAndTooLittleCopperOnlyTips()
    {
        // Four dumps in order: after one turn, after ten turns, after closing the get page and
        // clicking ten turns again, and after closing the window.
        string o = Play.Run(Turn.Then("click " + T + "Turn_Btn", "wait 3", "screen", "click " + T + "Turn_Ten_Btn", "wait 3", "screen",
            "click " + T + "Tattoo_turn_Get/Sure_Btn", "wait 0.5", "click " + T + "Turn_Ten_Btn", "screen", "click " + T + "Close_Btn", "screen"));
        // s[1] to s[4] line up with the four screen steps; s[0] is only the way in.
        string[] s = o.Split("scene: Main");
        Assert.Contains(T + "Tattoo_turn_thing/Tattoo_turn_item2/Tattoo_turn_item_name: 智力纹章", s[1]);
        Assert.Contains("MyMsgObj/Tip: 获得：智力纹章", s[1]);
        // 460 copper after the single turn and 60 after the ten turns in s[3], so ten turns take
        // 400 here, more than the 60 left.
        Assert.Contains(T + "Tattoo_turn_Copper: 460", s[1]);
        Assert.Contains(T + "Tattoo_turn_Get/Tattoo_turn_Get_Txt: 获得：\n力量纹章\n敏捷纹章", s[2]);   // the ten turns' page
        Assert.Contains("MyMsgObj/Tip: 铜钱不足", s[3]);                                               // 60 left: asks nothing
        // The single turn and the first ten turns; the second ten-turn click is refused before
        // anything is asked.
        Assert.Equal(2, Regex.Matches(o, "server: 1402").Count);
        Assert.Contains(T + "Tattoo_turn_Copper: 60", s[3]);
        Assert.DoesNotContain("Tattoo_turn(Clone)", s[4]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void TheShopBuysForPointsAndTipsWhenTheyAreTooFew()
    {
        // The shop's root and the row list under its frame; the cut_item index picks a row.
        const string S = "TattooShop(Clone)/TattooShop/", Items = S + "TattooShop_frame_cut_bg/TattooShop_frame_cut_thing/";
        // Item 2's buy button first, refused for points (s[1]); then item 0 opened by its picture,
        // its amount raised with Plus and bought (s[2]); then the copper tab (s[3]) and the close
        // (s[4]).
        string o = Play.Run(Turn.Then("click " + T + "Shop_Btn", "click " + Items + "TattooShop_cut_item2/TattooShop_buy_btn",
            "click " + S + "TattooShop_Item_Info/Sure_Btn", "screen", "click " + S + "TattooShop_Item_Info/Close_Btn",
            "click " + Items + "TattooShop_cut_item0/TattooShop_Item_pic", "click " + S + "TattooShop_Item_Info/Plus_Btn", "click " + S + "TattooShop_Item_Info/Sure_Btn", "screen",
            "click " + S + "TattooShop_Type_Copper", "screen", "click " + S + "Close_Btn", "wait 0.5", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(S + "TattooShop_Item_Info/TattooShop_Item_Info_tips: 神佑纹章", s[1]);
        Assert.Contains("MyMsgObj/Tip: 积分不足", s[1]);                                              // 500 of 300 points
        // One 1403 in the run: the refused buy of item 2 asks nothing, so the single request is
        // item 0's.
        Assert.Single(Regex.Matches(o, "server: 1403"));
        Assert.Contains("MyMsgObj/Tip: 购买成功", s[2]);
        Assert.Contains(S + "TattooShop_own_gold_text: 日耀积分:180", s[2]);
        Assert.Contains(Items + "TattooShop_cut_item1/TattooShop_item_price_text: 30", s[3]);
        // The turn window's points after the shop closes; the first total matches the 180 the shop
        // showed in s[2].
        Assert.Contains(T + "Tattoo_turn_Own_Scores: 日耀积分:180  月耀积分:50", s[4]);               // back to the turn
        Assert.DoesNotContain("TattooShop(Clone)", s[4]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void TheFrameListsThePackAndConvertsTheChosenTattoos()
    {
        // The frame's root and the grid of tattoo pictures under it.
        const string F = "Tattoo_frame(Clone)/Tattoo_frame/", Pics = F + "Tattoo_frame_cut_bg/Tattoo_frame_cut_thing/";
        // Wear opens the frame; the first trans click puts it in choosing mode, pictures 0 and 2
        // are chosen, and the second trans click converts them.
        string o = Play.Run(Turn.Then("click " + T + "Wear_Btn", "click " + F + "Tattoo_frame_trans_button",
            "click " + Pics + "Tattoo_Pic0/Tattoo_Pic_button1", "click " + Pics + "Tattoo_Pic2/Tattoo_Pic_button1", "screen",
            "click " + F + "Tattoo_frame_trans_button", "screen", "click " + F + "Close_Btn", "wait 0.5", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains("Tattoo_frame(Clone)/Game_People_Common(Clone)/People_Property_Head_1/People_Property_Name: 关羽", s[1]);
        Assert.Contains(Pics + "Tattoo_Pic2/Tattoo_Pic_button/Tattoo_Pic_num: X2", s[1]);
        Assert.Contains(Pics + "Tattoo_Pic2/Tattoo_Pic_button/Tattoo_Pic_Select: 已选", s[1]);
        Assert.Contains(F + "Tattoo_frame_trans_button/Tattoo_frame_trans_txt: 确认转换", s[1]);
        Assert.Contains("MyMsgObj/Tip: 转化获得符力：30", s[2]);
        Assert.Contains(Pics + "Tattoo_Pic0/Tattoo_Pic_button/Tattoo_Pic_name: 体质纹章", s[2]);
        // After converting, no picture keeps its chosen mark.
        Assert.DoesNotContain("Tattoo_Pic_Select", s[2]);
        Assert.Contains(T + "Turn_Btn: 猎符", s[3]);                                                   // back to the turn
        Assert.DoesNotContain("Tattoo_frame(Clone)", s[3]);
        Assert.DoesNotContain("Exception", o);
    }
}
