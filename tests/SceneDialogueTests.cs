using System.Linq;
using Xunit;

// The scene dialogue (SenceDialogue, HxSenceDialogue): clicking the person of a gate not passed yet plays the gate's
// lines (sh_dialogue), the speakers left and right in turn; a click shows a line whole, the next goes on, and after
// the last one the window closes and the battle's prepare window opens.
public class SceneDialogueTests
{
    /// <summary>
    /// The gate's person, clicked in the main scene to start its dialogue.
    /// </summary>
    const string Person = "click MainTask/Content3D/people_soldier(Clone)/2d people info/VB";
    const string Left = "click SenceDialogue(Clone)/Left/SenceDialogue_Down_Button";
    const string Right = "click SenceDialogue(Clone)/Right/SenceDialogue_Down_Button";

    [Fact]
    public void TheGatesSpeakersTalkInTurnAndTheLastClickClosesIt()
    {
        // Runs in a fresh player that enters the main scene through server 0. The clicks go to the
        // side whose line is shown.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            Person, "wait 2", "screen", Right, "wait 2", "screen", Left, Right, "wait 1", Right, "wait 1", "screen"));
        // Skip(1) drops the output before the first screen, so screens[0] is the first "screen"
        // command.
        var screens = o.Split("scene: Main").Skip(1).ToArray();   // the scene line heads each screen
        Assert.Contains("SenceDialogue(Clone)/Right/SenceDialogue_name: 华雄", screens[0]);   // guanqia:4's first line
        Assert.Contains("SenceDialogue(Clone)/Right/Word_0: 关东诸侯，谁敢出关与我一战？", screens[0]);
        Assert.Contains("SenceDialogue(Clone)/Left/SenceDialogue_name: 关羽", screens[1]);
        Assert.Contains("SenceDialogue(Clone)/Left/Word_0: 酒且斟下，某去便来。", screens[1]);
        // The new line replaces the previous one and is not added below it.
        Assert.DoesNotContain("关东诸侯", screens[1]);
        Assert.DoesNotContain("SenceDialogue(Clone)", screens[2]);
        Assert.Contains("window: Battle_Array_Before_Battle_Prepare(Clone)", screens[2]);
        // An exception printed anywhere in the run fails the test.
        Assert.DoesNotContain("Exception", o);
    }
}
