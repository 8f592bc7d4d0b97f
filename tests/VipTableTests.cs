/*
 * Checks the two turn tables two ways. The VIP table runs as one scripted session split at each
 * scene dump, counting its free turns down on the window and on the menu icon's badge until a turn
 * with none left brings up the VIP bar, whose recharge button opens the recharge window. The
 * diamonds table runs inside the shared in-game session: it posts the menu icon's event, uses the
 * single free turn, then expects a tip and no request, and checks that closing brings the main
 * camera back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The VIP and diamonds turn tables (HxTurnTable): the menu icons, the windows, turns through the game server
// (7702 answers index 4, then 1; 7802 index 6), the VIP bar and the recharge buttons.
[Collection("InGame")]
public class VipTableTests
{
    readonly InGame game;
    public VipTableTests(InGame game) => this.game = game;

    [Fact]
    public void VipTableTurnsTillNoFreeTurnIsLeftThenItsVipBarOpensTheRecharge()
    {
        const string W = "VipTable(Clone)";
        // The waits after turns let each spin finish before the next click; s[4] follows the close
        // and s[5] the reopened window's recharge button.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_V/Info_VIPTable", "wait 1", "screen", "click " + W + "/Turn_Btn", "wait 4", "screen", "wait 3",
            "click " + W + "/Turn_Btn", "wait 7", "click " + W + "/Turn_Btn", "screen",
            "click " + W + "/VIP_Bar/Close_Btn", "click " + W + "/Close_Btn", "wait 0.5", "screen",
            "click Game/Menu_V/Info_VIPTable", "wait 1", "click " + W + "/Turn_Btn", "wait 7", "click " + W + "/Turn_Btn",
            "click " + W + "/VIP_Bar/Recharge_Btn", "screen"));
        string[] s = o.Split("scene: Main");
        // The badge counts down with the free turns: 2 here, 1 after the first turn, and gone at 0
        // (s[3]).
        Assert.Contains("Game/Menu_V/Info_VIPTable/State_Icon/Text: 2", s[1]);   // the free turns on the menu icon
        Assert.Contains(W + "/FreeTurnTime: 免费次数：2", s[1]);
        Assert.Contains(W + "/Rewards/Reward5/VipTable_Turn_Reward_Text5: 星石", s[1]);
        Assert.Contains("MyMsgObj/Tip: 恭喜你获得星石", s[2]);
        Assert.Contains("Info_VIPTable/State_Icon/Text: 1", s[2]);
        Assert.Contains(W + "/FreeTurnTime: 免费次数：0", s[3]);                  // no free turn left: the VIP bar
        Assert.Contains(W + "/VIP_Bar/Recharge_Btn: 充值", s[3]);
        Assert.DoesNotContain("Info_VIPTable/State_Icon/Text", s[3]);
        Assert.DoesNotContain(W, s[4]);
        Assert.Contains("window: Recharge(Clone)", s[5]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void DiamondsTableTurnsOnceThenTipsThatNoTurnIsLeft()
    {
        const string W = "DiamondsTable(Clone)";
        Assert.NotNull(GameObject.Find("Game/Menu_V/Info_DiamondsTable"));
        game.Send("Menu", "UIDiamondsTable", "Show");                           // what the icon posts
        Assert.Contains(W + "/FreeTurnTime: 1", Engine.Screen());
        Assert.Contains(W + "/Start_Time: 2026-12-08 00:00", Engine.Screen());
        Player.Do("click " + W + "/Turn_Btn");
        Player.Do("wait 4");
        Assert.Contains("MyMsgObj/Tip: 恭喜你获得青铜剑", Engine.Screen());
        Assert.Contains(W + "/FreeTurnTime: 0", Engine.Screen());
        // Counted before the click, so an equal count afterwards shows the refused turn sent
        // nothing.
        int asked = GameServer.Requests.Count;
        Player.Do("click " + W + "/Turn_Btn");                                   // none left: a tip, no request
        Assert.Equal(asked, GameServer.Requests.Count);
        Assert.Contains("MyMsgObj/Tip: 抽奖次数已用完，充值可获得抽奖次数", Engine.Screen());
        // Turned off first, so only the close's camera switch can make it active again.
        var camera = GameObject.Find("MainCamera");
        camera.SetActive(false);
        Player.Do("click " + W + "/Close_Btn");
        Assert.True(camera.activeSelf);                                          // on_switch_cam SHmain
        Assert.Null(GameObject.Find(W));
    }
}
