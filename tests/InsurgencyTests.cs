using Xunit;

// The insurgency (HxSuppress, WIN_PutDown: Insurgency_Init, Insurgency_Show_Hide, the tip) from the menu's Game/Menu_H/Game_menu_h_Putdown:
// its layers, points and enemy (3901, On_HxSuppressInfo), the AI challenge's tip (On_HxSuppressTipShowClose) cancelled, then
// confirmed (3902: climbed to 35, the AI challenge turned off), closing (On_HxSuppressShowClose).
public class InsurgencyTests
{
    /// <summary>
    /// AI is a whole click command, used three times.
    /// </summary>
    const string W = "Insurgency(Clone)/Insurgency/", AI = "click " + W + "Insurgency_right/Insurgency_right_AI_Callenge_Btn";

    [Fact]
    public void TheWindowShowsItsLayersTheTipClimbsToTheHighestAndTheWindowCloses()
    {
        // The first AI click shows the tip. It is cancelled, shown again and confirmed (3902), and
        // a third AI click finds the AI challenge turned off.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_H/Game_menu_h_Putdown", "wait 1", AI, "wait 0.5", "screen",
            "click " + W + "Insurgency_System_Tip/Cancel_Btn", "wait 0.5", "screen",
            AI, "wait 0.5", "click " + W + "Insurgency_System_Tip/Sure_Btn", "wait 0.5", AI, "wait 0.5", "screen",
            "click " + W + "Close_Btn", "wait 0.5", "screen"));
        string[] s = o.Split("scene: Main");
        // Layers are shown as three digits: 12 as 第012层 and 35 as 第035层.
        Assert.Contains(W + "Insurgency_right/Insurgency_right_CurrentLayer_text: 第012层", s[1]);
        Assert.Contains(W + "Insurgency_right/Insurgency_right_EnemyName_text: 张飞", s[1]);
        Assert.Contains(W + "Insurgency_middle/Insurgency_middle_fight_text3: 诸葛亮", s[1]);
        Assert.Contains(W + "Insurgency_left_btn/Insurgency_middle_layer_text11: 黄巾之乱", s[1]);
        Assert.Contains(W + "Insurgency_System_Tip/Insurgency_System_Tip_ColorFont: 是否自动挑战至第35层？", s[1]);
        Assert.DoesNotContain("Insurgency_System_Tip_ColorFont", s[2]);                   // cancelled: nothing sent
        Assert.DoesNotContain("server: 3902", s[1]);
        // 3902 is sent on Sure_Btn, after the second screen, so it lands in s[2].
        Assert.Contains("server: 3902", s[2]);
        Assert.Contains(W + "Insurgency_right/Insurgency_right_CurrentLayer_text: 第035层", s[3]);
        Assert.DoesNotContain("Insurgency_System_Tip_ColorFont", s[3]);                   // the AI challenge is off now
        Assert.DoesNotContain("window: Insurgency(Clone)", s[4]);
        Assert.DoesNotContain("Exception", o);
    }
}
