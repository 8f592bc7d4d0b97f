/*
 * Plays one scripted session from the server list into the black shop and checks the text each
 * "screen" command dumps. Play.Run returns the whole output as one string. Splitting it on "scene:
 * Main" gives one chunk per screen, so s[1] to s[8] follow the eight screen commands in order.
 * Each chunk is checked for labels, tips and the server codes logged while it was taken.
 */
using Xunit;

// The black shop (HxBlackShop, window 5: BlackShop_Init, the new black shop buttons) from the menu's Game/Menu_V/Game_menu_v_BlackShop:
// the stores and the log (0501), a grey store's tip (nothing sent), opening (0503), speeding up through the ask page (0505) and
// harvesting (0506); the ships (0502), robbing (0507), the diamonds' refresh through the ask page (0508); the servants' tab; closing.
public class BlackShopTests
{
    const string W = "BlackShop(Clone)/BlackShop/", I = W + "BlackShop_industry/BlackShop_industry_", P = W + "BlackShop_plunder/";

    /// <summary>
    /// Only the button's first segment gets the store prefix, so deeper children must be passed in
    /// full. Store("exp", "unopen", "clickopen_btn") gives I +
    /// "exp/BlackShop_industry_exp_unopen/BlackShop_industry_exp_clickopen_btn". A button of
    /// "opening/BlackShop_industry_copper_ed/BlackShop_industry_copper_harvest" gives
    /// ".../BlackShop_industry_copper_opening/BlackShop_industry_copper_ed/BlackShop_industry_copper_harvest".
    /// </summary>
    static string Store(string n, string page, string button) => I + n + "/BlackShop_industry_" + n + "_" + page + "/BlackShop_industry_" + n + "_" + button;

    [Fact]
    public void StoresAreOpenedSpedUpAndHarvestedShipsRobbedAndRefreshedAndTheWindowCloses()
    {
        // The order matters, since every later index in s counts screen commands. The wait after
        // each tab click lets that tab's page build before its buttons are clicked.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_V/Game_menu_v_BlackShop", "wait 1", "screen",
            "click " + Store("exp", "unopen", "clickopen_btn"), "screen",
            "click " + Store("manua", "unopen", "clickopen_btn"),
            "click " + Store("meritorious_service", "open", "opening/BlackShop_industry_meritorious_service_ing/BlackShop_industry_meritorious_service_acceleration"), "screen",
            "click " + W + "BlackShop_Tip/Sure_Btn", "click " + Store("copper", "open", "opening/BlackShop_industry_copper_ed/BlackShop_industry_copper_harvest"), "screen",
            "click " + W + "BlackShop_bg/BlackShop_Top_Btn/GatherHero_Button_Title1", "wait 1.5", "click " + P + "BlackShop_plunder_building_two/BlackShop_plunder_rob_btn", "screen",
            "click " + P + "BlackShop_plunder_refresh_time_btn", "wait 1.5", "click " + P + "BlackShop_plunder_gold_refresh_btn", "click " + W + "BlackShop_Tip/Sure_Btn", "screen",
            "click " + W + "BlackShop_bg/BlackShop_Top_Btn/GatherHero_Button_Title3", "wait 0.5", "screen",
            "click " + W + "Close_Btn", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        // Only "00:59:5" is matched, so any remaining second from 50 to 59 passes, whatever time
        // the session took to reach this screen.
        Assert.Contains(Store("meritorious_service", "open", "opening/BlackShop_industry_meritorious_service_ing/BlackShop_industry_meritorious_service_time_text") + ": 00:59:5", s[1]);
        Assert.Contains(Store("copper", "open", "opening/BlackShop_industry_copper_text") + ": 贝里 +5000", s[1]);
        // The log row comes from the stores' answer, so its text changes if the answers file
        // changes.
        Assert.Contains(W + "BlackShop_Bottom_logList/BlackShop_Slaver_Bottom_content/BlackShop_LogTipsItem(Clone)/LogTipItem_colorText: 功勋堂07点13分被[曹操]抢走了声望60", s[1]);
        Assert.Contains("MyMsgObj/Tip: 30级开启", s[2]);                                     // the grey store: nothing asked
        Assert.DoesNotContain("server: 0503", s[1]);                                          // a command's asks come before the next screen
        Assert.Contains("server: 0503", s[2]);
        Assert.Contains(Store("manua", "open", "management/BlackShop_industry_manua_management_btn") + ": 经营", s[3]);
        Assert.Contains(W + "BlackShop_Tip/Tip_Text: 立即完成经营需要花费20钻石，确定加速吗？", s[3]);
        Assert.Contains("server: 0505", s[3]);
        // The purse is read on the screen taken after the speed-up's 确定, which comes just before
        // the copper harvest.
        Assert.Contains("Top_Info/Gold_Text: 480", s[4]);
        Assert.Contains(Store("meritorious_service", "open", "opening/BlackShop_industry_meritorious_service_ed/BlackShop_industry_meritorious_service_harvest") + ": 收获", s[4]);
        Assert.Contains("MyMsgObj/Tip: 收获了贝里5000", s[4]);
        Assert.Contains(Store("copper", "open", "management/BlackShop_industry_copper_management_btn") + ": 经营", s[4]);
        Assert.Contains("MyMsgObj/Tip: 掠夺成功，获得声望80", s[5]);
        Assert.Contains(P + "BlackShop_plunder_Page_Up_Info/BlackShop_plunder_Page_Up_Info_plunder_num_Value: 2", s[5]);
        Assert.DoesNotContain(P + "BlackShop_plunder_building_two/", s[5]);                // the robbed ship goes
        Assert.Contains(P + "BlackShop_plunder_building_three/BlackShop_plunder_playerName_text: 刘备", s[5]);
        // As with the stores' timer, only the leading "00:09:5" is matched, so the exact second
        // does not matter.
        Assert.Contains(P + "BlackShop_plunder_time_ing: 冷却时间：00:09:5", s[6]);
        Assert.Contains(P + "BlackShop_plunder_building_two/BlackShop_plunder_playerName_text: 董卓", s[6]);
        // Splitting on a code yields one more piece than it has occurrences, so 3 pieces means
        // exactly two 0508 asks: the time button's and the diamond button's after 确定.
        Assert.Equal(3, o.Split("server: 0508").Length);                                     // the free refresh, then for diamonds
        Assert.Contains(W + "BlackShop_Slaver_Page/BlackShop_Slaver_Page_Up_Info/BlackShop_Slaver_Page_Up_Info_Status_Value: 主人", s[7]);
        Assert.DoesNotContain("window: BlackShop", s[8]);
        Assert.DoesNotContain("Exception", o);
    }
}
