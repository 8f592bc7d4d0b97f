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
        // The VB click opens the gate's scene dialogue. Three down-button clicks (right, left,
        // right) page through it to the prepare window. The FireFighting fight afterwards wins
        // another battle, which must not move the gate shown.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4", "screen",
            "click " + People + "VB", "wait 2", "click SenceDialogue(Clone)/Right/SenceDialogue_Down_Button", "wait 2",
            "click SenceDialogue(Clone)/Left/SenceDialogue_Down_Button", "wait 2", "click SenceDialogue(Clone)/Right/SenceDialogue_Down_Button",
            "wait 1", "screen", "click Battle_Array_Before_Battle_Prepare(Clone)/Close_Btn", "wait 1", "click Game/Menu_V/Game_menu_v_FireFighting", "wait 1",
            "click FireFighting(Clone)/Fight_List/FireFighting_FightInfo(Clone)#1/FireFighting_Button_Dekaron", "wait 4",
            "click Fight/ModleAll/Fight_Skip_Btn(Clone)", "wait 2", "click Fight/ModleAll/Fight_Win(Clone)/Close_Btn", "wait 1", "screen"));
        Assert.Contains("MainTask/ScenceName: 汜水关", o);
        Assert.DoesNotContain("虎牢关", o);                   // another fight won (0603) passes no gate
        Assert.Contains(People + "Name: 汜水关", o);          // guanqia:4, the only gate reached in chapter 2
        Assert.Contains("window: Battle_Array_Before_Battle_Prepare(Clone)", o);
        Assert.DoesNotContain("Exception", o);
    }
}
