/*
 * Drives the strengthen window through the player. InWindow is the shared prefix that reaches the
 * main scene and opens the window, and each test appends its own steps. The first test splits its
 * output at "scene: Main", one chunk per screen. The second test builds a changed copy of the
 * answers file beside the player and runs with it, so that strengthening is refused for lack of
 * gold.
 */
using System.IO;
using System.Text.Json.Nodes;
using Xunit;

// The strengthen window (WIN_Strengthen: Game_People_Common + Game_people_center + Strengthen) with HxStrengthen:
// a head chooses the hero, an equip of the centre or of the bag tab shows on the right, strengthening (4002) starts the
// cool-down, whose clearing (4003) goes through the instruction page; closing removes the centre too.
public class StrengthenScreenTests
{
    /// <summary>
    /// InWindow is static and readonly: Then is called on it to build each test's commands.
    /// </summary>
    static readonly string[] InWindow = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
        "click Game/Menu_V/Game_menu_v_Strengthen", "wait 1");
    /// <summary>
    /// F is the frame's prefix and R is its right panel, where the chosen equip's name, its
    /// strengthen buttons and its cool-down are.
    /// </summary>
    const string F = "Strengthen(Clone)/Strengthen_frame/", R = F + "Strengthen_frame_right/";

    [Fact]
    public void HeadsAndBagChooseTheEquipStrengtheningStartsTheCoolDownWhichIsClearedClosingRemovesAll()
    {
        // Head 1 picks the hero and the centre's Equip_3 fills the right panel before the first
        // screen. The bag tab's first prop is then chosen and strengthened with strengthen_1.
        string o = Play.Run(InWindow.Then("click Strengthen(Clone)/Game_People_Common(Clone)/People_Property_Head_1",
            "click Game_people_center(Clone)/Equip_3", "screen",
            "click " + F + "Strengthen_frame_head_Bag", "click " + F + "Strengthen_cut/Strengthen_cut_page_bg/Strengthen_cut_thing/Strengthen_cut_prop0/Strengthen_prop_button_thing",
            "click " + R + "Strengthen_frame_right_strengthen_1/button", "wait 0.5", "screen",
            "click " + R + "Strengthen_frame_right_Coolingtime_button", "click Strengthen_instruct(Clone)/Strengthen_instruct_yes/Strengthen_instruct_sure_button",
            "wait 0.5", "screen", "click " + F + "Close_Btn", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains("Game_people_center(Clone)/People_Property_Center_name: 关羽", s[1]);
        Assert.Contains(R + "Strengthen_frame_right_name: 皮甲(+5)", s[1]);
        // This request is printed after the first screen, so it lands in s[1]. In the same way,
        // 4003 lands in s[2].
        Assert.Contains("server: 4002", s[1]);
        // The right panel shows the level from the 4002 answer, not the bag item's level before
        // the request.
        Assert.Contains(R + "Strengthen_frame_right_name: 青铜剑(+4)", s[2]);   // the bag's e1, as the server answers
        Assert.Contains("Strengthen_ok(Clone): 强化成功", s[2]);
        Assert.Contains(R + "Strengthen_frame_right_coolingtime_txt: 冷却时间00:00:59", s[2]);
        Assert.Contains("server: 4003", s[2]);
        Assert.Contains("MyMsgObj/Tip: 冷却时间已清除", s[3]);
        Assert.DoesNotContain("Strengthen_instruct(Clone)", s[3]);
        // Once the cool-down is cleared, its time text is gone from the right panel.
        Assert.DoesNotContain("Strengthen_frame_right_coolingtime_txt", s[3]);
        Assert.DoesNotContain("Strengthen(Clone)", s[4]);
        // Closing also removes Game_people_center, which is a separate object outside
        // Strengthen(Clone).
        Assert.DoesNotContain("Game_people_center(Clone)", s[4]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void StrengtheningWithTooLittleGoldShowsItsTip()
    {
        // The answers are read from server.json in the player DLL's folder. The role's gold in the
        // 1002 login answer becomes 5, and the 4002 answer becomes status -3 with no successes.
        var answers = JsonNode.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(Play.PlayerDll), "server.json")));
        answers["1002"]["ServerData"]["content"]["gold"] = 5;
        answers["4002"]["ServerData"]["content"] = JsonNode.Parse("{\"status\": -3, \"successTimes\": 0, \"intensifyVO\": {\"level\": 3, \"time\": 0}}");
        string file = Path.GetTempFileName();
        File.WriteAllText(file, answers.ToJsonString());
        // Equip_1 is clicked without picking a head first, so it belongs to the hero the window
        // opens with.
        string o = Play.RunWith(file, InWindow.Then("click Game_people_center(Clone)/Equip_1",
            "click " + R + "Strengthen_frame_right_strengthen_1/button", "wait 0.5", "screen"));
        Assert.Contains("MyMsgObj/Tip: 金币不足", o);
        // The equip keeps its +3 level, and no success window is shown.
        Assert.Contains(R + "Strengthen_frame_right_name: 新手长剑(+3)", o);
        Assert.DoesNotContain("Strengthen_ok(Clone)", o);
        Assert.DoesNotContain("Exception", o);
    }
}
