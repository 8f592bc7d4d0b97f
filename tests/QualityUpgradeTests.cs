/*
 * Drives the in-process game with Player.Do and reads Engine.Screen: opening the upgrade page
 * sends 5801, the protection item is explained, and upgrading with protection chosen but none in
 * the bag only tips. With the quality item chosen instead, the missing item is offered for 20
 * diamonds; sure sends the flags and quality goes from 25 to 30, with money shown as 80. The purse
 * is put back to 500 gold and 100 money at the end for later tests sharing the game.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The role's quality upgrade (HxPersonQualityLvUp): its page (Qualification_Upgrade) sits in the people property
// window, whose People_Property_Center_Enhance_Qualification button posts {Menu, UIPersonQualityLvUp, Show}.
[Collection("InGame")]
public class QualityUpgradeTests
{
    readonly InGame game;
    public QualityUpgradeTests(InGame game) => this.game = game;

    const string P = "People_Property(Clone)/Qualification_Upgrade";

    /// <summary>
    /// Joined so that Contains searches for a substring across all screen lines, not for one whole
    /// element.
    /// </summary>
    static string Screen() => string.Join("\n", Engine.Screen());

    [Fact]
    public void PageShowsTheQualityExplainsAnItemAndUpgradesWithTheItemBoughtForDiamonds()
    {
        Player.Do("click Game/Menu_V/Game_menu_v_PeopleProperty");
        Player.Do("wait 1");
        Player.Do("click People_Property(Clone)/People_Property/People_Property_right/People_Property_Center_Enhance_Qualification");
        Player.Do("wait 1");
        // The page's opening request is the last one recorded.
        Assert.Equal("5801", GameServer.Requests.Last().code);
        Assert.Contains(P + "/QualityText: 25", Screen());
        Assert.Contains(P + "/Quality_Item/Price: (20钻石)", Screen());

        Player.Do("click " + P + "/Protection_Item");                       // its explain: the item's name and use
        Assert.Contains("SystemPrompt(Clone)/Text:           保护符\n\n提升资质失败时，资质不会下降。", Screen());
        Player.Do("click " + P + "/Protection_Btn");
        Player.Do("click " + P + "/Upgrade_Btn");                           // no protection item in the bag: a tip, no upgrade
        Assert.Contains("MyMsgObj/Tip: 保护符不足", Screen());
        // Still 5801: the failed upgrade asked nothing.
        Assert.Equal("5801", GameServer.Requests.Last().code);

        // A second click turns protection off again, which the request's "protection":false
        // confirms.
        Player.Do("click " + P + "/Protection_Btn");
        Player.Do("click " + P + "/Qualification_Btn");
        Player.Do("click " + P + "/Upgrade_Btn");                           // no quality item: bought for diamonds?
        Assert.Contains("SystemPromptWin(Clone)/SystemPromptWin_Text_Tip: 资质丹不足，是否花费20钻石提升资质？", Screen());
        Player.Do("click SystemPromptWin(Clone)/Sure_Btn");
        Engine.Run(0.2f);
        // gold true records that the missing item is paid for in diamonds.
        Assert.Contains("{\"qualification\":true,\"protection\":false,\"gold\":true}", GameServer.Requests.Last().request);
        Assert.Contains(P + "/QualityText: 30", Screen());
        Assert.Contains("UpgradeSucceed_Effect(Clone)/Text: 资质提升成功", Screen());
        Assert.Contains("Top_Info/Money_Text: 80", Screen());

        Player.Do("click " + P + "/Close_Btn");
        Engine.Run(0.2f);
        // Closing the page brings the right side's star-up button back on screen.
        Assert.True(Engine.OnScreen(GameObject.Find("People_Property(Clone)/People_Property/People_Property_right/People_Property_right_star_up_btn")));  // the right side is back
        Player.Do("click People_Property(Clone)/People_Property/People_Property_right/People_Property_Center_Enhance_Qualification");
        Engine.Run(0.5f);
        // x at 0 is the page's shown place, so it slid in again.
        Assert.Equal(0, GameObject.Find(P).transform.localPosition.x);              // it opens again
        // Restores the purse changed by the paid upgrade.
        HxRoleUser.instance().refreshPurse(InGame.Obj("gold", 500, "money", 100));
        Player.Do("click People_Property(Clone)/People_Property/Close_Btn");
    }
}
