/*
 * Opens and closes the limited-time activity twice in one run, splitting the output on "scene:
 * Main" into four dumps.
 */
using Xunit;

// The limited-time activity (HxLimitActivity, WIN_LimitActivity): the menu's Game/Menu_Down/DownBtns/Game_menu_down_LimitActivity
// opens its window, whose Close_Btn (LimitActivityHide) closes it, and it opens again.
public class LimitActivityTests
{
    [Fact]
    public void TheMenuIconOpensTheWindowAndItsButtonClosesIt()
    {
        const string Icon = "click Game/Menu_Down/DownBtns/Game_menu_down_LimitActivity", Close = "click LimitActivity(Clone)/LimitActivity/Close_Btn";
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            Icon, "wait 1", "screen", Close, "wait 0.5", "screen", Icon, "wait 1", "screen", Close, "wait 0.5", "screen"));
        // The dumps alternate: s[1] and s[3] show the window and s[2] and s[4] don't, so opening
        // it again after a close is covered too.
        string[] s = o.Split("scene: Main");
        Assert.Contains("LimitActivity(Clone)/LimitActivity/Title: 限时活动", s[1]);
        Assert.DoesNotContain("window: LimitActivity(Clone)", s[2]);
        Assert.Contains("window: LimitActivity(Clone)", s[3]);
        Assert.DoesNotContain("window: LimitActivity(Clone)", s[4]);
        Assert.DoesNotContain("Exception", o);
    }
}
