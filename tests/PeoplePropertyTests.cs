/*
 * Two tests: the first runs a separate Player process and reads its screen dumps by slice; the
 * second drives the in-process game through Player.Do and checks the last request GameServer
 * recorded. Choosing titles and committing sends 4502 with the chosen ids joined by "|", after
 * which the logic holds both titles and the second title object is drawn.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The people property window (HxPeopleProperty, People_Property + Game_People_Common): the menu icon opens it with
// the lineup's heroes (赵云, 关羽) by head; a head or a slide chooses one; star up asks the server (4501); the title
// page lists the role's titles and wears the chosen ones through the server (4502).
[Collection("InGame")]
public class PeoplePropertyTests
{
    const string Win = "People_Property(Clone)/People_Property/";
    const string Heads = "People_Property(Clone)/Game_People_Common(Clone)/";
    const string Name = Win + "People_Property_Center/People_Property_Center_User_Name: ";
    const string SkillTwo = Win + "People_Property_right/People_Property_right_Skill_Buttom/People_Property_right_Skill_Two_Name: ";

    /// <summary>
    /// The fixture is taken and not kept; asking for it places the class in the shared InGame
    /// collection.
    /// </summary>
    public PeoplePropertyTests(InGame game) { }

    [Fact]
    public void HeadsAndSlideChooseAHeroStarUpShowsItsSecondSkillCloseCloses()
    {
        // Five screen commands: on opening, after head 1, after the slide, after star up, and
        // after close.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_V/Game_menu_v_PeopleProperty", "wait 1", "screen",
            "click " + Heads + "People_Property_Head_1", "screen",
            "drag " + Heads + "People_Property_Slip -100", "screen",
            "click " + Win + "People_Property_right/People_Property_right_star_up_btn", "wait 0.5", "screen",
            "click " + Win + "Close_Btn", "wait 1", "screen"));
        // s[1] is the window as it opens, with the first hero chosen.
        string[] s = o.Split("scene: Main");
        Assert.Contains(Heads + "People_Property_Head_1/People_Property_Name: 关羽", s[1]);
        Assert.Contains(Name + "赵云", s[1]);
        Assert.Contains(Win + "People_Property_right/People_Property_Center_Profession_Text: 肉盾", s[1]);
        Assert.Contains(Name + "关羽", s[2]);
        Assert.Contains(Win + "People_Property_Center/People_Property_Center_Life_Qualification_Num: 1.1", s[2]);
        Assert.Contains(Name + "赵云", s[3]);                                  // slid on to the next, round to the first
        Assert.DoesNotContain(SkillTwo, s[3]);
        // The star-up request falls in s[3] because it is printed after that dump and before the
        // next.
        Assert.Contains("server: 4501", s[3]);
        Assert.Contains(SkillTwo + "雷击", s[4]);                              // two stars: its second skill
        Assert.DoesNotContain("People_Property(Clone)", s[5]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void TitlePageListsTheRoleTitlesAndWearsTheChosenOnes()
    {
        const string Page = Win + "Title_Page/";
        Player.Do("click Game/Menu_V/Game_menu_v_PeopleProperty");
        Player.Do("wait 1");
        Player.Do("click " + Win + "People_Property_right/People_Property_Title_Btn");
        // Player.Do returns what the command printed, so the tab click and the screen dump are
        // searched together.
        string s = Player.Do("click " + Page + "Title_Page_Tabs/Title_Tab_Mine") + Player.Do("screen");
        Assert.Contains(Page + "Title_List_Back/Content/Title_Page_List_Obj(Clone)/Title_Page_List_Obj_Title: 百战之将", s);
        Assert.DoesNotContain("一方豪强", s);                                    // not the role's

        // A second title entry is chosen in addition to the first.
        Player.Do("click " + Page + "Title_List_Back/Content/Title_Page_List_Obj(Clone)#2");
        Player.Do("click " + Page + "Title_Page_Btns/Title_Commit_Btn");
        // The latest request, as its code and its text.
        var (code, request) = GameServer.Requests.Last();
        Assert.Equal("4502", code);
        Assert.Contains("title:1|title:2", request);
        Assert.Equal(2, HxPeopleProperty.instance().heroTitleList.length);    // both worn
        Assert.True(GameObject.Find(Win + "People_Property_Center/Title_Root/TitleObj2").renderer.enabled);

        Player.Do("click " + Page + "Title_Page_Btns/Title_Close_Btn");
        Player.Do("wait 1");
        Player.Do("click " + Win + "Close_Btn");
        Player.Do("wait 1");
        // Find gives null once the window is destroyed.
        Assert.Null(GameObject.Find("People_Property(Clone)"));
    }
}
