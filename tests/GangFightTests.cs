using Xunit;

// The gang fight (宝多岛争夺战, HxGangFight, the main scene's BangFightMain): the activity list's row 69 asks its state (1161): the
// main scene turns into the fight with the walls' hp, the fleets and the fight list; a point of the list attacked (1162) plays its
// fight and, once it is closed, the wall's hp drops; GateMsg's Quit_Btn leaves it.
public class GangFightTests
{
    [Fact]
    public void OpenTheFightAndAttackAPoint()
    {
        // The fight is skipped after 1.5 s and its win page closed. BattleArray is then opened and
        // closed inside the gang fight before Quit.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_Down/DownBtns/Game_menu_down_Activity", "wait 1", "click Activity(Clone)/List_Drag_Back/Content/Activity_Item(Clone)#8/Activity_Button", "wait 3",
            "screen", "click BangFight/Fight List(Clone)/List/Row0", "wait 2", "screen",
            "wait 1.5", "click Fight/ModleAll/Fight_Skip_Btn(Clone)", "wait 2", "click Fight/ModleAll/Fight_Win(Clone)/Close_Btn", "wait 1", "screen",
            "click Game/Menu_V/Game_menu_v_BattleArray", "wait 1", "click BattleArray(Clone)/Close_Btn", "wait 1", "click BangFight/GateMsg(Clone)/Quit_Btn", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains("BangFight/GateHp(Clone)/BloodNum: 60000/100000", s[1]);
        Assert.Contains("BangFight/GateMsg(Clone)/sub_title_txt: 进攻联盟: 海贼联盟", s[1]);
        Assert.Contains("BangFight/GateMsg(Clone)/Time: 00:30:00", s[1]);                          // the count down
        Assert.Contains("Ship/Ship_D1/name: 白胡子团", s[1]);
        Assert.Contains("BangFight/Fight List(Clone)/List/Row0: 东门守军", s[1]);
        // 1162 goes out when Row0 is clicked.
        Assert.Contains("server: 1162", o);
        Assert.Contains("Fight/ModleAll/people_soldier(Clone)/2d people info/Name: 孙策", s[2]);
        Assert.Contains("BangFight/GateHp(Clone)/BloodNum: 60000/100000", s[2]);                   // the wall's hp drops after the fight
        // At 52000 the wall has lost 8000, and only once the fight page closed.
        Assert.Contains("BangFight/GateHp(Clone)/BloodNum: 52000/100000", s[3]);
        Assert.DoesNotContain("BangFight/", s[4]);                                                  // its way out gives the main scene back
        Assert.DoesNotContain("Exception", o);                                                      // the main menu's windows open in it too
    }
}
