using Xunit;

// The war status (战况, WarStatus) in the cross-server war's bracket: a match's 战况 button asks the match server (1004_12) and shows
// the two players, the rounds' times and the two chips; a chip picks the stake, 押右方 bets (70_6: the purse), 关闭 closes it.
public class WarStatusTests
{
    const string W = "CrossServerWar(Clone)/", S = W + "WarStatus(Clone)/";
    /// <summary>
    /// The activity is opened again after its tip is closed, which reaches the bracket page.
    /// </summary>
    static readonly string[] Open = { "click Game/Menu_Down/DownBtns/Game_menu_down_Activity", "wait 1", "click Activity(Clone)/List_Drag_Back/Content/Activity_Item(Clone)#7/Activity_Button", "wait 3" };

    [Fact]
    public void TheStatusAChipABetAndClosing()
    {
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4").Then(Open).Then(
            "click " + W + "CrossServerWar_Tip/CrossServerWar_Tip_Close_Btn", "wait 1").Then(Open).Then(
            "click " + W + "CrossServerWar_Page/List/FourItem0/FourItem_state", "wait 1", "screen",
            "click " + S + "WarStatus_Chip_02", "click " + S + "WarStatus_Check_Right_Btn", "wait 1", "screen", "click " + S + "Close_Btn", "wait 1", "screen"));
        // Each "screen" block begins with "scene: Main". s[0] is the login and opening.
        string[] s = o.Split("scene: Main");
        Assert.Contains(S + "WarStatus_Title_Txt: 四强", s[1]);
        Assert.Contains(S + "WarStatus_Left_Hero_Name_Text: 张飞", s[1]);
        Assert.Contains(S + "WarStatus_Right_Hero_Name_Text: 貂蝉", s[1]);
        Assert.Contains(S + "WarStatus_Ticker_02_Text: 500贝里", s[1]);
        Assert.Contains("MyMsgObj/Tip: 下注成功！", s[2]);
        // The bet takes the purse the 70_6 answer gives, leaving 0 copper.
        Assert.Contains(W + "CrossServerWar_Page/copperAndExploit_fix/Copper_Text: 0", s[2]);
        Assert.DoesNotContain("WarStatus(Clone)", s[3]);
        Assert.DoesNotContain("Exception", o);
    }
}
