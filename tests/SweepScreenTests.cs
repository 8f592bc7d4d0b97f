using Xunit;

// The sweep's window (Sweep_* scripts, HxSweep): the menu icon of window 10 (Game/Menu_V/Game_menu_v_Sweep, UIMenuSweep)
// opens it; a type button shows its list, the sweep button sweeps its first good (4102) and shows the result; the
// cool-down's tip clears it for gold (4103), its tick stops the tip.
public class SweepScreenTests
{
    const string W = "Sweep(Clone)/Sweep_Window/";

    [Fact]
    public void TypeSweepResultCoolDownTipClearAndClose()
    {
        // Hook_Btn ticks the tip off before Sure. The second Cool_Down_Btn click then clears the
        // cool-down without the tip.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_V/Game_menu_v_Sweep", "wait 1", "click " + W + "Clothes_Btn", "click " + W + "Sweep_Btn", "screen",
            "click " + W + "StoneStars_Btn", "click " + W + "Sweep_Btn", "wait 0.5", "screen",
            "click " + W + "Sweep_Result/Sure_Btn", "click " + W + "Cool_Down_Btn", "wait 0.5", "screen",
            "click " + W + "Sweep_System_Tip/Hook_Btn", "click " + W + "Sweep_System_Tip/Sure_Btn", "wait 0.5", "screen",
            "click " + W + "Cool_Down_Btn", "wait 0.5", "click " + W + "Close_Btn", "wait 1", "screen"));
        // Each "screen" prints a block that starts with "scene: Main", so s[1] is the first screen
        // and s[0] is everything before it.
        string[] s = o.Split("scene: Main");
        Assert.Contains("MyMsgObj/Tip: 扫荡失败", s[1]);                      // no clothes' fragments to sweep for
        // The clothes' refused sweep asks the game server nothing, so only the star stones' sweep
        // sends 4102.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(o, "server: 4102"));
        Assert.Contains(W + "Sweep_Result/Title: 扫荡成功", s[2]);
        Assert.DoesNotContain(W + "Sweep_Result", s[3]);                       // the result closed
        Assert.Contains(W + "Sweep_System_Tip/Sure_Btn: 确定", s[3]);
        Assert.Contains("MyMsgObj/Tip: 冷却时间已清除", s[4]);
        Assert.DoesNotContain(W + "Sweep_System_Tip", s[4]);
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(o, "server: 4103").Count); // ticked: the second without the tip
        Assert.DoesNotContain("window: Sweep(Clone)", s[5]);
        Assert.DoesNotContain("Exception", o);
    }
}
