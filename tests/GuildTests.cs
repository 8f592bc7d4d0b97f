/*
 * Each test runs one Play.Run script and splits the output on "scene: Main", so s[n] is the nth
 * screen dump together with the log lines after it. Tests that begin with ToList stay in the guild
 * list. Tests that begin with InPage found 蜀汉 first and then work inside the guild page, reaching
 * its tabs through Tab_n. Counts of names or requests use Regex.Matches over one slice or over the
 * whole output.
 */
using System.Text.RegularExpressions;
using Xunit;

// The guild (联盟, HxFoundGang / HxGangPanel): the menu icon Game_menu_v_Tong opens the list of guilds (1101, window 48
// Tong_Invite_Window) for one in no guild: applying and taking it back (1102), founding with a typed name (1103;
// an empty name: its tip). The guild's page (1111, window 11 Tong_Page): members, a member's menu, kicking with its ask
// page, handing over the leadership and leaving; the dojo (1151 to 1157); the soul balls (1141, 1142) and the prestige (1131, 1132).
public class GuildTests
{
    const string L = "Tong_Invite_Window(Clone)/Tong_Initiation/";
    const string M = "Tong_Page(Clone)/Tong_Main_Page/";
    /// <summary>
    /// Shared start: first server, four seconds for the main scene, then the guild icon opens the
    /// list.
    /// </summary>
    static readonly string[] ToList = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4", "click Game/Menu_V/Game_menu_v_Tong", "wait 1");
    /// <summary>
    /// Extends ToList by typing 蜀汉, choosing Copper and creating, so the guild page is already open
    /// when a test's own steps begin.
    /// </summary>
    static readonly string[] InPage = ToList.Then("click " + L + "Tong_Create/Name_Box", "type 蜀汉", "click " + L + "Tong_Create/Copper", "click " + L + "Tong_Create/Create_Btn", "wait 1");

    [Fact]
    public void TheListApplyingAndFoundingWithATypedName()
    {
        // Three dumps: the list; after clicking element2 (applying) and element3, already applied
        // in s[1] (taking it back); after founding with Gold.
        string o = Play.Run(ToList.Then("screen", "click " + L + "Tong_List/element2/Tong_List_Element_Button_BG", "click " + L + "Tong_List/element3/Tong_List_Element_Button_BG", "screen",
            "click " + L + "Tong_Create/Name_Box", "type 蜀汉", "click " + L + "Tong_Create/Gold", "click " + L + "Tong_Create/Create_Btn", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(L + "Tong_List/element1/Tong_List_Element_BG/Tong_List_Element_Name_Text: 桃园结义", s[1]);
        Assert.Contains(L + "Tong_List/element3/Tong_List_Element_Button_BG/Tong_List_Element_Button_Text: 已经申请", s[1]);
        Assert.Contains(L + "Tong_List/element2/Tong_List_Element_Button_BG/Tong_List_Element_Button_Text: 已经申请", s[2]);
        // element3 back to 申请加入 shows the application was taken back.
        Assert.Contains(L + "Tong_List/element3/Tong_List_Element_Button_BG/Tong_List_Element_Button_Text: 申请加入", s[2]);
        Assert.Contains("MyMsgObj/Tip: 联盟创建成功：蜀汉", s[3]);
        // Founding closes the list window and opens the guild page in its place.
        Assert.DoesNotContain("Tong_Invite_Window(Clone)", s[3]);
        Assert.Contains(M + "Page1/Tong_Info/Tong_Info_Title_Tong_Name_Box/Tong_Name_Value: 蜀汉", s[3]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void FoundingWithAnEmptyNameShowsItsTip()
    {
        // Create is clicked with the name box never typed in.
        string o = Play.Run(ToList.Then("click " + L + "Tong_Create/Create_Btn", "wait 1", "screen"));
        Assert.Contains("MyMsgObj/Tip: 请输入联盟名称", o);
        Assert.DoesNotContain("server: 1103", o);
        // The list window stays open after the refused create.
        Assert.Contains("window: Tong_Invite_Window(Clone)", o);
    }

    [Fact]
    public void TheMembersKickingTheNoticeAndLeaving()
    {
        const string P = M + "Page1/";
        // Four dumps: the member list; member #3's menu with the kick ask page; after confirming
        // the kick and typing a notice; after handing leadership to member #2 through the same ask
        // page and then leaving.
        string o = Play.Run(InPage.Then("screen", "click " + P + "Member_List/Tong_Page1_Member_Info(Clone)#3/Member_Btn", "click " + P + "Tong_Page1_Leader_Click_Menu/KickOut_Btn", "screen",
            "click " + P + "Kick_Ask_Page/Sure_Btn", "click " + P + "Self_Info_Fix/Self_Info/Notice_Info/Tong_Main_Page_Edit_Notice_Btn", "type 今晚集合", "wait 1", "screen",
            "click " + P + "Member_List/Tong_Page1_Member_Info(Clone)#2/Member_Btn", "click " + P + "Tong_Page1_Leader_Click_Menu/LeaderGiven_Btn", "click " + P + "Kick_Ask_Page/Sure_Btn",
            "click " + P + "Self_Info_Fix/Self_Info/Btn/Tong_Main_Page_Leave_Tong_Btn", "click " + P + "Leave_Tong_Page/Sure_Btn", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        // Three member names before the kick, and two after it in s[3].
        Assert.Equal(3, Regex.Matches(s[1], "Tong_Player_Info_Name: ").Count);
        Assert.Contains(P + "Self_Info_Fix/Self_Info/Text/Person_Info_Duty_Value: 盟主", s[1]);
        Assert.Contains(P + "Kick_Ask_Page/Text: 踢除张飞会扣除80点贡献值", s[2]);
        Assert.Equal(2, Regex.Matches(s[3], "Tong_Player_Info_Name: ").Count);
        // The notice value keeps its leading spaces, so the match has to include them.
        Assert.Contains("Tong_Notice_Value:                 今晚集合", s[3]);
        Assert.Contains("MyMsgObj/Tip: 您已离开联盟", s[4]);
        // Leaving closes the guild page.
        Assert.DoesNotContain("Tong_Page(Clone)", s[4]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void TheDojoQualityUpHelpAndTheNoticePage()
    {
        const string D = M + "Page4/";
        // Four dumps: the dojo tab; the notice page after a free and a first gold quality-up;
        // after ticking Check_Btn, confirming and a second gold quality-up that shows no notice;
        // after cheering member #1 and refusing help 1.
        string o = Play.Run(InPage.Then("click " + M + "Tab_4", "wait 1", "screen", "click " + D + "Enemy/Tong_Daojo_Right_Enemy_Info_Btn_Level_Up_Free", "click " + D + "Enemy/Gold_LvUp_Btn", "screen",
            "click " + D + "LvUp_Notice/Check_Btn", "click " + D + "LvUp_Notice/Sure_Btn", "wait 1", "click " + D + "Enemy/Gold_LvUp_Btn", "wait 1", "screen",
            "click " + D + "Member_Drag/Tong_Dojo_Member(Clone)#1/Btn_Give_Help", "click " + D + "Help_Info/Help_1/Refuse_Help_Btn", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(D + "Enemy/Enemy_Info/Name: 吕布", s[1]);
        Assert.Contains(D + "Help_Info/Help_1/Player_Name: 关羽", s[1]);
        Assert.Contains(D + "Member_Drag/Tong_Dojo_Member(Clone)/Member_State_Info: 不在线", s[1]);
        Assert.Contains(D + "Enemy/Enemy_Info/Quality/Tong_Daojo_Right_Enemy_Info_Quality_Purple: 紫", s[2]);
        Assert.Contains(D + "LvUp_Notice/Text: 是否花费20金币提升敌将品质？", s[2]);
        // Counted over the whole output: the free quality-up, the one confirmed on the notice page
        // and the one sent without the notice make three 1152 requests.
        Assert.Equal(3, Regex.Matches(o, "server: 1152").Count);                                // free, for gold, then gold without the notice
        Assert.Contains("Top_Info/Gold_Text: 480", s[3]);
        Assert.DoesNotContain(D + "LvUp_Notice/Text", s[3]);
        Assert.Contains(D + "Member_Drag/Tong_Dojo_Member(Clone)/Member_State_Info: 已助威", s[4]);
        // The refused help entry is gone from the dojo.
        Assert.DoesNotContain(D + "Help_Info/Help_1/Player_Name", s[4]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void TheSoulBallsStrengthenAndThePrestigeFlags()
    {
        const string S = M + "Page3/", W = M + "Page2/";
        // Seven dumps: ball 1's info; the strengthen window opened by Gold_Btn; after
        // strengthening; chapter 1 after Left_Btn, with building #1's info; after the shield and
        // flag #2; after the locked chapter click; the main scene after closing the page and
        // clicking Gang_Addition.
        string o = Play.Run(InPage.Then("click " + M + "Tab_3", "wait 1", "click " + S + "Tong_Soul/Ball_1/Ball_Back", "screen", "click " + S + "Ball_Info/Close_Btn",
            "click " + S + "Tong_Soul/Gold_Btn", "screen", "click " + S + "Strengthen_Window/Strengthen_Btn", "wait 1", "screen",
            "click " + M + "Tab_2", "wait 1", "click " + W + "GameLevels/GameLevels_Small_Back/Left_Btn", "wait 1", "click " + W + "GameLevels/Small_Map/Weiming_Map(Clone)#1/Building", "screen",
            "click " + W + "Weiming_Info/Shield", "click " + W + "GameLevels/Small_Map/Weiming_Map(Clone)#2/flag", "wait 1", "screen", "click " + W + "GameLevels/seaMap/Lock_Chapter", "screen",
            "click " + M + "RightTop/Close_Btn", "wait 1", "click Game/Gang_Addition", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(S + "Ball_Info/Addtion_Value: 攻击+3%", s[1]);
        Assert.Contains(S + "Tong_Soul/Total_Soul: 1500", s[1]);
        Assert.Contains(S + "Strengthen_Window/Tong_Soul_Strengthen_Cost_Money: 20金币", s[2]);
        Assert.Contains("MyMsgObj/Tip: 武魂强化成功", s[3]);
        Assert.Contains(S + "Tong_Soul/Ball_1/Ball_Level: LV.4", s[3]);
        Assert.Contains(W + "GameLevels/GameLevels_Small_Back/Title: 第1章", s[4]);
        Assert.Contains(W + "Weiming_Info/Text: 桃园", s[4]);
        Assert.Contains("MyMsgObj/Tip: 联盟旗帜已激活", s[5]);
        Assert.Contains("MyMsgObj/Tip: 您需要先解锁该关卡才能激活联盟旗帜!", s[6]);
        Assert.Contains("Game/Gang_Addition_Tips/Gang_info_tips: 攻击+4%", s[7]);          // the main scene's guild icons came with the guild's info
        Assert.DoesNotContain("Exception", o);
    }
}
