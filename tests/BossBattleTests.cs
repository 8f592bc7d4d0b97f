using System.Text.RegularExpressions;
using Xunit;

// The boss battle (世界Boss, HxBossBattle, window 33 BossBattle): the activity list's row 33 opens it with the boss, its blood,
// the times left and the ranking (3301, the top players stand by the boss); attacking (the boss's cover or 挑战, 3302) drops its
// blood and starts the cool-down; 清除冷却 opens the cool-down tip, whose 确定 clears it for diamonds (3303); 关闭 closes it.
public class BossBattleTests
{
    const string W = "BossBattle(Clone)/BossBattle/";
    /// <summary>
    /// Logs in, opens the activity list and clicks its item #6, then waits 2 for the window's
    /// answer.
    /// </summary>
    static readonly string[] Open = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
        "click Game/Menu_Down/DownBtns/Game_menu_down_Activity", "wait 1", "click Activity(Clone)/List_Drag_Back/Content/Activity_Item(Clone)#6/Activity_Button", "wait 2");

    [Fact]
    public void AttackTheBossClearTheCoolDownAndClose()
    {
        // Screens: s[1] opened, s[2] after the attack, s[3] after the cool-down is cleared, s[4]
        // after Close.
        string o = Play.Run(Open.Then("screen", "click " + W + "Boss_JinLian_T/BossBattle_Button_Challenge", "wait 1", "screen",
            "click " + W + "BossBattle_RightBottom/BossBattle_Button_Cooling", "click " + W + "BossBattle_CoolTipWin/Confirm_Btn", "wait 1", "screen",
            "click " + W + "Close_Btn", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(W + "BossBattle_LeftTop/BossBattle_ProgressTf: 潘金莲  82000/100000", s[1]);
        Assert.Contains(W + "Boss_JinLian_T/nanzhujue(Clone)/2d people info/Name: 关羽", s[1]);
        Assert.Contains(W + "BossBattle_Right/BossBattle_Rank(Clone)/BossBattle_Text_Hurt: 6500", s[1]);
        // The attack took 82000 - 78400 = 3600 off the boss's blood.
        Assert.Contains(W + "BossBattle_LeftTop/BossBattle_ProgressTf: 潘金莲  78400/100000", s[2]);
        Assert.Contains(W + "BossBattle_RightBottom/BossBattle_Text_CoolingTime: 冷却时间：00:00:59", s[2]);
        Assert.Contains(W + "BossBattle_RightBottom/BossBattle_Text_CostGold: 清除CD每次消耗 20 钻石", s[2]);
        Assert.Contains("server: 3303", o);
        Assert.Contains("Top_Info/Gold_Text: 480", s[3]);
        // With the cool-down cleared, its timer text is gone.
        Assert.DoesNotContain("BossBattle_Text_CoolingTime", s[3]);
        Assert.DoesNotContain("BossBattle(Clone)", s[4]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void AttackingInTheCoolDownShowsItsTip()
    {
        // The first 挑战 starts the cool-down. The second, from the boss's cover, falls within it,
        // so only one 3302 goes out.
        string o = Play.Run(Open.Then("click " + W + "BossBattle_RightBottom/BossBattle_Button_Challenge", "wait 1",
            "click " + W + "Boss_JinLian_T/BossBattle_Button_Challenge", "screen"));
        Assert.Single(Regex.Matches(o, "server: 3302"));
        Assert.Contains("MyMsgObj/Tip: 冷却中。", o);
    }
}
