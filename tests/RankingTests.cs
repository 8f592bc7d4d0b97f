using UnityEngine;
using Xunit;

// The ranking (HxRanking, Ranking_* scripts): the menu icon Game/Menu_V/Game_menu_v_Ranking opens window 12 with the
// level list from the game server (1301); a row shows its role (Ranking_Role_Info), a head asks for its list, a name
// is searched in the list (the page it is on), closing.
[Collection("InGame")]
public class RankingTests
{
    const string R = "Ranking(Clone)/";
    /// <summary>
    /// The ranking rows; each row's name is appended to this.
    /// </summary>
    const string Rows = R + "Ranking_cut_bg/Ranking_cut_set/";

    public RankingTests(InGame game) { }

    static void Open()
    {
        Player.Do("click Game/Menu_V/Game_menu_v_Ranking");
        Player.Do("wait 1");
    }

    [Fact]
    public void ListRoleInfoHeadSearchAndClose()
    {
        Open();
        string s = Player.Do("screen");
        Assert.Contains(R + "Ranking_Title/Ranking_message_txt_2: 主角名称", s);
        Assert.Contains(Rows + "Ranking_message1/Ranking_message_txt_2: 关羽", s);
        Assert.Contains(R + "Ranking_my_pos: 我的名次：11", s);
        // When the window opens, it shows the first row's role.
        Assert.NotNull(GameObject.Find(R + "Ranking_Role_Info/people_lvbu(Clone)"));      // the first's role

        Player.Do("click " + Rows + "Ranking_message1/Ranking_message_button");
        // Clicking a row swaps the shown model rather than adding a second one.
        Assert.Null(GameObject.Find(R + "Ranking_Role_Info/people_lvbu(Clone)"));
        Assert.NotNull(GameObject.Find(R + "Ranking_Role_Info/people_guanyu(Clone)"));
        Assert.True(GameObject.Find(Rows + "Ranking_message1/Ranking_message_button/Selected").renderer.enabled);
        // Without this click the row's menu would take the clicks that follow.
        Player.Do("click Game_Container_Root/Game_Container");                             // the row's menu, clicked away

        Player.Do("click " + R + "Ranking_Head_Press");
        // The head asks for its list as soon as it is clicked, before the wait.
        Assert.Contains("\"type\":\"Press\"", GameServer.Requests[GameServer.Requests.Count - 1].request);
        Player.Do("wait 0.5");
        // After half a second the pressed head has moved to y 5.1.
        Assert.Equal(5.1f, GameObject.Find(R + "Ranking_Head_Press").transform.localPosition.y);

        Player.Do("click " + R + "Ranking_search_name");
        Player.Do("type 赵云");
        Player.Do("click " + R + "Ranking_Search_Btn");                                   // rank 11: the second page
        Assert.Equal(-3f, GameObject.Find(R + "Ranking_cut_bg").transform.position.y);

        Player.Do("click " + R + "Close_Btn");
        Player.Do("wait 1");
        Assert.Null(GameObject.Find("Ranking(Clone)"));
    }

    [Fact]
    public void SearchingAnEmptyNameShowsItsTipAndSendsNothing()
    {
        Open();
        // The click's own output is kept, so a tip that is gone by the time of "screen" still
        // counts.
        string s = Player.Do("click " + R + "Ranking_Search_Btn") + Player.Do("screen");
        Assert.Contains("MyMsgObj/Tip: 请输入玩家名称", s);
        Assert.DoesNotContain("排行榜中没有该玩家", s);                                   // the logic was not asked
        Player.Do("click " + R + "Close_Btn");
        // The window is closed because the InGame collection shares the scene with the next test.
        Player.Do("wait 1");
    }
}
