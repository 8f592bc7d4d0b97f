using System.Linq;
using UnityEngine;
using Xunit;

// The recharge window (HxCharge, Recharge_Accept): the top info's recharge button opens it, a pack asks the game
// server (1002_100) and goes to the phone's pay, which stays unpaid; Close_Btn closes it.
[Collection("InGame")]
public class RechargeTests
{
    public RechargeTests(InGame game) { }

    [Fact]
    public void TopInfoOpensPacksPayStaysUnpaidAndCloseRestoresTheLayer()
    {
        const string Win = "Recharge(Clone)";
        int layer = ClickLayer.NowClickLayer;
        string before = Player.Do("screen").Split('\n').First(l => l.StartsWith("Top_Info/Money_Text"));
        string s = Player.Do("click Top_Info/Recharge_Btn") + Player.Do("screen");
        Assert.Contains("window: " + Win, s);
        Assert.Contains(Win + "/Pack_5/Diamonds: 3000钻石", s);
        Assert.Contains(Win + "/Pack_9/Unit: 元", s);                        // the phone's pay unit

        s = Player.Do("click " + Win + "/Pack_5") + Player.Do("screen");
        var (code, request) = GameServer.Requests.Last();
        Assert.Equal("1002_100", code);
        Assert.Contains("\"nums\":\"3000\"", request);
        Assert.StartsWith("https://", SHUserInfo.MAIN_SERVER_LINK);          // the pay's request is not sent in clear text
        Assert.Contains("phone: PayMoney order_1001_1", s);
        Assert.Contains("MyMsgObj/Loading: 加载中...", s);
        s = Player.Do("wait 2") + Player.Do("screen");
        Assert.DoesNotContain("加载中", s);
        Assert.Contains(before, s.Split('\n'));                             // unpaid: no diamonds added

        Player.Do("click " + Win + "/Close_Btn");
        Assert.Null(GameObject.Find(Win));
        Assert.Equal(layer, ClickLayer.NowClickLayer);
    }
}
