/*
 * Exercises the camp war two ways. The first fact runs inside the shared in-game session with
 * player clicks, setting ClickLayer.NowClickLayer by hand: it pages the rewards, switches the rank
 * tabs, reads the row event a name click sends, attacks, and quits through the confirmation. The
 * second fact runs a fresh scripted session whose answers file is a copy of server.json with the
 * role's camp set to 0: Sure with no choice only tips, a chosen camp is joined, and the menu
 * button then opens the camp war.
 */
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using haxe.lang;
using UnityEngine;
using Xunit;

// The war camps (HxNewFaction): the main scene's Game/Game_menu_Btn_WarCamp opens the camp war (window 18, WarCamp)
// for a role with a camp, its info from the game server (1802); a role without one gets the choice of a camp
// (window 20, SelectWarCamp), whose sure button joins the camp chosen (1801).
[Collection("InGame")]
public class WarCampTests
{
    readonly InGame game;
    public WarCampTests(InGame game) => this.game = game;

    const string W = "WarCamp(Clone)/";

    [Fact]
    public void RewardPagesTurnTheRankTabsGiveTheNamesAttackingShowsItsResultAndQuittingCloses()
    {
        // A new-function popup may be up in the shared session; it is clicked away only if
        // present.
        const string NewFunction = "Game_New_Function(Clone)/Game_new_right/Game_new_panel/Game_new_Btn";
        if (GameObject.Find(NewFunction) != null) Player.Do("click " + NewFunction);
        Player.Do("wait 1");
        // Set to the main scene's layer 0 before its menu button is clicked.
        ClickLayer.NowClickLayer = 0;
        Player.Do("click Game/Game_menu_Btn_WarCamp");
        Player.Do("wait 1");
        var list = GameObject.Find(W + "Reward/All_List").transform;
        Assert.Equal(5, list.childCount);                                                  // all's rewards, 3 a page
        float x = list.position.x;
        Player.Do("drag " + W + "Reward/Reward_Pages -100");
        // A drag of -100 moves the list 1.74 units left, compared to three decimals.
        Assert.Equal(x - 1.74f, list.position.x, 3);                                       // the second page
        Player.Do("click " + W + "Person_Tab");
        Player.Do("wait 0.5");
        Assert.Equal(2, list.childCount);

        // Emptied so Last only sees events sent by the clicks that follow.
        game.Out.Got.Clear();
        Player.Do("click " + W + "Heroic_High_Tab");
        Player.Do("click " + W + "Heroic1");
        // The row's data comes as the EventParam of the last event from HxGameContainerAccept.
        var row = game.Out.Got.Last(d => Equals(Reflect.field(d, "EventFrom"), "HxGameContainerAccept"));
        Assert.Equal("吕布", Reflect.field(Reflect.field(row, "EventParam"), "Name"));        // the high levels' first
        // Closes the container, then the row is clicked again to reach its chat button.
        Player.Do("click Game_Container_Root/Game_Container");
        Player.Do("click " + W + "Heroic1");
        Player.Do("click Game_Container_Root/Game_Container_button/Chat_Btn");
        Player.Do("wait 1");
        Player.Do("click ChatPage(Clone)/Close_Btn");
        Assert.Contains(W + "WarCamp_Bottom/Quit_Btn", Player.Do("wait 1") + Player.Do("screen")); // the chat closes back to the camp war

        ClickLayer.NowClickLayer = 1;
        Assert.Contains("MyMsgObj/Tip: 阵营战攻击胜利", Player.Do("click " + W + "WarCamp_Bottom/Att_Btn") + Player.Do("wait 0.5") + Player.Do("screen"));
        // Close_Btn and Quit_Btn both lead to the same confirmation; Cancel keeps the camp war
        // open.
        Player.Do("click " + W + "Close_Btn");                                             // asks first
        Assert.Contains(W + "WarCamp_QuitFight/Text: 确定退出阵营战？", Player.Do("screen"));
        Player.Do("click " + W + "WarCamp_QuitFight/Cancel_Btn");
        Assert.DoesNotContain("WarCamp_QuitFight", Player.Do("screen"));
        Player.Do("click " + W + "WarCamp_Bottom/Quit_Btn");
        // Sure sends 1804, removes the window and puts the click layer back to 0.
        string s = Player.Do("click " + W + "WarCamp_QuitFight/Sure_Btn") + Player.Do("wait 0.5") + Player.Do("screen");
        Assert.Contains("server: 1804", s);
        Assert.DoesNotContain(W, s);
        Assert.Equal(0, ClickLayer.NowClickLayer);
    }

    [Fact]
    public void WithoutACampSureWithNoneChosenShowsItsTipAndTheChosenOneIsJoined()
    {
        var answers = JsonNode.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(Play.PlayerDll), "server.json")));
        // A camp of 0 in the 1002 answer leaves the role without a camp, so the menu button opens
        // the camp choice.
        answers["1002"]["ServerData"]["content"]["camp"] = 0;
        string file = Path.GetTempFileName();
        // The edited answers go to a temporary file that Play.RunWith uses in place of the default
        // one.
        File.WriteAllText(file, answers.ToJsonString());
        const string S = "SelectWarCamp(Clone)/";
        string o = Play.RunWith(file, Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4", "click Game/Game_menu_Btn_WarCamp", "wait 1",
            "click " + S + "Sure_Btn", "screen", "click " + S + "Heroic_Btn", "click " + S + "Sure_Btn", "wait 1", "screen", "click Game/Game_menu_Btn_WarCamp", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains("MyMsgObj/Tip: 请先选择一个阵营", s[1]);
        Assert.Contains(S + "Title: 选择阵营", s[1]);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(o, "server: 1801"));  // none chosen: nothing asked
        Assert.DoesNotContain("SelectWarCamp(Clone)", s[2]);
        // After joining, the top info shows the chosen camp.
        Assert.Contains("Top_Info/Type_Text: 海贼", s[2]);
        Assert.Contains(W + "Title: 阵营战", s[3]);
        Assert.DoesNotContain("Exception", o);
    }
}
