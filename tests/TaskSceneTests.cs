using Xunit;

// The main scene's task scene (MainTask / MainScenceCore, HxDuplicate): the gates the player has reached in the
// chapter of the furthest gate stand in it; clicking one opens the battle's prepare window (BattleArrayTests),
// after its scene dialogue (SceneDialogueTests) while the gate is not passed.
public class TaskSceneTests
{
    const string People = "MainTask/Content3D/people_soldier(Clone)/2d people info/";

    [Fact]
    public void TheGatesPeopleStandAndOneLeadsToTheBattlesPrepareWindow()
    {
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4", "screen",
            "click " + People + "VB", "wait 2", "click SenceDialogue(Clone)/Right/SenceDialogue_Down_Button", "wait 2",
            "click SenceDialogue(Clone)/Left/SenceDialogue_Down_Button", "wait 2", "click SenceDialogue(Clone)/Right/SenceDialogue_Down_Button",
            "wait 1", "screen"));
        Assert.Contains("MainTask/ScenceName: 汜水关", o);
        Assert.Contains(People + "Name: 汜水关", o);          // guanqia:4, the only gate reached in chapter 2
        Assert.Contains("window: Battle_Array_Before_Battle_Prepare(Clone)", o);
        Assert.DoesNotContain("Exception", o);
    }
}
