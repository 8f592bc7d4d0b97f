using haxe.lang;
using UnityEngine;
using Xunit;

// Notices in the main scene: the trunk task's centre tip shows as the system tip on entering; a task reward whose
// answer raises the role's level plays the menu's level-up effect (Game_Leveup, gone after a second).
public class NoticeTests
{
    [Fact]
    public void CentreTipOnEnteringAndLevelUpEffectAfterATaskReward()
    {
        // The screen after one second catches the tip on entering. After the reward, the screen at
        // 0.3 s catches the effect, and the one 1.5 s later finds it gone.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 1", "screen", "wait 3",
            "click Mission_List/Mission_List_Drag_Back/Content/Mission_Complete_Btn(Clone)", "wait 0.3", "screen", "wait 1.5", "screen"));
        Assert.Contains("MyMsgObj/Tip: 前往世界地图，挑战第一章", o);
        string reward = o.Substring(o.IndexOf("server: 6102"));
        Assert.Contains("window: Game_Leveup(Clone)", reward);
        Assert.DoesNotContain("window: Game_Leveup(Clone)", reward.Substring(reward.LastIndexOf("scene: Main"))); // gone
        Assert.DoesNotContain("Exception", o);
    }
}

[Collection("InGame")]
public class LevelUpTests
{
    readonly InGame game;
    public LevelUpTests(InGame game) => this.game = game;

    [Fact]
    public void OnlyAHigherLevelPlaysTheLevelUpEffect()
    {
        var role = HxRoleUser.instance();
        int own = role.level;
        try
        {
            game.Out.Got.Clear();
            // The same level, and a field other than level, put nothing out.
            role.refreshLevel(InGame.Obj("level", own));
            role.refreshLevel(InGame.Obj("gold", 1));
            Assert.Empty(game.Out.Got);
            role.refreshLevel(InGame.Obj("level", own + 2));
            Assert.Equal(own + 2, role.level);
            Assert.Contains(game.Out.Got, e => "LevelUp".Equals(Reflect.field(e, "EventThingsName")));
            Engine.Run(0.2f);
            Assert.NotNull(GameObject.Find("Game_Leveup(Clone)"));
        }
        finally
        {
            // The level is put back for the other tests in the shared game.
            role.level = own;
        }
    }
}
