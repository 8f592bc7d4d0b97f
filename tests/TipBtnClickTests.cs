using UnityEngine;
using Xunit;

// Tip_Btn_Click: a tab that lights (its Clicked art, its text white-gold) when on_tip_type_btn_clicked names its TipType;
// on the wings' tabs (W_wing, W_upgrade, W_cc) and the guild page's tabs (TongPageTip1..6).
[Collection("InGame")]
public class TipBtnClickTests
{
    /// <summary>
    /// The fixture is taken only so the collection's logged-in game runs first. It is not kept.
    /// </summary>
    public TipBtnClickTests(InGame game) { }

    /// <summary>
    /// The Clicked child's renderer is enabled only on the lit tab. Find returns null, and this
    /// throws, when the wing window is not open.
    /// </summary>
    static bool Lit(string tab) => GameObject.Find("Wing(Clone)/" + tab + "/Clicked").renderer.enabled;

    [Fact]
    public void WingTabLightsWhenClickedAndTheOthersGoOut()
    {
        foreach (var c in new[] { "click Game/Menu_H/Game_menu_h_Wing", "wait 1", "click Wing(Clone)/Wing_Btn_upgrade", "wait 0.5" }) Player.Do(c);
        Assert.True(Lit("Wing_Btn_upgrade"));
        Assert.False(Lit("Wing_Btn_wing"));
        Assert.Contains("White_Gold_Text", GameObject.Find("Wing(Clone)/Wing_Btn_upgrade/Text").renderer.material.name);
        Player.Do("click Wing(Clone)/Wing_Btn_cc");
        Assert.True(Lit("Wing_Btn_cc"));
        Assert.False(Lit("Wing_Btn_upgrade"));
        Player.Do("click Wing(Clone)/Wing_Btn_Close");
    }
}
