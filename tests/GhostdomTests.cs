using Xunit;

// The ghostdom (鬼域, HxGhostlands, window 73 Ghostlands): the menu's second row icon Game_menu_down2_Ghostlands opens it with the
// layer's eight maps, the stars, rank and entries (7301); a locked map shows its tip; an open one asks through the enter tip and
// enters (7303): the window closes and the main scene becomes the map's scene (the title, the left-top panel with the first downers
// and the rewards, whose button describes its item); 离开 gives the main scene back.
public class GhostdomTests
{
    const string W = "Ghostlands(Clone)/";
    const string Page = W + "Ghostdom_middle/Ghostdom_Drag_Back/Ghostdom_Content/Ghostdom_Page/";

    [Fact]
    public void EnterAMapSeeItsSceneAndLeave()
    {
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_H/Game_menu_h_ExpandSystem", "wait 1", "click Game/Menu_Down/DownBtns2/Game_menu_down2_Ghostlands", "wait 2", "screen",
            "click " + Page + "Ghostdom_Item4/Ghostdom_Bg", "click " + Page + "Ghostdom_Item3/Ghostdom_Bg", "screen",
            "click " + W + "Ghostlands_enter_tip/Ghostlands_enter_tip_tip_sure", "wait 1", "screen",
            "click GhostdomScence/GhostdomLeftTopPanel(Clone)/Content/GhostdomLeftTopPanel_reward_one", "wait 1", "screen",
            "click UIPropDescripbe/Des_Instruct/Des_instruct_box/Des_instruct_close", "click GhostdomScence/GhostdomClose(Clone)", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(Page + "Ghostdom_Item3/Ghostdom_TitleBg_text: 奈何桥", s[1]);
        Assert.Contains(Page + "Ghostdom_Item1/Ghostdom_over_tag: 已通关", s[1]);
        Assert.Contains(W + "Ghostdom_enter_num: 2", s[1]);
        Assert.Contains("MyMsgObj/Tip: 该地图尚未开启", s[2]);                              // the locked map
        Assert.Contains(W + "Ghostlands_enter_tip/Ghostlands_enter_tip_tip_sure: 确定", s[2]);
        Assert.DoesNotContain("window: Ghostlands(Clone)", s[3]);
        Assert.Contains("GhostdomScence/GhostdomTopTitle(Clone)/GhostdomTopTitle_Name: 奈何桥", s[3]);
        Assert.Contains("GhostdomScence/GhostdomLeftTopPanel(Clone)/StarDown/GhostdomLeftTopPanel_lv_name: Lv.45  关羽", s[3]);
        Assert.DoesNotContain("Game/Menu_V", s[3]);                                            // the main menu hidden
        Assert.Contains("Des_instruct_equip_drug_tips: 皮甲", s[4]);
        Assert.DoesNotContain("GhostdomScence/", s[5]);
        Assert.Contains("Game/Menu_V", s[5]);
        Assert.DoesNotContain("Exception", o);
    }
}
