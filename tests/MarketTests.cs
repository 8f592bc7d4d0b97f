using System.Linq;
using Xunit;

// The market (HxStore, WIN_Market: Market_Init, Market_cut_set, the info page Market_Item_Info) from the menu's market
// icon: the goods (1901: star stone 20, qualification pill 50, protection charm 30; hot: the stone and the charm),
// buying by count (1902) and an item's description, here and from the VIP table's reward pictures.
public class MarketTests
{
    /// <summary>
    /// Item plus an index names a good in list order.
    /// </summary>
    const string W = "Market(Clone)/Market/", Item = W + "Market_frame_cut_bg/Market_frame_cut_thing/Market_cut_item", Info = W + "Market_Item_Info/Market_Item_Info_";

    [Fact]
    public void TabsFilterTheGoodsTheInfoPageBuysByCountAndPicturesShowTheirDescription()
    {
        // s[1] is the market as opened, s[2] the hot tab, s[3] the second hot good's info page
        // after plus, plus, minus, s[4] after buying, s[5] the first good's picture, s[6] a VIP
        // table reward.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_Up/Game_menu_up_Market", "wait 1", "screen", "click " + W + "Market_Type_Hots", "screen",
            "click " + Item + "1/Market_buy_btn", "wait 0.5", "click " + Info + "plus", "click " + Info + "plus", "click " + Info + "reduction", "screen",
            "click " + Info + "sure", "wait 0.5", "screen", "click " + Item + "0/Market_Item_pic", "screen",
            "click UIPropDescripbe/Des_Instruct/Des_instruct_box/Des_instruct_close", "click " + W + "Close_Btn", "wait 0.5",
            "click Game/Menu_V/Info_VIPTable", "wait 1", "click VipTable(Clone)/Rewards/Reward5", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(Item + "1/Market_item_name_text: 资质丹", s[1]);
        Assert.Contains(W + "Market_own_gold_text: 500", s[1]);
        Assert.Contains(Item + "1/Market_item_name_text: 保护符", s[2]);              // hot goods only
        Assert.DoesNotContain("资质丹", s[2]);
        Assert.Contains(Info + "ColorFont: 保护符\n提升资质失败时，资质不会下降。", s[3]);
        Assert.Contains(Info + "nums_text: 2", s[3]);                                  // + + -
        // Two charms at 30 each.
        Assert.Contains(Info + "prices_text: 60", s[3]);
        Assert.Contains("server: 1902", s[3]);
        Assert.Contains("MyMsgObj/Tip: 购买成功", s[4]);
        // 500 less the 60 paid.
        Assert.Contains(W + "Market_own_gold_text: 440", s[4]);
        Assert.DoesNotContain(Info + "sure", s[4]);                                   // the info page closed
        // The first hot good is the star stone.
        Assert.Contains("Des_instruct_equip_drug_tips: 星石\n升星所用的石头。", s[5]);
        Assert.DoesNotContain("window: Market(Clone)", s[6]);
        Assert.Contains("Des_instruct_equip_drug_tips: 星石\n升星所用的石头。", s[6]); // a reward picture of the VIP table
        Assert.DoesNotContain("Exception", o);
    }
}

// Buying with the count at 0 (the market's and the discount stores' info pages): its tip, nothing asked.
[Collection("InGame")]
public class BuyCountTests
{
    readonly InGame game;
    public BuyCountTests(InGame game) => this.game = game;

    [Fact]
    public void BuyingWithTheCountAt0ShowsItsTipAndAsksNothing()
    {
        game.Send("Menu", "UIMenuMarket", "Show");
        Assert.True(game.Send("Market", "UIMarket", "MarketInfo", "it:903001").ContainsKey("HxMarketInfoShow/Show"));
        // The request count is taken just before the buy, so any ask would raise it.
        int asked = GameServer.Requests.Count;
        game.Send("Market", "UIMarketInfo", "Buy", 0);
        Assert.Equal(asked, GameServer.Requests.Count);
        Assert.Contains("MyMsgObj/Tip: 请选择购买的数量", UnityEngine.Engine.Screen());
        // The market is hidden so the shared game goes on without it.
        game.Send("Market", "UIMarket", "Hide");

        game.Send("Menu", "UIDiscountShop", "Show");
        Assert.True(game.Send("DiscountShop", "UIDiscountShop", "buyPage", "dis:2").ContainsKey("HxDiscountInfoShow/show"));
        asked = GameServer.Requests.Count;
        game.Send("DiscountShop", "UIDiscountInfo", "buy", 0);
        Assert.Equal(asked, GameServer.Requests.Count);
        Assert.Contains("MyMsgObj/Tip: 请选择购买的数量", UnityEngine.Engine.Screen());
        // Hiding answers with its own output, which shows the store closed.
        Assert.True(game.Send("DiscountShop", "UIDiscountShop", "hide").ContainsKey("HxDiscountShopShowHide/hide"));
    }
}
