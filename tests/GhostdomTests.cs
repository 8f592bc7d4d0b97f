using Xunit;

// The ghostdom (鬼域, HxGhostlands, window 73 Ghostlands): the menu's second row icon Game_menu_down2_Ghostlands opens it with the
// layer's eight maps, the stars, rank and entries (7301); a locked map shows its tip; an open one asks through the enter tip and
// enters (7303): the window closes and the main scene becomes the map's scene (the title, the left-top panel with the first downers
// and the rewards, whose button describes its item); 离开 gives the main scene back. The layer's box gains its reward (7309), the
// stars' box lists theirs (7310) and gains one (7311); in the scene the star level is refreshed free (7306) and made five stars for
// diamonds (7307) through the tips page, and the node's 挑战 plays its fight (7308).
public class GhostdomTests
{
    const string W = "Ghostlands(Clone)/";
    /// <summary>
    /// The scrolling page that holds the layer's map items, Ghostdom_Item&lt;n&gt;.
    /// </summary>
    const string Page = W + "Ghostdom_middle/Ghostdom_Drag_Back/Ghostdom_Content/Ghostdom_Page/";

    [Fact]
    public void EnterAMapSeeItsSceneAndLeave()
    {
        // The ghostdom icon is on the menu's second row, so the expand button is clicked first.
        // The locked Item4 is clicked before the open Item3, so the third screen shows both the
        // lock tip and Item3's enter tip.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_H/Game_menu_h_ExpandSystem", "wait 1", "click Game/Menu_Down/DownBtns2/Game_menu_down2_Ghostlands", "wait 2", "screen",
            "click " + W + "Ghostdom_LevelRewardBox/Ghostdom_LevelRewardBox_Btn", "click " + W + "Ghostdom_StarsRewardBox",
            "click " + W + "Ghostdom_RewardList/Item1/MyRewardItem_Recevie_Button", "wait 1", "screen", "click " + W + "Ghostdom_RewardList/Close_Btn",
            "click " + Page + "Ghostdom_Item4/Ghostdom_Bg", "click " + Page + "Ghostdom_Item3/Ghostdom_Bg", "screen",
            "click " + W + "Ghostlands_enter_tip/Ghostlands_enter_tip_tip_sure", "wait 1", "screen",
            "click GhostdomScence/GhostdomLeftTopPanel(Clone)/Content/GhostdomLeftTopPanel_reward_one", "wait 1", "screen",
            "click UIPropDescripbe/Des_Instruct/Des_instruct_box/Des_instruct_close",
            "click GhostdomScence/GhostdomBtns(Clone)/GhostdomBtn_Refresh_Level", "click GhostdomScence/GhostdomTips(Clone)/Ghostdom_Tip/Ghostdom_Tip_sure",
            "click GhostdomScence/GhostdomBtns(Clone)/GhostdomBtn_Five_Star", "click GhostdomScence/GhostdomTips(Clone)/Ghostdom_Tip/Ghostdom_Tip_sure",
            "click GhostdomScence/GhostdomFightTag(Clone)", "wait 3", "screen", "click Fight/ModleAll/Fight_Skip_Btn(Clone)", "wait 3",
            "click Fight/ModleAll/Fight_Win(Clone)/Close_Btn", "wait 1", "click GhostdomScence/GhostdomClose(Clone)", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(Page + "Ghostdom_Item3/Ghostdom_TitleBg_text: 奈何桥", s[1]);
        Assert.Contains(Page + "Ghostdom_Item1/Ghostdom_over_tag: 已通关", s[1]);
        Assert.Contains(W + "Ghostdom_enter_num: 2", s[1]);
        Assert.Contains(W + "Ghostdom_LevelRewardBox/State: 可领取", s[1]);
        // Gaining the layer's reward removes its state label rather than changing the label's
        // text.
        Assert.DoesNotContain(W + "Ghostdom_LevelRewardBox/State", s[2]);                    // the layer's reward gained
        Assert.Contains(W + "Ghostdom_RewardList/Item1/MyRewardItem_Recevie_Button_get: 已领取", s[2]);
        Assert.Contains("MyMsgObj/Tip: 获得：星石x2", s[2]);
        Assert.Contains("MyMsgObj/Tip: 该地图尚未开启", s[3]);                              // the locked map
        Assert.Contains(W + "Ghostlands_enter_tip/Ghostlands_enter_tip_tip_sure: 确定", s[3]);
        // Entering a map closes the window, so no Ghostlands window remains in the scene.
        Assert.DoesNotContain("window: Ghostlands(Clone)", s[4]);
        Assert.Contains("GhostdomScence/GhostdomTopTitle(Clone)/GhostdomTopTitle_Name: 奈何桥", s[4]);
        Assert.Contains("GhostdomScence/GhostdomLeftTopPanel(Clone)/StarDown/GhostdomLeftTopPanel_lv_name: Lv.45  关羽", s[4]);
        Assert.DoesNotContain("Game/Menu_V", s[4]);                                            // the main menu hidden
        Assert.DoesNotContain("Ghostdom_Tip_sure", s[4]);                                      // the tips page hidden until asked
        Assert.Contains("Des_instruct_equip_drug_tips: 皮甲", s[5]);
        Assert.Contains("GhostdomBtns(Clone)/GhostdomBtn_Free_Refresh_Text: 1", s[6]);          // a free refresh, then five stars for 50
        Assert.Contains("Top_Info/Gold_Text: 450", s[6]);
        // The screen is taken three seconds into the fight, before the skip, so the enemy's name
        // is still on it.
        Assert.Contains("Fight/ModleAll/people_soldier(Clone)/2d people info/Name: 奈何桥鬼卒", s[6]);
        // After the fight closes and 离开 is clicked, the ghostdom scene is gone and the main menu
        // is back.
        Assert.DoesNotContain("GhostdomScence/", s[7]);
        Assert.Contains("Game/Menu_V", s[7]);
        Assert.DoesNotContain("Exception", o);
    }
}
