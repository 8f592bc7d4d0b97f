using UnityEngine;
using Xunit;

// The escort (HxGangEscort): the guild page's tab Tab_6 shows the ship (6202): its status, the info list, the time left; the
// explain page; Enter's tip joins it (6203): the escort's window (62, ChargeDart) with the identity, points, lists and ranking,
// damaging the ship (6204; too few points: a tip), attacking a player (6205: a fight, the boats aside meanwhile), clearing the
// cool-down (6206), closing back to the guild page; when the ship arrives the accounts (6801, window 68) open, whose confirm
// doubles the reward (6802).
[Collection("InGame")]
public class EscortTests
{
    const string P = "Tong_Page(Clone)/Tong_Main_Page/Page6/";
    const string D = "ChargeDart(Clone)/";
    const string A = "ChargeDartAccounts(Clone)/";

    public EscortTests(InGame game) { }

    static string[] Do(params string[] commands)
    {
        // Each command's output gets its own line before the split, so s[n] is the n-th screen
        // across all the commands.
        string o = "";
        foreach (var c in commands) o += Player.Do(c) + "\n";
        return o.Split("scene: Main");
    }

    // The guild page from the menu (founding a guild first when the player has none), as the guild page's logic shows it.
    static void OpenGuildPage()
    {
        const string L = "Tong_Invite_Window(Clone)/Tong_Initiation/Tong_Create/";
        Do("click Game/Menu_V/Game_menu_v_Tong", "wait 1");
        // A guild is founded only when the create button shows. Otherwise the player's existing
        // guild is kept.
        if (GameObject.Find(L + "Create_Btn") != null) Do("click " + L + "Name_Box", "type 蜀汉", "click " + L + "Copper", "click " + L + "Create_Btn", "wait 1");
        var show = InGame.Obj("EventFrom", "HxTongPanel", "EventNode", "TongPanel", "EventThingsName", "Show", "EventParam", "Tong");
        // The show event is posted directly, so the page opens the same way whether the guild was
        // just founded or was already there.
        NotificationCenter.DefaultCenter().PostNotification(null, "on_tong_page_message_come", show);
    }

    const string Join = "click " + P + "Explain/Page6_Escort_Car_instruct_box/Page6_Escort_Car_instruct_sure_button";

    [Fact]
    public void TheShipExplainJoiningClosingDamagingAttackingAndTheAccounts()
    {
        // The click layer is reset first, since an earlier test in the shared game may have left
        // it raised.
        ClickLayer.NowClickLayer = 0;
        OpenGuildPage();
        var s = Do("click Tong_Page(Clone)/Tong_Main_Page/Tab_6", "wait 1", "screen", "click " + P + "Explain_Btn", "screen", "click " + P + "Explain/Close_Btn",
            "click " + P + "Enter_Btn", Join, "wait 1", "screen", "click " + D + "Close_Btn", "wait 1", "screen");
        Assert.Contains(P + "Car_Status/Page6_Contents_List/Page6_Title_Car_Quality_Text: 橙色", s[1]);
        Assert.Contains(P + "Info_List/Text: 13:00 海军货船起航", s[1]);
        Assert.Contains(P + "Explain/Page6_Escort_Car_instruct_box/Group/Text: 海上运输活动规则：", s[2]);
        Assert.Contains(D + "Identity: 当前身份：劫船方", s[3]);
        Assert.Contains(D + "Player_List/playerInfo_0/ChargeDart_Page_Name: 孙策", s[3]);
        Assert.Contains(D + "Rank_List/rankInfo_0/ChargeDartList_Name: 黄巾军", s[3]);
        Assert.DoesNotContain("window: Tong_Page(Clone)", s[3]);                           // the guild page closes on joining
        Assert.DoesNotContain("window: ChargeDart(Clone)", s[4]);                         // closing: the main scene
        Assert.DoesNotContain("window: Tong_Page(Clone)", s[4]);
        // Closing the escort's window gives the click layer back to the main scene.
        Assert.Equal(0, ClickLayer.NowClickLayer);
        Assert.DoesNotContain("Exception", string.Join("", s));

        // The guild page is opened again from the menu, because the first run ended in the main
        // scene with neither window open.
        OpenGuildPage();
        // wait 12 lets the attack's fight reach its win page. wait 121 outlasts the cool-down and
        // lets the ship arrive, which opens the accounts.
        s = Do("click Tong_Page(Clone)/Tong_Main_Page/Tab_6", "wait 1", "click " + P + "Enter_Btn", Join, "wait 1",
            "click " + D + "UseToCar_Btn", "click " + D + "UseToCar_Btn", "screen", "click " + D + "Player_List/playerInfo_0/ChargeDart_Page_Attack_Btn", "wait 12", "screen",
            "click Fight/ModleAll/Fight_Win(Clone)/Close_Btn", "wait 1", "click " + D + "Clean_Btn", "wait 121", "screen", "click " + A + "Confirm_Btn", "wait 1", "screen");
        Assert.Contains(D + "Points: 24", s[1]);
        Assert.Contains("MyMsgObj/Tip: 点数不足", s[1]);
        Assert.Contains("Fight/ModleAll/Fight_Win(Clone)", s[2]);
        Assert.DoesNotContain(D + "Boats/Boat_Name", s[2]);                                // aside while fighting
        Assert.Contains(D + "Cool_Tip: 攻击冷却中", s[2]);
        Assert.Contains("server: 6206", s[2]);
        Assert.Contains(A + "Rob_Bang/Rob_Bang_00/Rob_Bang_Sub_title_BangName: 黄巾军", s[3]);
        Assert.Contains(A + "UserObj/UserObj_Sub_Name: 赵云", s[3]);
        Assert.DoesNotContain("window: ChargeDart(Clone)", s[3]);
        Assert.Contains("MyMsgObj/Tip: 已领取双倍奖励", s[4]);
        Assert.Contains("Top_Info/Gold_Text: 450", s[4]);
        Assert.DoesNotContain("window: ChargeDartAccounts(Clone)", s[4]);
        Assert.DoesNotContain("Exception", string.Join("", s));
        // Reset again at the end so the next test in the shared game starts on layer 0.
        ClickLayer.NowClickLayer = 0;
    }
}
