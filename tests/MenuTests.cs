/*
 * Checks the menu built in the main scene: an icon with its flash mark, a locked icon's notice, an
 * open icon's window, and the daily window's list, reward, quick complete and close. Most
 * assertions search the whole output, so they hold wherever in the run the line was printed.
 */
using Xunit;

// The main scene's menu, built by the logic (HxMainMenu) once the role and the tasks are in.
public class MenuTests
{
    static readonly string[] InMain = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4");
    const string Daily = "Daily(Clone)/Daily_Window";
    const string List = Daily + "/Daily_left_info/List_Drag_Back/Content/";

    /// <summary>
    /// The first screen comes before any click, so the daily icon and its mark come from the menu's
    /// first build.
    /// </summary>
    [Fact]
    public void MenuIconsLockedNoticeOpenWindowAndNewsFlash()
    {
        string o = Play.Run(InMain.Then("screen", "click Game/Menu_H/Game_menu_h_Zodia", "screen",
            "click Game/Menu_V/Game_menu_v_Ranking", "wait 1", "screen"));
        Assert.Contains("Game/Menu_Down/DownBtns/Game_menu_down_Daily: [button]", o);
        Assert.Contains("Game/Menu_Down/DownBtns/Game_menu_down_Daily/GameMenuFlash22: !", o); // a daily reward waits
        Assert.Contains("MyMsgObj/Tip: 完成主线任务【名扬四海】后开启十二生肖", o);                  // locked: its notice
        Assert.Contains("window: Ranking(Clone)", o);                                                 // open: its window
    }

    [Fact]
    public void DailyMissionsListSelectRewardQuickCompleteClose()
    {
        // Claiming item1's reward sends 6102, and confirming item0's quick complete sends 6103.
        string o = Play.Run(InMain.Then("click Game/Menu_Down/DownBtns/Game_menu_down_Daily", "wait 1", "screen",
            "click " + List + "Daily_cut_item1/Daily_left_info_Get_Praise_Btn", "wait 0.5", "screen",
            "click " + List + "Daily_cut_item0/Daily_left_info_One_Key_Btn", "screen",
            "click " + Daily + "/DailyTask_onekey_tip/DailyTask_onekey_tip_sure", "wait 0.5", "screen",
            "click " + Daily + "/Close_Btn", "wait 1", "screen"));
        Assert.Contains(List + "Daily_cut_item1/DailyContents_label: 强化装备", o);
        Assert.Contains(List + "Daily_cut_item1/DailyContents_done: 已完成", o);
        Assert.Contains("server: 6102", o);
        Assert.Contains("MyMsgObj/Tip: 获得奖励：声望×50", o);
        Assert.Contains(Daily + "/Daily_right_info/Daily_Task_Name_Text: 巡逻海域", o);
        Assert.Contains(Daily + "/Daily_right_info/Daily_Task_Reward_ColorFont: 金币×1000", o);
        // The confirm tip carries the 20-gold cost and the chosen task's name.
        Assert.Contains(Daily + "/DailyTask_onekey_tip/DailyTask_onekey_tip_text: <s:0.042><c:ffff00>是否花费20金币立即完成任务：巡逻海域", o);
        Assert.Contains("server: 6103", o);
        Assert.Contains(List + "Daily_cut_item0/Daily_left_Taskinfo_ColorFont: 扫荡任意关卡(3/3)", o);
        Assert.DoesNotContain("Exception", o);
        // LastIndexOf picks the dump made after the close button, the only one that must lack the
        // window.
        Assert.DoesNotContain("window: Daily(Clone)", o.Substring(o.LastIndexOf("scene: Main"))); // closed
    }
}
