using Xunit;

// The level gifts (HxPointGift): the main scene's gift pictures (Game/Menu_Info/Game_Gift_Pic_<index>, rows of
// sh_levelgift for levels 5, 10 and 15; the role is level 12) and the gift window (Game_Point_Gift).
public class LevelGiftTests
{
    /// <summary>
    /// The gift pictures sit on the main scene, so no window needs opening.
    /// </summary>
    static readonly string[] InMain = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4");
    const string Win = "Game_Point_Gift(Clone)";

    [Fact]
    public void ReachedGiftIsGainedFromTheServerAndItsButtonFliesTheGoodsAway()
    {
        // Pic_<n> is the n-th row. Pic_1 is level 10, which the level 12 role has reached, and
        // Pic_2 is level 15. The three-second wait lets the goods fly away.
        string o = Play.Run(InMain.Then("click Game/Menu_Info/Game_Gift_Pic_1", "wait 1", "screen",
            "click " + Win + "/Game_Point_Gift_child/Sure_Btn", "wait 3", "screen", "click Game/Menu_Info/Game_Gift_Pic_1", "wait 0.5", "screen"));
        string[] s = o.Split("scene: Main");
        // 6201 is asked while entering the main scene, before the first screen.
        Assert.Contains("server: 6201", s[0]);
        Assert.Contains("window: " + Win, s[1]);
        Assert.Contains(Win + "/Game_Point_Gift_child/Gift_0/Game_Point_Gift_text: 青铜剑碎片x2", s[1]);
        Assert.Contains(Win + "/Game_Point_Gift_child/Gift_1/Game_Point_Gift_text: 星石x1", s[1]);
        Assert.DoesNotContain(Win, s[2]);
        Assert.Contains("MyMsgObj/Tip: 该礼包已领取", s[3]);                               // gained once: asked again, nothing sent
        Assert.DoesNotContain("server: 6201", s[2]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void GiftNotReachedShowsItsTipAndAsksNothing()
    {
        string o = Play.Run(InMain.Then("click Game/Menu_Info/Game_Gift_Pic_2", "wait 0.5", "screen"));
        // The level 15 gift is beyond the level 12 role.
        Assert.Contains("MyMsgObj/Tip: 15级可领取该礼包", o);
        Assert.DoesNotContain("server: 6201", o);
        Assert.DoesNotContain(Win, o);
    }
}
