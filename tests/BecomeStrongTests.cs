using System.IO;
using System.Text.Json.Nodes;
using Xunit;

// Become strong (HxBecomeStrong, window 65 BecomeStrong): a lost fight's failure page (the maze's here) has its
// BecomeStrong_Btn, which closes the fight and opens the window with the first function's state; a function shows
// its state, its go-to button closes the window and opens that function's window as its menu icon does.
public class BecomeStrongTests
{
    const string W = "BecomeStrong(Clone)/";

    [Fact]
    public void TheFailurePageOpensItAFunctionShowsItsStateAndGoesToItsWindow()
    {
        // A copy of the answers with 5703's win set false, so the maze fight is lost and its
        // failure page shows. RunWith reads the temp file.
        var answers = JsonNode.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(Play.PlayerDll), "server.json")));
        answers["5703"]["ServerData"]["content"]["win"] = false;
        string file = Path.GetTempFileName();
        File.WriteAllText(file, answers.ToJsonString());
        string o = Play.RunWith(file, Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_H/Game_menu_h_ExpandSystem", "wait 1", "click Game/Menu_Down/DownBtns2/Game_menu_down2_Maze", "wait 1", "click Maze(Clone)/Maze_Game/Play_Btn", "wait 5",
            "click Maze(Clone)/Maze_Break/Break_Btn", "wait 14", "click Fight/ModleAll/Fight_Fail(Clone)/FailurePage/BecomeStrong_Btn", "wait 1", "screen",
            "click " + W + "Functions/Function_3", "screen", "click " + W + "Functions/Function_3/Goto_Btn", "wait 1", "screen"));
        // No Skip here: s[0] is everything before the first screen, so s[1] is the first screen.
        string[] s = o.Split("scene: Main");
        Assert.Contains(W + "Function_Info/FuncTrailer_ColorFont: 强化：强化装备提升攻击和生命，装备等级越高，战力越高。", s[1]);
        // The failure page has closed along with the fight.
        Assert.DoesNotContain("Fight_Fail(Clone)", s[1]);
        Assert.Contains(W + "Function_Info/FuncTrailer_ColorFont: 纹身：转动纹身获得纹身，镶嵌后提升属性。", s[2]);
        // Function_3's go-to opens its window and closes this one.
        Assert.Contains("window: Tattoo_turn(Clone)", s[3]);
        Assert.DoesNotContain("window: BecomeStrong(Clone)", s[3]);
        Assert.DoesNotContain("Exception", o);
    }
}
