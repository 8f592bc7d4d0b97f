using System.Text.RegularExpressions;
using Xunit;

// Fire fighting (the arena, HxFireFighting, window 6): the menu's state-time icon Game/Menu_V/Game_menu_v_FireFighting
// (fire,6, open from the trunk task 1110) opens it with the game server's info, top three and fight list (0601): the
// player's own row (yellow) has no rob button. Receiving the own purse (0605) gains its copper; the explain page; a row's
// head shows the game container; the report tab lists the reports (0602), and watching one (0604) closes the window and
// plays its fight.
public class FireFightingTests
{
    static readonly string[] InMain = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4");
    const string F = "FireFighting(Clone)/";

    [Fact]
    public void TopThreeAndListReceiveExplainARowsPanelTheReportsAndAFightWatched()
    {
        // The window is given a second to show. The report's fight is given three seconds to start
        // once the window closes.
        string o = Play.Run(InMain.Then("click Game/Menu_V/Game_menu_v_FireFighting", "wait 1", "screen",
            "click " + F + "Receive_Btn", "click " + F + "Explain_Btn", "wait 0.5", "screen",
            "click FireFighting_Explain(Clone)/Close_Btn", "wait 0.5", "click " + F + "Fight_List/FireFighting_FightInfo(Clone)#3/FireFighting_Head", "screen",
            "click Game_Container_Root/Game_Container", "click " + F + "Report_Btn", "wait 0.5", "screen",
            "click " + F + "Report_Window/Report_List/FireFighting_FightReport(Clone)#2/View_Btn", "wait 3", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(F + "3Rank/FireFighting_PersonItem(Clone)/FireFighting_PersName: 海贼*吕布", s[1]);
        Assert.Contains(F + "Fight_List/FireFighting_FightInfo(Clone)/FireFighting_Text_Gang_Value: 海军*马超", s[1]);
        Assert.Contains(F + "CurrentRank_Value: 5", s[1]);
        Assert.Contains(F + "Copper_Value: 1200", s[1]);
        Assert.Equal(6, Regex.Matches(s[1], "FireFighting_Button_Dekaron: 抢夺").Count);   // three on top, three rows: not the own one
        Assert.Contains(F + "Copper_Value: 0", s[2]);                                      // received
        // Receiving the 1200 copper takes the gold to 1700, so it stood at 500 before.
        Assert.Contains("Top_Info/Gold_Text: 1700", s[2]);
        Assert.Contains("FireFighting_Explain(Clone)/ColorFont: 1、根据自身的战斗力", s[2]);
        Assert.Contains("Game_Container_Root/Game_Container_button/Chat_Btn: 私聊", s[3]);
        Assert.Contains(F + "Report_Window/Report_List/FireFighting_FightReport(Clone)/ColorFont: 孙权抢夺了你，你失去了300贝里", s[4]);
        // With reports listed, the empty tip stays hidden.
        Assert.DoesNotContain("Empty_Tips", s[4]);
        Assert.Contains("server: 0604", s[4]);
        Assert.Contains("2d people info/Name: 孙权", s[5]);                                 // the report's fight plays
        // Watching a report closes the whole window, not only the report tab.
        Assert.DoesNotContain(F, s[5]);
        Assert.DoesNotContain("Exception", o);
    }
}
