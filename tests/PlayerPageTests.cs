/*
 * Opens the player page from the top info's head and checks the role's info, then buys hp, stamina
 * and health through their pages. Each slice of the output runs from one screen dump to the next,
 * so request lines printed after a dump fall in that dump's slice. The second test lowers the
 * money in the 1002 answer to 10 so the 20-diamond stamina price cannot be paid.
 */
using System.IO;
using System.Text.Json.Nodes;
using Xunit;

// The player's page (HxSystemConfigure, WIN_Setting: SettingPage): the top info's head opens it with the role's info;
// hp is bought by package and count (1205), stamina and health ask their price (1201 / 1203) and buy once (1202 / 1204).
public class PlayerPageTests
{
    /// <summary>
    /// Sign-in, then the head click that opens the page, shared by both tests.
    /// </summary>
    static readonly string[] InPage = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4", "click Top_Info/Head_Bmp", "wait 1");
    const string W = "SettingPage(Clone)/";

    [Fact]
    public void HeadOpensTheRolesInfoWhoseButtonsBuyHpStaminaAndHealth()
    {
        // Five dumps: the page, the hp page after two clicks on the big package, the stamina page,
        // the page after health is bought, and after close.
        string o = Play.Run(InPage.Then("screen", "click " + W + "Player_Detail_Info/Hp_Add_Btn", "click " + W + "Buy_Hp_Page/Big_Package_Btn",
            "click " + W + "Buy_Hp_Page/Plus_Btn", "screen", "click " + W + "Buy_Hp_Page/Buy_Btn", "wait 0.5", "click " + W + "Buy_Hp_Page/Close_Btn",
            "click " + W + "Player_Detail_Info/Stamina_Add_Btn", "screen", "click " + W + "Buy_Stamina_Page/Never_Show_Btn",
            "click " + W + "Buy_Stamina_Page/Sure_Btn", "wait 0.5", "click " + W + "Player_Detail_Info/Stamina_Add_Btn", "wait 0.5",
            "click " + W + "Player_Detail_Info/Health_Add_Btn", "click " + W + "Buy_Health_Page/Sure_Btn", "wait 0.5", "screen",
            "click " + W + "Close_Btn", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(W + "Player_Detail_Info/Name_Text: 赵云", s[1]);
        Assert.Contains(W + "Player_Detail_Info/Quality_Text: 紫色", s[1]);
        Assert.Contains(W + "Player_Detail_Info/Profession_Text: 肉盾", s[1]);
        Assert.Contains(W + "Player_Detail_Info/Hp_Text: 900/1000", s[1]);
        Assert.Contains(W + "Player_Detail_Info/Exp_Text: 300/1000", s[1]);
        Assert.Contains(W + "Buy_Hp_Page/Big_Package_Price: 100", s[2]);   // two big packages of 50
        Assert.Contains("server: 1205", s[2]);
        Assert.Contains(W + "Buy_Stamina_Page/Des_Text: 是否花费20钻石购买20点体力？", s[3]);
        Assert.Contains(W + "Buy_Stamina_Page/Times_Left: 5", s[3]);
        // Sure after never-show sends 1202; the second stamina click then buys with no page, a
        // second 1202; health asks its price with 1203 and buys with 1204.
        Assert.Contains("server: 1202\nserver: 1202\nserver: 1203\nserver: 1204", s[3]);  // never shown again: bought at once
        // Both bars full after the buys.
        Assert.Contains(W + "Player_Detail_Info/Stamina_Text: 100/100", s[4]);
        Assert.Contains(W + "Player_Detail_Info/Health_Text: 100/100", s[4]);
        Assert.Contains("Top_Info/Money_Text: 70", s[4]);
        // After close no line of the page is left.
        Assert.DoesNotContain(W, s[5]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void StaminaWithTooFewDiamondsShowsItsTipAndAsksNothing()
    {
        var answers = JsonNode.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(Play.PlayerDll), "server.json")));
        // 10 is below the 20 diamonds the stamina page asks.
        answers["1002"]["ServerData"]["content"]["money"] = 10;
        string file = Path.GetTempFileName();
        File.WriteAllText(file, answers.ToJsonString());
        string o = Play.RunWith(file, InPage.Then("click " + W + "Player_Detail_Info/Stamina_Add_Btn",
            "click " + W + "Buy_Stamina_Page/Sure_Btn", "wait 0.5", "screen"));
        Assert.Contains("MyMsgObj/Tip: 钻石不足", o);
        // Stamina is still what the page first showed, since nothing was bought.
        Assert.Contains(W + "Player_Detail_Info/Stamina_Text: 80/100", o);
        // The tip stops the buy before any request.
        Assert.DoesNotContain("server: 1202", o);
    }
}
