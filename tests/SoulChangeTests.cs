using System.Linq;
using UnityEngine;
using Xunit;

// The soul change (魂变, HxSoul, window 55 SoulChange): the menu's second row icon Game_menu_down2_SoulChange opens it with
// the role's six souls from the game server (5501); a head shows its soul, a slip on the heads the next one, a drag on the
// shown model turns it (SoulChange_Hero_Look); changing asks the server (5502) and shows the soul changed; the explain
// page; closing.
[Collection("InGame")]
public class SoulChangeTests
{
    readonly InGame game;
    public SoulChangeTests(InGame game) => this.game = game;
    const string W = "SoulChange(Clone)/SoulChange_Page/";
    /// <summary>
    /// Head paths. The head's name (Two and so on) is appended.
    /// </summary>
    const string Heads = W + "SoulChange_buttom_contents/SoulChange_buttom_contents/SoulChange_buttom_contents_Hero_";

    /// <summary>
    /// Runs the commands in order and joins their outputs.
    /// </summary>
    static string Do(params string[] commands) => string.Join("\n", commands.Select(Player.Do));

    [Fact]
    public void HeadsSlipAndLookShowTheSoulsChangingPaysAndShowsTheChangedSoul()
    {
        // Kept so that the gold spent by the change is given back at the end for the shared role.
        int gold = HxRoleUser.instance().getgold();
        // ExpandSystem opens the menu's second row, where the soul change icon sits. It is clicked
        // again on closing.
        Do("click Game/Menu_H/Game_menu_h_ExpandSystem", "wait 1", "click Game/Menu_Down/DownBtns2/Game_menu_down2_SoulChange", "wait 1");
        string s = Do("screen");
        Assert.Contains(W + "SoulChange_left_contents/SoulChange_left_PersonName_text: 赵云", s);          // the role's own soul
        Assert.Contains(W + "SoulChange_left_contents/SoulChange_left_contents_skillName_text: 当前技能：突刺", s);
        s = Do("click " + Heads + "Two/SoulChange_buttom_contents_Hero_Two_pic", "wait 0.5", "screen");
        Assert.Contains(W + "SoulChange_left_contents/SoulChange_left_PersonName_text: 关羽", s);
        Assert.Contains(W + "SoulChange_right_contents/SoulChange_right_skillName_text: 青龙斩", s);
        Assert.Contains(W + "SoulChange_right_contents/SoulChange_right_HealthDes_text: +300", s);

        var model = GameObject.Find(W + "SoulChange_jueseModel_box_Two/model").transform;
        Do("drag " + W + "SoulChange_jueseModel_box_Two/model 50");
        // localEulerAngles reads back within 0 to 360, so the drag must stay under a full turn. 50
        // × 6 = 300 degrees, checked to one decimal place.
        Assert.Equal(300, model.localEulerAngles.y, 1);                                                      // 6 degrees a pixel

        s = Do("click " + W + "SoulChange_right_contents_soulChange_button", "wait 0.5", "screen");
        Assert.Equal("5502", GameServer.Requests.Last().code);
        // The index counts from zero, so head Two sends 1.
        Assert.Contains("{\"index\":1}", GameServer.Requests.Last().request);
        Assert.Contains("Top_Info/Gold_Text: 400", s);
        Assert.Contains(W + "SoulChange_left_contents/SoulChange_left_contents_skillName_text: 当前技能：青龙斩", s);
        Assert.Contains(W + "SoulChange_right_contents_soulChange_button_Un: 魂变", s);                    // the next change's condition not met

        s = Do("drag " + W + "SoulChange_head_slip -100", "wait 0.5", "screen");                             // a slip to the left: the next soul
        Assert.Contains(W + "SoulChange_left_contents/SoulChange_left_PersonName_text: 刘备", s);
        s = Do("click " + W + "SoulChange_wing_Btn", "wait 0.5", "screen");                                  // the wing hidden: its tick off
        Assert.DoesNotContain(W + "SoulChange_wing_hook: √", s);
        s = Do("click " + W + "SoulChange_wing_Btn", "wait 0.5", "screen");
        Assert.Contains(W + "SoulChange_wing_hook: √", s);
        s = Do("click " + W + "Explain_Btn", "wait 0.5", "screen");
        Assert.Contains(W + "SoulChange_Explain/Close_Btn: 关闭", s);
        // Closes the explain page, then the window, then folds the second row back.
        s = Do("click " + W + "SoulChange_Explain/Close_Btn", "wait 0.5", "click " + W + "Close_Btn", "wait 0.5", "click Game/Menu_H/Game_menu_h_ExpandSystem", "wait 1", "screen");
        Assert.DoesNotContain("SoulChange(Clone)", s);
        Assert.Null(GameObject.Find("SoulChange(Clone)"));
        // Restores the gold read at the start.
        HxRoleUser.instance().refreshPurse(InGame.Obj("gold", gold));
    }
}
