using System.Text.RegularExpressions;
using Xunit;

// The artifacts (神器, HxArtifact, window 71 Artifacts): the menu's second row icon Game_menu_down2_Artifact opens them with
// the role's artifact from the game server (7101); an artifact reached shows its balls, a ball its attributes; upgrading
// spends a stone for points (7102), the one-key upgrade through its tip with auto-buy ticked reaches the next level; the
// stone's picture describes it, the count explain page; closing with points asks first. No stone and no auto-buy: a tip.
public class ArtifactTests
{
    const string W = "Artifacts(Clone)/";
    static readonly string[] Open = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
        "click Game/Menu_H/Game_menu_h_ExpandSystem", "wait 1", "click Game/Menu_Down/DownBtns2/Game_menu_down2_Artifact", "wait 1");

    [Fact]
    public void ArtifactsBallsUpgradeWithItsTipItemInfoCountExplainAndClose()
    {
        string o = Play.Run(Open.Then("screen", "click " + W + "Artifacts_Top/Artifacts_Top_Btn_1", "click " + W + "Balls/Ball_3", "wait 0.5", "screen",
            "click " + W + "Artifacts_Tips/Close_Btn", "click " + W + "Artifacts_Top/Artifacts_Top_Btn_2", "click " + W + "Balls/Ball_2", "wait 0.5", "screen",
            "click " + W + "Artifacts_Tips/Close_Btn", "click " + W + "Upgrade_Btn", "wait 0.5", "screen",
            "click " + W + "Auto_Buy_Btn", "click " + W + "AutoUpgrade_Btn", "click " + W + "Upgrade_Tip_Back/Upgrade_Tip/Sure_Btn", "wait 0.5", "screen",
            "click " + W + "Artifacts_Item_Pic", "wait 0.5", "screen", "click UIPropDescripbe/Des_Instruct/Des_instruct_box/Des_instruct_close",
            "click " + W + "Count_Explain_Btn", "wait 0.5", "screen", "click " + W + "Artifacts_Count_Explain/Close_Btn", "wait 0.5",
            "click " + W + "Close_Btn", "wait 0.5", "screen", "click " + W + "Artifacts_Close_Tip/Sure_Btn", "wait 0.5", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(W + "Title_Text: 当前等级：圣衣·二重", s[1]);
        Assert.Contains(W + "Soul_Num_Text: 当前神兵点数：30", s[1]);
        Assert.Contains(W + "Ball_Name_Text: 星陨", s[2]);                                 // the first artifact, its third ball
        Assert.Contains(W + "Artifacts_Tips/Artifacts_Tips_life_text: 300", s[2]);
        Assert.Contains(W + "Artifacts_Tips/Artifacts_Tips_statu_text: （已激活）", s[2]);
        Assert.Contains(W + "Artifacts_Tips/Artifacts_Tips_life_text: 600", s[3]);        // the second's second ball
        Assert.Contains(W + "Soul_Num_Text: 当前神兵点数：60", s[4]);
        Assert.Contains(W + "Rock_Num_Text: 0", s[4]);
        // One 7102 comes from Upgrade_Btn (points 30 → 60 with the only stone) and one from the
        // one-key upgrade with auto-buy.
        Assert.Equal(2, Regex.Matches(o, "server: 7102").Count);
        Assert.Contains(W + "Title_Text: 当前等级：圣衣·三重", s[5]);
        Assert.Contains("Top_Info/Gold_Text: 450", s[5]);
        // After Sure the upgrade tip is gone from the dump.
        Assert.DoesNotContain(W + "Upgrade_Tip_Back/Upgrade_Tip/Sure_Btn", s[5]);
        Assert.Contains("Des_instruct_equip_drug_tips: 上古神石", s[6]);
        Assert.Contains(W + "Artifacts_Count_Explain/Close_Btn: 关闭", s[7]);
        Assert.Contains(W + "Artifacts_Close_Tip/Sure_Btn: 确定", s[8]);                  // points left: asks first
        // s[9] follows the Sure of the close tip; the window is gone only after that confirmation.
        Assert.DoesNotContain("Artifacts(Clone)", s[9]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void UpgradingWithNoStoneAndNoAutoBuyShowsTheTipAndAsksNothing()
    {
        // The first click spends the only stone (Rock 0). The second finds none and no auto-buy,
        // so it shows the tip and sends no second 7102.
        string o = Play.Run(Open.Then("click " + W + "Upgrade_Btn", "wait 0.5", "click " + W + "Upgrade_Btn", "wait 0.5", "screen"));
        Assert.Single(Regex.Matches(o, "server: 7102"));
        Assert.Contains(W + "Rock_Num_Text: 0", o);
        Assert.Contains("MyMsgObj/Tip: 神石不足，勾选自动购买可用金币购买", o);
    }
}
