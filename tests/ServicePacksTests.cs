/*
 * Drives the player from the server list into the main scene, opens the service packs window from
 * the lower menu's icon, and runs every step in one Play.Run. Each "screen" starts with a "scene:
 * Main" line, so splitting the output there gives one chunk per screen, s[1] to s[6], in command
 * order. Server and tip lines printed by later commands fall into the chunk of the screen before
 * them.
 */
using Xunit;

// The service packs (HxOpenActivity, WIN_ServicePacks: ServicePacks_Init, its rows and selects, the rewards
// ServicePacks_Rewards_Cut_Set) from the menu's icon: the packs (1701), gaining a completed reward (1702), the VIP gift's
// text, another row, the special instructions and closing.
public class ServicePacksTests
{
    /// <summary>
    /// Reward has no row index: appending "0" or "1" picks that reward row of the drag list.
    /// </summary>
    const string W = "ServicePacks(Clone)/ServicePacks/ServicePacks_Main/", Reward = W + "ServicePacks_Drag_Part/ServicePacks_Drag_Part_Content/Reward_Item";

    [Fact]
    public void RowsListTheirRewardsACompletedOneIsGainedAndAVipGiftShowsItsText()
    {
        // Row 0's get button is pressed twice, the second press right after the first, and then
        // row 1's is pressed, so the 1702 count below shows that only one request went out.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_Down/DownBtns/Game_menu_down_ServicePacks", "wait 1", "screen",
            "click " + Reward + "0/ServicePacks_RewardsContents_Get_Rewards_Btn", "wait 0.5", "click " + Reward + "0/ServicePacks_RewardsContents_Get_Rewards_Btn",
            "click " + Reward + "1/ServicePacks_RewardsContents_Get_Rewards_Btn", "wait 0.5", "screen",
            "click " + W + "select_Instantiate1/ServicePacks_Select_Activity_Block_bg", "click " + Reward + "0/ServicePacks_RewardsContents_middle_Description_Text", "screen",
            "click " + W + "ServicePack_Des_instruct_equip_drug/ServicePack_Des_instruct_close", "click " + W + "ServicePacks_Row_RegisteTwo", "screen",
            "click " + W + "ServicePacks_Row_Special_Instructions", "click " + W + "ServicePacks_Special_Instructions(Clone)/Selects/huobing", "screen",
            "click ServicePacks(Clone)/ServicePacks/Close_Btn", "wait 0.5", "screen"));
        // s[0] holds everything before the first screen and is not checked.
        string[] s = o.Split("scene: Main");
        Assert.Contains(W + "select_Instantiate0/ServicePacks_Select_Activity_Name_Text: 开服冲级", s[1]);
        Assert.Contains(Reward + "0/ServicePacks_RewardsContents_left_Description_Text: 等级达到10级", s[1]);
        Assert.Contains(Reward + "1/ServicePacks_RewardsContents_middle_Description_Text: 资质丹x2", s[1]);
        // Split returns one more part than there are matches. One "server: 1702" gives 2 parts,
        // and 2 - 1 = 1.
        Assert.Equal(1, o.Split("server: 1702").Length - 1);                  // gained once; then, as the one in progress, refused
        Assert.Contains("MyMsgObj/Tip: 获得奖励：星石x5", s[2]);
        Assert.Contains(W + "ServicePacks_Right_Contents_ColorFont: 开服期间VIP等级达到要求即可领取礼包", s[3]);
        Assert.Contains(W + "ServicePack_Des_instruct_equip_drug/ServicePack_Des_instruct_equip_drug_tips: VIP1礼包：星石x10，保护符x2", s[3]);
        Assert.Contains(W + "select_Instantiate0/ServicePacks_Select_Activity_Name_Text: 次日登录", s[4]);
        // After the switch to the RegisteTwo row, its list holds a single select, and the VIP tips
        // closed before the switch are gone.
        Assert.DoesNotContain("select_Instantiate1", s[4]);
        Assert.DoesNotContain("ServicePack_Des_instruct_equip_drug_tips", s[4]);
        Assert.Contains(W + "ServicePacks_Special_Instructions(Clone)/huobingDes: 开服期间火拼奖励加倍", s[5]);
        Assert.DoesNotContain("heroZheKou1Des", s[5]);
        // Closing removes the window from the last screen.
        Assert.DoesNotContain("window: ServicePacks(Clone)", s[6]);
        Assert.DoesNotContain("Exception", o);
    }
}
