using System.Text.RegularExpressions;
using Xunit;

// The maze (HxMaze, window 57 Maze): the menu's second row icon Game_menu_down2_Maze opens it with the server's maze (5701);
// the dice (5702) walk the role, a walk that ends on a monster opens the break page (On_HxBreakMazeShowClose), whose cancel
// hides it and whose break fights the monster (5703: the maze closes, the fight plays); a roll while walking asks nothing.
public class MazeTests
{
    const string W = "Maze(Clone)/", Icon = "click Game/Menu_Down/DownBtns2/Game_menu_down2_Maze", Roll = "click Maze(Clone)/Maze_Game/Play_Btn";

    [Fact]
    public void TheDiceWalkToAMonsterWhoseBreakPageFightsItOrHides()
    {
        // The expand button is clicked first so the second row's maze icon can be clicked.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4", "click Game/Menu_H/Game_menu_h_ExpandSystem", "wait 1", Icon, "wait 1", "screen",
            Roll, "wait 0.5", Roll, "wait 5", "screen", "click " + W + "Maze_Break/Cancel_Btn", "wait 1", Roll, "wait 5", "screen",
            "click " + W + "Close_Btn", "wait 1", "screen", Icon, "wait 1", Roll, "wait 5", "click " + W + "Maze_Break/Break_Btn", "wait 2", "screen"));
        // s[1] is the maze as opened, s[2] after two rolls, s[3] after cancelling and rolling
        // again, s[4] closed, s[5] after breaking in the reopened maze.
        string[] s = o.Split("scene: Main");
        Assert.Contains(W + "Maze_Game/Maze_Game_Today_Timer_Number_Text: 10", s[1]);
        Assert.Contains(W + "Maze_Game/Maze_Game_Keys_Text: 第  1  关", s[1]);
        Assert.DoesNotContain(W + "Maze_Break/", s[1]);
        Assert.Contains(W + "Maze_Game/Maze_Game_Today_Timer_Number_Text: 9", s[2]);
        Assert.Contains(W + "Maze_Break/Break_Btn: 闯关", s[2]);                 // cell 3: a monster
        Assert.DoesNotContain(W + "Maze_Break/", s[3]);                          // cell 6: a rock
        // The three asks are the first roll, the roll after cancelling, and the roll in the
        // reopened maze.
        Assert.Equal(3, Regex.Matches(o, "server: 5702").Count);                 // not the roll while walking
        Assert.DoesNotContain("window: Maze(Clone)", s[4]);
        Assert.Contains("server: 5703", s[4]);
        Assert.Contains("Fight/ModleAll/people_soldier(Clone)/2d people info/Name: 迷宫守卫", s[5]);
        Assert.DoesNotContain("window: Maze(Clone)", s[5]);
        Assert.DoesNotContain("Exception", o);
    }
}
