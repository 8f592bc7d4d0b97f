using System.IO;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

// The twelve animals (HxZodia, window 34): the menu's Game_menu_h_Zodia opens it once the trunk task 1530 is reached (an
// answers file whose task list is on it); the window talks to the game server itself (90_2 its cards, 90_1 a guess, 90_3
// the direct open) and hands the logic the purse, the goods won and its tips.
public class TwelveAnimalsTests
{
    const string W = "TwelveAnimals(Clone)/";

    [Fact]
    public void UnlockedItGuessesBigAndSmallShowsThePrizeTheRulesAndOpensFiveForDiamondsThenTooFewForTheMustWin()
    {
        // This is a copy of the answers file beside the player dll, with one change. The 6101 task
        // list holds only tasktrunk:1530, in progress, which is what shows the Game_menu_h_Zodia
        // icon.
        var answers = JsonNode.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(Play.PlayerDll), "server.json")));
        answers["6101"]["ServerData"]["content"]["tasks"] = JsonNode.Parse("[{\"id\": \"tasktrunk:1530\", \"state\": \"IN_PROGRESS\"}]");
        string file = Path.GetTempFileName();
        File.WriteAllText(file, answers.ToJsonString());
        // Must_Win_100_Btn only tips that it is not open yet. Direct_Open_Btn asks for the
        // diamonds' confirmation before sending 90_3. Cost_Gold_Btn's confirmation gets -1 back.
        string o = Play.RunWith(file, Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_H/Game_menu_h_Zodia", "wait 1", "screen",
            "click " + W + "Big_Btn", "wait 1.5", "click " + W + "Prize_List/Twelve_Animals_Prize(Clone)", "wait 0.5", "screen",
            "click UIPropDescripbe/Des_Instruct/Des_instruct_box/Des_instruct_close", "click " + W + "Small_Btn", "wait 3",
            "click " + W + "Explain_Btn", "screen", "click " + W + "Twelve_Animals_Explain/Close_Btn",
            "click " + W + "Must_Win_100_Btn", "click " + W + "Direct_Open_Btn", "screen", "click " + W + "Twelve_Animals_Cost_Gold_Node/Sure_Btn", "wait 1.5", "screen",
            "click " + W + "Cost_Gold_Btn", "click " + W + "Twelve_Animals_Cost_Gold_Node/Sure_Btn", "wait 0.5", "screen",
            "click " + W + "Close_Btn", "wait 1", "click Game/Menu_Up/Game_menu_up_Market", "wait 1", "screen"));
        // Each "screen" block begins with "scene: Main". s[0] is the login before the first.
        string[] s = o.Split("scene: Main");
        Assert.Contains(W + "Win_Text: 当前连胜：0 场", s[1]);
        Assert.Contains(W + "Win_Text: 当前连胜：1 场", s[2]);                 // big: right
        Assert.Contains("MyMsgObj/Tip: 获得：星石x1", s[2]);
        Assert.Contains("Top_Info/Gold_Text: 490", s[2]);
        Assert.Contains("Des_instruct_equip_drug_tips: 星石", s[2]);          // the prize's description
        Assert.Contains(W + "Win_Text: 当前连胜：0 场", s[3]);                 // small: wrong
        Assert.Contains(W + "Twelve_Animals_Explain/Title: 规则说明", s[3]);
        Assert.Contains("MyMsgObj/Tip: 此功能暂未开放，敬请期待！", s[4]);       // the 100% must-win
        Assert.Contains("Twelve_Animals_Cost_Gold_Text: 花费100钻石直接开启前5张", s[4]);
        Assert.Contains(W + "Win_Text: 当前连胜：4 场", s[5]);
        Assert.Contains("Top_Info/Money_Text: 0", s[5]);
        Assert.Contains("MyMsgObj/Tip: 钻石不足", s[6]);                      // the gold must-win, answered -1
        Assert.Contains("window: Market(Clone)", s[7]);                       // closed: the main scene's menu answers
        Assert.DoesNotContain(W, s[7]);
        // Exactly three 90_1 requests are expected; the direct open goes out as 90_3 and is not
        // counted here.
        Assert.Equal(3, Regex.Matches(o, "server: 90_1").Count);
        Assert.DoesNotContain("Exception", o);
    }
}
