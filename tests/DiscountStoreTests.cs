/*
 * Plays one session that opens the discount stores from the bottom menu and checks six screens
 * split on "scene: Main". Two screens two seconds apart show the sale timers counting down. The
 * second item's info page is counted to 2 and bought. A picture click then opens the description
 * panel, which is closed before the window.
 */
using Xunit;

// The discount stores (HxDiscountShop, WIN_DiscountStores: DiscountStoresInit, DiscountStores_Cut_Set, the info page
// DiscountStores_Item_Info) from the menu's icon: the goods on sale (5301: star stones 40 -> 20, 5 left, two hours;
// qualification pills 100 -> 60, 3 left, for ever), their time counting down, buying by count (5302) and a description.
public class DiscountStoreTests
{
    /// <summary>
    /// Item stops before the slot index, so callers append "0" or "1" to pick the first or second
    /// item on sale.
    /// </summary>
    const string W = "DiscountStores(Clone)/DiscountStores/", Item = W + "DiscountStores_frame_cut_bg/DiscountStores_frame_cut_thing/Discount_cut_item";
    const string Info = W + "DiscountStores_Item_Info/DiscountStores_Item_Info_";

    [Fact]
    public void GoodsCountDownTheInfoPageBuysByCountAndAPictureShowsItsDescription()
    {
        // The "wait 2" between the first two screens is what makes the timer drop from 1:59:59 to
        // 1:59:57.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_Down/DownBtns/Game_menu_down_DiscountStores", "wait 1", "screen", "wait 2", "screen",
            "click " + Item + "1/DiscountItembuy_btn", "wait 0.5", "click " + Info + "plus", "click " + Info + "plus", "click " + Info + "reduction", "screen",
            "click " + W + "DiscountStores_Item_Info_sure", "wait 0.5", "screen", "click " + Item + "0/DiscountItem_Item_pic", "screen",
            "click UIPropDescripbe/Des_Instruct/Des_instruct_box/Des_instruct_close", "click " + W + "Close_Btn", "wait 0.5", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(Item + "0/DiscountItem_item_discount_price_text: 20", s[1]);
        Assert.Contains(Item + "0/DiscountItem_item_time_text: 倒计时：1:59:59", s[1]);
        Assert.Contains(Item + "1/DiscountItem_item_time_text: 倒计时：永久", s[1]);
        Assert.Contains(Item + "0/DiscountItem_item_time_text: 倒计时：1:59:57", s[2]);
        Assert.Contains(Info + "ColorFont: 资质丹\n提升资质时使用，提高成功率。", s[3]);
        Assert.Contains(Info + "nums_text: 2", s[3]);                                   // + + -
        // The price is the count times the item's sale price: 2 × 60 = 120.
        Assert.Contains(Info + "prices_text: 120", s[3]);
        Assert.Contains("server: 5302", s[3]);
        Assert.Contains(W + "DiscountItem_own_gold_num_text: 380", s[4]);
        Assert.Contains(Item + "1/DiscountItem_num_text: 1", s[4]);                       // 3 - 2 left
        Assert.DoesNotContain(Info + "plus", s[4]);                                      // the info page closed
        Assert.Contains("Des_instruct_equip_drug_tips: 星石\n升星所用的石头。", s[5]);
        Assert.DoesNotContain("window: DiscountStores(Clone)", s[6]);
        Assert.DoesNotContain("Exception", o);
    }
}
