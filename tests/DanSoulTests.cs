/*
 * Plays sessions that open the pill soul and loyalty windows from the main menu, and separately
 * drives the Tianming window inside an already running game. The two DanSoulTests tests run
 * through Play.RunWith with an answers file from Answers, which has a task list that unlocks both
 * menu buttons. Each splits its output on "scene: Main" so that s[k] follows the k-th screen
 * command. TianMingTests joins the "InGame" collection and sends commands one at a time through
 * Player.Do. It sets a click layer and builds a destiny button object first, then restores the
 * layer and destroys the object afterwards.
 */
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The pill soul and the loyalty heart (HxDrugSoulAndHeart, windows 60 DanSoul and 61 Loyalty): the main scene's
// Game_menu_Btn_DanSoul and Game_menu_Btn_Loyalty open them once the trunk task 1410 is passed (an answers file whose
// task list is beyond it); the souls come from the game server (6001), the heart too (6002), raised with its pills (6003).
public class DanSoulTests
{
    /// <summary>
    /// Reads server.json from the folder of Play.PlayerDll, rewrites the 6101 answer and writes the
    /// result to a new temporary file whose path it returns. Each call creates its own file, so the
    /// two tests do not share one.
    /// </summary>
    static string Answers()
    {
        var answers = JsonNode.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(Play.PlayerDll), "server.json")));
        // The whole tasks array is replaced with a single trunk task 1530 in progress, so any
        // tasks the file held before are dropped.
        answers["6101"]["ServerData"]["content"]["tasks"] = JsonNode.Parse("[{\"id\": \"tasktrunk:1530\", \"state\": \"IN_PROGRESS\"}]");
        string file = Path.GetTempFileName();
        File.WriteAllText(file, answers.ToJsonString());
        return file;
    }

    /// <summary>
    /// The shared opening: the server list, the first server, and four seconds for the main scene
    /// to load.
    /// </summary>
    static readonly string[] InMain = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4");

    [Fact]
    public void DanSoulShowsTheFourSoulsEachViewShowsItsTipAndTheWindowCloses()
    {
        const string W = "DanSoul(Clone)/";
        // Each view's tip is closed before the next view button is clicked, and the window is
        // closed before the mail button is clicked. The mail window opening then shows on the last
        // screen.
        string o = Play.RunWith(Answers(), InMain.Then("click Game/Game_menu_Btn_DanSoul", "wait 1", "click " + W + "Attack_View_Btn", "screen",
            "click " + W + "DanSoul_Tip/Close_Btn", "click " + W + "Speed_View_Btn", "screen", "click " + W + "DanSoul_Tip/Close_Btn",
            "click " + W + "Close_Btn", "wait 1", "click Game/Game_menu_Btn_Mail", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(W + "QiXue_Lv_Title: 魔力等级: 3", s[1]);
        Assert.Contains(W + "Attack_Progress_Num: 80 / 100", s[1]);
        Assert.Contains(W + "Speed_Progress_Num: 0 / 60", s[1]);
        Assert.Contains(W + "DanSoul_Tip/DanSoul_Des_instruct_equip_drug_tips: 攻击丹魂 2级：攻击+40，服用攻击丹获得经验", s[1]);
        Assert.Contains("DanSoul_Des_instruct_equip_drug_tips: 速度丹魂 0级", s[2]);
        Assert.DoesNotContain("DanSoul(Clone)", s[3]);
        Assert.Contains("window: Mail(Clone)", s[3]);                                    // the main scene's layer is back
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void LoyaltyCountsTheExplainThenRaisesTwiceTillNoPillIsLeftAndNoneCountedShowsItsTip()
    {
        const string W = "Loyalty(Clone)/";
        // By the existing comments, the counter starts at 5: minus, minus, plus, minus leaves 3 to
        // spend. With 2 left, three minuses bring it to 0, so the third minus must stop at zero
        // and the upgrade only shows a tip. Two pluses then count the 2 left.
        string o = Play.RunWith(Answers(), InMain.Then("click Game/Game_menu_Btn_Loyalty", "wait 1", "click " + W + "Loyalty_CheckInfo_Btn", "wait 0.5", "screen",
            "click " + W + "Loyalty_Tips/Close_Btn", "click " + W + "Loyalty_Minus_Btn", "click " + W + "Loyalty_Minus_Btn", "click " + W + "Loyalty_Plus_Btn",
            "click " + W + "Loyalty_Minus_Btn", "click " + W + "Loyalty_Upgrade_Btn", "wait 0.5", "screen",
            "click " + W + "Loyalty_Minus_Btn", "click " + W + "Loyalty_Minus_Btn", "click " + W + "Loyalty_Minus_Btn", "click " + W + "Loyalty_Upgrade_Btn", "screen",
            "click " + W + "Loyalty_Plus_Btn", "click " + W + "Loyalty_Plus_Btn", "click " + W + "Loyalty_Upgrade_Btn", "wait 0.5", "screen",
            "click " + W + "Close_Btn", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(W + "Loyalty_Lv: 魔力强化等级：2 级", s[1]);
        Assert.Contains(W + "Loyalty_Cur_Value: 5", s[1]);
        Assert.Contains(W + "Loyalty_Tips/Loyalty_Des_instruct_equip_drug_tips: 消耗灵丹获得强化经验", s[1]);
        Assert.Contains(W + "Loyalty_Progress_Text: 90/100", s[2]);                     // 3 spent
        Assert.Contains("MyMsgObj/Tip: 请先选择消耗的数量", s[3]);                        // 0 counted: nothing asked
        Assert.Contains(W + "Loyalty_Lv: 魔力强化等级：3 级", s[4]);                    // the 2 left spent
        Assert.Contains(W + "Loyalty_Disabled_Btn", s[4]);
        Assert.DoesNotContain(W + "Loyalty_Upgrade_Btn", s[4]);
        // Three upgrade clicks but two asks, because the click with nothing counted sends nothing.
        Assert.Equal(2, Regex.Matches(o, "server: 6003").Count);
        Assert.DoesNotContain("Loyalty(Clone)", s[5]);
        Assert.DoesNotContain("Exception", o);
    }
}

// Tianming (HxTianMing, window 58): the gem panel's destiny button (Gem_Destiny_Btn, over the panel's layer 1) opens it
// with its level from the game server (6004); the count is spent on a level (6005), the explain is a tip; closing.
[Collection("InGame")]
public class TianMingTests
{
    /// <summary>
    /// The InGame fixture is taken only so that the collection starts the game before this test; it
    /// is not kept.
    /// </summary>
    public TianMingTests(InGame game) { }

    [Fact]
    public void DestinyOpensTianmingItsCountRaisesItTwiceItExplainsAndCloses()
    {
        const string W = "TianMing(Clone)/";
        // Clicks only reach buttons on the current click layer, so the layer is set to 1 and the
        // new GuiButton is put on layer 1. The "click Destiny_Btn" command can then reach the
        // Gem_Destiny_Btn component.
        ClickLayer.NowClickLayer = 1;
        var destiny = new GameObject("Destiny_Btn");
        destiny.AddComponent<GuiButton>().MyClickLayer = 1;
        destiny.AddComponent<Gem_Destiny_Btn>();
        try
        {
            // Player.Do runs one command and returns its output. Keeping only the outputs that
            // start with "scene" leaves just the screens, so here s[0] is the first screen, unlike
            // the split arrays above.
            string[] s = new[] { "click Destiny_Btn", "wait 1", "screen", "click " + W + "TianMing_Minus_Btn", "click " + W + "TianMing_Minus_Btn",
                "click " + W + "TianMing_Minus_Btn", "click " + W + "TianMing_Plus_Btn", "click " + W + "TianMing_Upgrade_Btn", "wait 0.5", "screen",
                "click " + W + "TianMing_Minus_Btn", "click " + W + "TianMing_Minus_Btn", "click " + W + "TianMing_Minus_Btn",
                "click " + W + "TianMing_Upgrade_Btn", "wait 0.5", "click " + W + "TianMing_CheckInfo_Btn", "screen", "click " + W + "Close_Btn", "wait 1", "screen" }
                .Select(Player.Do).Where(x => x.StartsWith("scene")).ToArray();
            Assert.Contains(W + "TianMing_Lv_Value: 1级", s[0]);
            Assert.Contains(W + "TianMing_CurLv_Value: 宝石属性效果+5%", s[0]);
            Assert.Contains(W + "TianMing_Cost_Value: 8", s[0]);
            Assert.Contains(W + "TianMing_Cost_Value: 6", s[1]);
            Assert.Contains(W + "TianMing_Progress_Text: 150/200", s[1]);
            // The first 6005 request is the first upgrade, and its body must carry the count
            // chosen after three minuses and a plus.
            Assert.Contains("{\"num\":6}", GameServer.Requests.First(r => r.code == "6005").request);
            Assert.Contains(W + "TianMing_Lv_Value: 2级", s[2]);                         // the 3 left spent
            // Last() only finds the second upgrade if nothing is requested after it, so the
            // explain tip and closing must send no request.
            Assert.Contains("{\"num\":3}", GameServer.Requests.Last().request);
            Assert.Contains(W + "TianMing_Disabled_Btn", s[2]);
            Assert.Contains("MyMsgObj/Tip: 消耗天命获得经验", s[2]);
            Assert.DoesNotContain("TianMing(Clone)", s[3]);
            Assert.Equal(1, ClickLayer.NowClickLayer);                                    // back on the gem panel's layer
        }
        finally
        {
            // Runs even when an assertion fails, so the other tests in the collection start on
            // layer 0 without the extra button. Object here is UnityEngine.Object, since no using
            // brings in System.
            ClickLayer.NowClickLayer = 0;
            Object.Destroy(destiny);
        }
    }
}
