/*
 * Drives the game through Play.Run with a scripted command list and checks the text that each
 * "screen" command dumps. The game is entered from the server list, the first gate's dialogue is
 * clicked through, and the battle is started from the prepare window. Each test appends waits,
 * clicks and dumps to Start, and Screens cuts the output into one chunk per dump. The second test
 * also makes a loss: it edits the 1601 answer in a copy of server.json and replays the same start
 * with Play.RunWith. Every run asserts that no "Exception" text appears.
 */
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

// The fight (the main scene's Fight: FightMain, AnimaitonMain; HxFighter) that the battle's prepare window starts:
// the gate's battle answer (1601) played round by round, then the win or failure page.
public class FightTests
{
    /// <summary>
    /// Shared by all three tests: it picks the first server and waits 4 s for the main scene. It
    /// then clicks the task scene's soldier and pages through the dialogue (Right, Left, Right).
    /// The last click is the prepare window's start button, so every appended command runs in the
    /// fight.
    /// </summary>
    static readonly string[] Start = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
        "click MainTask/Content3D/people_soldier(Clone)/2d people info/VB", "wait 2", "click SenceDialogue(Clone)/Right/SenceDialogue_Down_Button", "wait 2",
        "click SenceDialogue(Clone)/Left/SenceDialogue_Down_Button", "wait 2", "click SenceDialogue(Clone)/Right/SenceDialogue_Down_Button", "wait 1",
        "click Battle_Array_Before_Battle_Prepare(Clone)/Start_Battle_Btn");
    /// <summary>
    /// F prefixes the fight scene's objects. Gate is the name label of the task scene's soldier, so
    /// its presence tells whether the task scene is on screen.
    /// </summary>
    const string F = "Fight/ModleAll/";
    const string Gate = "MainTask/Content3D/people_soldier(Clone)/2d people info/Name: ";
    /// <summary>
    /// Splitting at "scene: Main" leaves a leading chunk with everything printed before the first
    /// dump, and Skip(1) drops it. As a result s[0] is the first "screen" in the command list.
    /// </summary>
    static string[] Screens(string o) => o.Split("scene: Main").Skip(1).ToArray();

    [Fact]
    public void TheFightAddsBothSidesAndPlaysItsRoundsFasterAtX2()
    {
        // The dumps fall 1 s, 3.3 s (1 + 2.3) and 4.6 s (3.3 + 1.3) after the start. Then x2 is
        // clicked and 9 s more must cover the rest of the fight. Closing the win page gives the
        // fifth dump.
        string o = Play.Run(Start.Then("wait 1", "screen", "wait 2.3", "screen", "wait 1.3", "screen",
            "click " + F + "Fight_Speed2s_Btn(Clone)/Speed2s", "wait 9", "screen", "click " + F + "Fight_Win(Clone)/Close_Btn", "wait 1", "screen"));
        // s[0] to s[4] follow the five "screen" commands in order.
        var s = Screens(o);
        Assert.Contains(F + "people_soldier(Clone)/2d people info/Name: 关羽", s[0]);         // the camera on: the fight, not the task scene
        Assert.Contains(F + "people_soldier(Clone)/2d people info/Name: 黄巾头目", s[0]);
        Assert.DoesNotContain(Gate, s[0]);
        Assert.Contains("Fight_Round_Text(Clone)/Text: 第1回合", s[1]);
        Assert.Contains("Fight_Drop_Hp(Clone)/DropHp/hp: -500", s[2]);                        // 赵云 hits a 黄巾兵
        Assert.Contains("Fight/TopAll/Fight_Hanhua(Clone)/Right/HanhuaText: 苍天已死，黄天当立！", s[2]);  // the enemy's battle cry
        Assert.Contains(F + "Fight_Win(Clone)/Exp_Text: 120", s[3]);                           // at x2 it is over (20 s at x1)
        Assert.DoesNotContain("Name: 黄巾", s[3]);
        Assert.Contains(Gate + "汜水关", s[4]);                                                // the camera off: the task scene
        Assert.DoesNotContain("Fight/ModleAll/", s[4]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void AWinShowsItsRewardsReplaysAndClosesToTheNextGateALossItsFailurePage()
    {
        // 22 s is past the 20 s the fight takes at x1, so the win page is up. Replay restarts the
        // fight, and a second 22 s wait ends it again before Close returns to the task scene.
        string o = Play.Run(Start.Then("wait 22", "screen", "click " + F + "Fight_Win(Clone)/Replay_Btn", "wait 1", "screen",
            "wait 22", "click " + F + "Fight_Win(Clone)/Close_Btn", "wait 1", "screen"));
        var s = Screens(o);
        Assert.Contains(F + "Fight_Win(Clone)/Item_0: 青铜剑碎片x2", s[0]);
        Assert.Contains(F + "Fight_Win(Clone)/Money_Text: 300", s[0]);
        Assert.Contains(F + "people_soldier(Clone)/2d people info/Name: 黄巾头目", s[1]);     // replayed from its start
        Assert.DoesNotContain("Fight_Win(Clone)", s[1]);
        Assert.Contains(Gate + "虎牢关", s[2]);                                                // 汜水关 passed: the next gate
        Assert.Contains("Top_Info/Money_Text: 400", s[2]);                                     // the win's rewards gained: 300 贝里,
        Assert.Contains("Exp_Bar/Exp_text: 420/1000", s[2]);                                   // 120 experience
        Assert.DoesNotContain("Exception", o);

        // The answers file is read from the directory of Play.PlayerDll. In the 1601 content,
        // rounds is replaced by a single round with one entry, and win is set to false, so the
        // fight ends on the failure page.
        var answers = JsonNode.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(Play.PlayerDll), "server.json")));
        var fight = answers["1601"]["ServerData"]["content"];
        fight["rounds"] = JsonNode.Parse("[[{\"from\": 10, \"aims\": [3, 4], \"hurt\": [1000, 1200]}]]");
        fight["win"] = false;
        // The edited answers go to a temporary file that is handed to Play.RunWith. server.json
        // itself is only read, never written.
        string file = Path.GetTempFileName();
        File.WriteAllText(file, answers.ToJsonString());
        // After 8 s the failure page shows, and closing FailurePage hides that sub-page (s[1]).
        // Replay and another 8 s bring the page back, and Strengthen then leaves the fight.
        o = Play.RunWith(file, Start.Then("wait 8", "screen", "click " + F + "Fight_Fail(Clone)/FailurePage/Close_Btn", "screen",
            "click " + F + "Fight_Fail(Clone)/Replay_Btn", "wait 8", "click " + F + "Fight_Fail(Clone)/FailurePage/Strengthen_Btn", "wait 1", "screen"));
        s = Screens(o);
        Assert.Contains(F + "Fight_Fail(Clone)/Blood_Text: 50", s[0]);
        Assert.Contains(F + "Fight_Fail(Clone)/FailurePage/Strengthen_Btn: [button]", s[0]);
        Assert.DoesNotContain("FailurePage/", s[1]);
        Assert.Contains("window: Strengthen(Clone)", s[2]);                                    // a way to grow stronger, the fight closed
        Assert.Contains(Gate + "汜水关", s[2]);
        Assert.DoesNotContain(Gate + "虎牢关", s[2]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void SkippingBeforeTheFirstRoundStillEndsOnTheWinPage()
    {
        // At 3.3 s the first test already sees the round-one banner but no hit, which comes by 4.6
        // s. Skipping at that moment must still reach the win page.
        string o = Play.Run(Start.Then("wait 3.3", "click " + F + "Fight_Skip_Btn(Clone)", "wait 2", "screen"));
        var s = Screens(o);
        Assert.Contains(F + "Fight_Win(Clone)/Item_1: 星石x1", s[0]);
        Assert.DoesNotContain("Fight_Drop_Hp", o);                                             // no attack played
        Assert.DoesNotContain("Exception", o);
    }
}
