/*
 * Runs the Player as its own process through a typed command list that reaches the main scene,
 * then checks the printed output. The output is split on "scene: Main", so each screen dump, with
 * whatever the commands after it print before the next dump, lands in its own slice, indexed in
 * the order of the screen commands. The second test copies the Player's server.json, makes 6101
 * answer a complete trunk task 1200 and 6102 an in-progress 1210, and runs with that copy.
 */
using System.IO;
using System.Text.Json.Nodes;
using Xunit;

// The main scene's own screens: the top info and exp bar (HxRoleUser, HxHangUp) and the new-function window
// (HxMainMenu.checkNewMenu after a trunk task, MainSence_Accept / MainSence_Button_Down_RT).
public class MainSceneTests
{
    /// <summary>
    /// Fast login, the first server, then four seconds for the main scene; Then builds a new array,
    /// so this shared list is never changed.
    /// </summary>
    static readonly string[] InMain = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4");
    const string Daily = "Daily(Clone)/Daily_Window";
    /// <summary>
    /// Row paths are built on the window path, so both change together.
    /// </summary>
    const string List = Daily + "/Daily_left_info/List_Drag_Back/Content/";

    [Fact]
    public void TopInfoAndExpBarShowTheRoleAndFollowItsPurse()
    {
        // Three screen commands give three slices: after the drug click, after claiming item1's
        // reward, and after confirming item0's quick complete.
        string o = Play.Run(InMain.Then("click Game/Game_Drug_pc_1", "screen", "click Game/Menu_Down/DownBtns/Game_menu_down_Daily", "wait 1",
            "click " + List + "Daily_cut_item1/Daily_left_info_Get_Praise_Btn", "wait 0.5", "screen",
            "click " + List + "Daily_cut_item0/Daily_left_info_One_Key_Btn",
            "click " + Daily + "/DailyTask_onekey_tip/DailyTask_onekey_tip_sure", "wait 0.5", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains("Top_Info/Level_Text: 12", s[1]);
        Assert.Contains("Top_Info/Stamina_Text: 80/100", s[1]);
        Assert.Contains("Top_Info/Money_Text: 100", s[1]);
        Assert.Contains("Top_Info/Exploit_Text: 300", s[1]);
        Assert.Contains("Exp_Bar/Exp_text: 300/1000", s[1]);
        Assert.Contains("MyMsgObj/Tip: 攻击提升10% 剩余时间：00:29:", s[1]);   // the role's drug buff (3002), after its prop buff (3001)
        Assert.Contains("Top_Info/Exploit_Text: 350", s[2]); // the daily reward's reputation
        Assert.Contains("Top_Info/Gold_Text: 480", s[3]);    // 20 gold paid for the quick complete
        // Run appends standard error to standard output, so this also catches exceptions written
        // there.
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void FinishedTrunkTaskOpensNewFunctionWindowWhoseButtonAddsItToTheMenu()
    {
        // The Player's own answers are read from beside Player.dll and changed only in memory; the
        // edited copy goes to a temporary file.
        var answers = JsonNode.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(Play.PlayerDll), "server.json")));
        answers["6101"]["ServerData"]["content"]["tasks"] = JsonNode.Parse("[{\"id\": \"tasktrunk:1200\", \"state\": \"COMPLETE\"}]");
        answers["6102"]["ServerData"]["content"]["tasks"] = JsonNode.Parse("[{\"id\": \"tasktrunk:1210\", \"state\": \"IN_PROGRESS\"}]");
        string file = Path.GetTempFileName();
        File.WriteAllText(file, answers.ToJsonString());
        const string Win = "Game_New_Function(Clone)";
        // RunWith hands the file to this one run; other tests keep the Player's own answers.
        string o = Play.RunWith(file, InMain.Then("click Mission_List/Mission_List_Drag_Back/Content/Mission_Complete_Btn(Clone)", "wait 1", "screen",
            "click " + Win + "/Game_new_right/Game_new_panel/Game_new_Btn", "wait 3", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains("window: " + Win, s[1]);
        Assert.Contains(Win + "/Game_new_right/Game_new_panel/Des_0: 纹身：镶嵌纹身提升属性", s[1]);
        // After the window's button and three seconds the window is gone from the second dump.
        Assert.DoesNotContain(Win, s[2]);
        Assert.DoesNotContain("Exception", o);
    }
}
