using Xunit;

// Servants (HxGripServant): the main scene's Game/Game_menu_Btn_Grip opens window 38 (Grip, its new screen class Grip): my servants,
// the players to grip and those to ask for help (3801, 3802, 3810); pressing one through the explain page (3805); searching by name
// (an empty name: its tip, nothing sent; 3807) and gripping the one found through the explain page with its tick (3806); gripping
// from the list (3808), asking for help (3812), closing. The black shop's servants' page: dealing with a servant (release, 3804).
public class ServantTests
{
    /// <summary>
    /// Path prefixes: G for the Grip window, X for the explain page, S for the black shop's
    /// servants' page.
    /// </summary>
    const string G = "Grip(Clone)/Grip/", X = "MyServant_Explain(Clone)/MyServant_Explain/", S = "BlackShop(Clone)/BlackShop/BlackShop_Slaver_Page/";

    [Fact]
    public void ServantsArePressedSearchedGrippedAndHelpAskedAndTheBlackShopPageReleasesOne()
    {
        // Each "screen" closes a part of the output. The asks of the commands after it fall into
        // that same part.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Game_menu_Btn_Grip", "wait 1", "screen",
            "click " + G + "MyServant_List/Grip_MyServantItem(Clone)#1/MyServant_Press", "wait 0.5", "screen", "click " + X + "Confirm_Btn", "wait 0.5",
            "click " + G + "SearchServants/SearchServants_Search_Btn", "screen",
            "click " + G + "SearchServants/SearchServants_Name", "type 曹操", "click " + G + "SearchServants/SearchServants_Search_Btn", "wait 0.5", "screen",
            "click " + G + "SearchServants/SearchServants_PlayerInfo/SearchServants_Button", "wait 0.5", "screen",
            "click " + X + "MyServant_Explain_SelectBox/MyServant_Explain_Box", "click " + X + "Confirm_Btn", "wait 0.5",
            "click " + G + "SearchServants/SearchServants_PlayerInfo/SearchServants_Button", "wait 0.5", "screen",
            "click " + G + "Grasping_List/Grip_GraspingServantItem(Clone)#1/Grasping_Dekaron", "wait 0.5",
            "click " + G + "RequestHelp_List/Grip_RequestHelpItem(Clone)/RequestHelp_Save", "wait 0.5", "screen",
            "click " + G + "Close_Btn", "wait 1", "click Game/Menu_V/Game_menu_v_BlackShop", "wait 1",
            "click BlackShop(Clone)/BlackShop/BlackShop_bg/BlackShop_Top_Btn/GatherHero_Button_Title3", "wait 0.5",
            "click " + S + "MyServantInforItem0/HeadMap", "wait 0.5", "click " + S + "MyServantInforItem0/MySlaver_btn_Release", "screen",
            "click " + S + "BlackShop_Slaver_dealwith/BBlackShop_Slaver_dealwith_sure", "wait 0.5", "screen"));
        // s[n] is the n-th screen followed by the server asks of the commands after it. s[0] is
        // the lead-in.
        string[] s = o.Split("scene: Main");
        Assert.Contains(G + "MyServant_List/Grip_MyServantItem(Clone)/Info: 声望：50  剩余：02:00", s[1]);
        Assert.Contains(G + "Grasping_List/Grip_GraspingServantItem(Clone)/Info: 等级：20  身份：主人", s[1]);
        Assert.Contains(G + "RequestHelp_List/Grip_RequestHelpItem(Clone)/Name: 张飞", s[1]);
        Assert.Contains(X + "MyServant_Explain_Text: 抽干仆人[张角]立刻获得大量声望，你确定抽干他？抽干他需要花费75钻石。", s[2]);
        // Confirm_Btn ran after screen 2, so its ask lands in s[2].
        Assert.Contains("server: 3805", s[2]);                                                // a command's asks come before the next screen
        Assert.Contains("MyMsgObj/Tip: 输入玩家名字不能为空！", s[3]);                          // an empty name: nothing asked
        // The empty search ran after screen 2. Any ask from it would show in s[2].
        Assert.DoesNotContain("server: 3807", s[2]);
        Assert.Contains(G + "SearchServants/SearchServants_PlayerInfo/SearchServants_ButtonTf: 抢仆", s[4]);
        Assert.Contains(X + "MyServant_Explain_Text: 点抓一次不论成功与否，均消耗50钻石。", s[5]);
        // Splitting gives one part more than the matches, so 3 parts means 3806 was asked twice.
        Assert.Equal(3, o.Split("server: 3806").Length);                                      // through the page, then at once (ticked)
        // With the box ticked, the second grip goes to the server without the explain page.
        Assert.DoesNotContain("window: MyServant_Explain", s[6]);
        Assert.Contains("server: 3808", s[6]);
        Assert.Contains("MyMsgObj/Tip: 求救已发出", s[7]);
        Assert.Contains(S + "BlackShop_Slaver_dealwith/BlackShop_Slaver_dealwith_contents_text: 你实在太仁慈了，确定要将[张角]释放吗？\n当前可获得50声望。", s[8]);
        // After Grip is closed, only the black shop window is open.
        Assert.DoesNotContain("window: Grip", s[8]);
        Assert.Contains("server: 3804", s[8]);
        Assert.Contains("MyMsgObj/Tip: 释放了仆人，获得声望50", s[9]);
        Assert.DoesNotContain("Exception", o);
    }
}
