/*
 * Enters the main scene, dumps the mission list, claims the complete task, and checks the reward
 * page and that its sure button closes it.
 */
using Xunit;

// The main scene's mission list (HxMission / HxTaskList, answer 6101) and a finished task's reward page (6102).
public class MissionTests
{
    const string List = "Mission_List/Mission_List_Drag_Back/Content/";
    const string Page = "TaskRewardPage(Clone)";

    [Fact]
    public void MissionListFinishedTaskRewardPageShowsAndCloses()
    {
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4", "screen",
            "click " + List + "Mission_Complete_Btn(Clone)", "wait 1", "screen",
            "click " + Page + "/Sure_Btn", "wait 2", "screen"));
        // The leading spaces belong to the list text and must match exactly.
        Assert.Contains(List + "Mission_Color_Text(Clone):            日常历练\n完成日常任务", o); // in progress: name, content
        Assert.Contains(List + "Mission_Color_Text(Clone):            初试锋芒", o);               // complete: its button
        Assert.Contains(List + "Mission_Complete_Btn(Clone): [button]", o);
        Assert.Contains("server: 6102", o);
        Assert.Contains("window: " + Page, o);
        Assert.Contains(Page + "/Title: 新手长剑", o);
        Assert.Contains(Page + "/Num: x1", o);
        Assert.DoesNotContain("Exception", o);
        // Only the last dump, taken two seconds after the sure button, must lack the page.
        Assert.DoesNotContain("window: " + Page, o.Substring(o.LastIndexOf("scene: Main"))); // closed
    }
}
