using System.Text.RegularExpressions;
using Xunit;

// Check hero (点将, HxPointHero, window 72 CheckHero): the menu's second row icon Game_menu_down2_PointHero opens it with the
// turns left and the seven rewards (7201); start draws five balls (7202); change with no ball chosen shows its tip, the balls
// chosen are drawn again for gold (7203); the reward reached is gained (7204) and the window is back at its start; closing.
public class CheckHeroTests
{
    const string W = "CheckHero(Clone)/";

    [Fact]
    public void StartChangeTheChosenBallGainTheRewardAndClose()
    {
        // Screens: s[1] opened, s[2] after Change with no ball chosen, s[3] after the chosen
        // ball's change, s[4] after the reward, s[5] after Close.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_H/Game_menu_h_ExpandSystem", "wait 1", "click Game/Menu_Down/DownBtns2/Game_menu_down2_PointHero", "wait 1", "screen", "click " + W + "Start_Btn", "wait 1",
            "click " + W + "Change_Btn", "screen", "click " + W + "Balls/CheckHero_Ball_4/CheckHero_Ball_Item", "click " + W + "Change_Btn",
            "wait 1", "screen", "click " + W + "Reward_Btn", "wait 1", "screen", "click " + W + "Close_Btn", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(W + "Left_Bar/CheckHero_Left_Reward_Item7/checkhero_name: 五虎", s[1]);
        Assert.Contains(W + "Tips_Tab/CheckHero_righ_button_text_value: 2", s[1]);
        Assert.DoesNotContain(W + "Change_Btn", s[1]);                                  // nothing drawn yet
        Assert.Contains(W + "Reward_Tab/CheckHero_reward_name: 一对", s[2]);
        Assert.Contains("MyMsgObj/Tip: 请选择需要更换的海贼标志。", s[2]);                // no ball chosen: nothing sent
        // Only one 7203: the first Change, with nothing chosen, sent nothing.
        Assert.Single(Regex.Matches(o, "server: 7203"));                                 // the one with the ball chosen
        Assert.Contains(W + "Reward_Tab/CheckHero_reward_name: 三将", s[3]);
        Assert.Contains("Top_Info/Gold_Text: 480", s[3]);
        Assert.Contains("MyMsgObj/Tip: 获得奖励：三将", s[4]);
        // The purse goes from 480 to 5480, so the reward added 5000.
        Assert.Contains("Top_Info/Gold_Text: 5480", s[4]);
        Assert.Contains(W + "Start_Btn: 开始点将", s[4]);
        // After the reward the window is back at its start, with no reward to take.
        Assert.DoesNotContain(W + "Reward_Btn", s[4]);
        Assert.DoesNotContain("CheckHero(Clone)", s[5]);
        Assert.DoesNotContain("Exception", o);
    }
}
