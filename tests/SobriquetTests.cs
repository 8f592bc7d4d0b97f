using Xunit;

// The sobriquets (HxSobriquet): the menu icon of window 56 (Game/Menu_H/Game_menu_h_Wing, UIMenuNickName) opens
// their window (Wing(Clone), the Sobriquet scripts), listed from the game server (5601).
public class SobriquetTests
{
    /// <summary>
    /// Enters the main scene through server 0.
    /// </summary>
    static readonly string[] InMain = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4");
    const string W = "Wing(Clone)";

    [Fact]
    public void ListedItemsShowWhenClickedOneGainedIsWornTheWornOneInheritsAndTheWindowCloses()
    {
        // Item_2 is not gained and its wear is refused. Item_1 is worn, then inherits through the
        // page's Sure_Btn.
        string o = Play.Run(InMain.Then("click Game/Menu_H/Game_menu_h_Wing", "wait 1", "click " + W + "/Sobriquet_List/Item_2", "screen",
            "click " + W + "/Sobriquet_Info/Active_Btn", "click " + W + "/Sobriquet_List/Item_1", "click " + W + "/Sobriquet_Info/Active_Btn", "wait 0.5",
            "click " + W + "/Sobriquet_Info/Inherit_Btn", "click Sobriquet_Inherit_Page(Clone)/Sure_Btn", "wait 0.5",
            "click " + W + "/Explain_Btn", "screen", "click SobriquetExplain(Clone)/SobriquetExplain_Window/Close_Btn", "click " + W + "/Close_Btn", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        // Before any click, Item_0 is the worn one.
        Assert.Contains(W + "/Sobriquet_List/Item_0/State: 已佩戴", s[1]);
        Assert.Contains(W + "/Sobriquet_Info/Des: 攻击+100，防御+50", s[1]);        // the item clicked: 将军, not gained
        Assert.Contains("MyMsgObj/Tip: 尚未获得该称号", s[2]);
        // Exactly one 5602 ask: the refused item asked nothing.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(o, "server: 5602"));  // 都尉 worn, 将军 not asked for
        Assert.Contains("server: 5603", o);
        Assert.Contains(W + "/Sobriquet_List/Item_1/State: 已佩戴", s[2]);
        Assert.Contains(W + "/Sobriquet_List/Item_1/Level: Lv.3", s[2]);           // the worn 都尉 inherited 校尉's experience
        Assert.Contains("window: SobriquetExplain(Clone)", s[2]);
        // After closing, nothing of the window is left on screen.
        Assert.DoesNotContain(W, s[3]);
        Assert.DoesNotContain("Exception", o);
    }
}
