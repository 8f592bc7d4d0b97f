using Xunit;

// The activities (HxActivity, WIN_Activity: Activity_CreateList, Activity_Button, the explain page, the auto-join prompt) from
// the menu's icon: the list (2901), two explains, the list dragged, joining the auto-joined daily missions through the prompt (over
// the list; closing them closes both), the twelve animals (not open yet: the list hides, its tip), the world map, closing; and the parent icon
// Game_menu_up_ExcitingActivities (MenuFatherIcon, OnFatherIconButtonClicked), which hides and shows its children.
public class ActivityTests
{
    const string Icon = "click Game/Menu_Down/DownBtns/Game_menu_down_Activity", Item = "Activity(Clone)/List_Drag_Back/Content/Activity_Item(Clone)";

    [Fact]
    public void ListExplainsJoinsTheAutoJoinedDailyMissionsTheTwelveAnimalsAndTheWorldMapAndCloses()
    {
        // The prompt is cancelled once and then reopened and confirmed, so s[3] sees it open and
        // s[4] sees it gone with Daily over the list.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4", Icon, "wait 1",
            "click " + Item + "#1/Activity_HeroHead", "screen", "click ActivityoExplain(Clone)/ActivityoExplain_ClickBox",
            "click " + Item + "#2/Activity_HeroHead", "click " + Item + "#3/Activity_HeroHead", "screen", "click ActivityoExplain(Clone)/ActivityoExplain_ClickBox",
            "drag Activity(Clone)/List_Drag_Back 0 -100", "wait 1", "click " + Item + "#1/Activity_Button", "screen", "click AutoJoinActivity(Clone)/Cancel_Btn",
            "click " + Item + "#1/Activity_Button", "click AutoJoinActivity(Clone)/Confirm_Btn", "wait 1", "screen",
            "click Daily(Clone)/Daily_Window/Close_Btn", "wait 1", "screen",
            Icon, "wait 1", "click " + Item + "#3/Activity_Button", "wait 0.5", "screen",
            Icon, "wait 1", "click " + Item + "#2/Activity_Button", "wait 1", "screen",
            "click GameLevels(Clone)/2D & GUI/Close_Btn", "wait 1", Icon, "wait 1", "click Activity(Clone)/Close_Btn", "wait 0.5", "screen"));
        // Each "screen" dump starts with "scene: Main", so s[n] is the n-th dump plus the log up
        // to the next one, and s[0] is the log before the first.
        string[] s = o.Split("scene: Main");
        Assert.Contains(Item + "/Content: 日常任务\n完成日常任务获得丰厚奖励", s[1]);
        Assert.Contains(Item + "/Activity_Item_Text: 已自动参加", s[1]);             // the daily missions
        Assert.Contains(Item + "/Activity_done: 已完成", s[1]);                      // the money tree
        Assert.Contains("ActivityoExplain(Clone)/ActivityoExplain_Text: 每天可完成十次日常任务，零点刷新\n。持有自动参加令时自动参加。", s[1]);
        // Item #2 is the world map, which has no explain page, so the only explain in s[2] is item
        // #3's.
        Assert.Contains("ActivityoExplain(Clone)/ActivityoExplain_Text: 完成主线任务【名扬四海】后开启，\n每天可参加一次。", s[2]); // not the world map's: it has none
        Assert.Contains("AutoJoinActivity(Clone)/AutoJoinActivity_Text: 已自动参加该活动，是否手动参加？", s[3]);
        Assert.Contains("window: Daily(Clone)", s[4]);                              // over the list
        Assert.Contains("window: Activity(Clone)", s[4]);
        Assert.DoesNotContain("AutoJoinActivity(Clone)", s[4]);
        Assert.DoesNotContain("window: Activity(Clone)", s[5]);                     // closing the daily missions closed both
        Assert.Contains("MyMsgObj/Tip: 完成主线任务【名扬四海】后开启十二生肖", s[6]);
        Assert.DoesNotContain("window: Activity(Clone)", s[6]);
        Assert.Contains("window: GameLevels(Clone)", s[7]);
        Assert.DoesNotContain("window: Activity(Clone)", s[7]);
        Assert.DoesNotContain("window: Activity(Clone)", s[8]);
        // This checks the whole run, so an exception in any step fails the test, not just one in a
        // dump.
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void TheParentIconHidesAndShowsItsChildrenWhichOpenTheirWindows()
    {
        const string Parent = "click Game/Menu_Up/Game_menu_up_ExcitingActivities";
        // The Icon click between the first Parent click and the second lands while the icon is
        // hidden; Parent then shows it again and the next Icon click opens the list.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4", "screen",
            Parent, "wait 1", "screen", Icon, Parent, "wait 1", Icon, "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        // Every click must reach a handler; a "has no receiver" line anywhere fails the test.
        Assert.DoesNotContain("has no receiver", o);
        Assert.Contains("Game/Menu_Down/DownBtns/Game_menu_down_Activity: [button]", s[1]);
        Assert.DoesNotContain("DownBtns/Game_menu_down_Activity: [button]", s[2]);
        // The message comes from the Icon click after the second dump, and it stays in s[2]
        // because a piece runs up to the next dump.
        Assert.Contains("not on screen: Game/Menu_Down/DownBtns/Game_menu_down_Activity", s[2]);
        Assert.Contains("Game/Menu_Down/DownBtns/Game_menu_down_Activity: [button]", s[3]);
        Assert.Contains("window: Activity(Clone)", s[3]);
        Assert.DoesNotContain("Exception", o);
    }
}
