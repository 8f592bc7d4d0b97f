/*
 * Drives the wings window inside the shared in-game session with Do, which runs player commands
 * one after another, and Screen, which joins the scene dump into one string. The first fact picks
 * the second head, turns the hero model, upgrades with two experience steps, passes one wing to
 * another, and closes; the second asks for more experience than the role has and expects the tip
 * with no request.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The wings (Wing_accept and the Wing scripts): the later screens of the sobriquets' window (window 56, view Wing,
// HxSobriquet, EventNode Sobriquet), opened by the menu icon Game/Menu_H/Game_menu_h_Wing.
[Collection("InGame")]
public class WingTests
{
    public WingTests(InGame game) { }

    const string W = "Wing(Clone)/";
    /// <summary>
    /// Ends with "#", so appending an index names one cloned head item.
    /// </summary>
    const string Head = W + "Wing_wing/WingHuabanList/WingHuaBan_Content/WingHuaBanItem(Clone)#";
    const string Up = W + "Wing_upgrade/";
    static string Screen() => string.Join("\n", Engine.Screen());
    static void Do(params string[] c) { foreach (var x in c) Player.Do(x); }

    [Fact]
    public void HeadShowsItsWingTheHeroTurnsOneUpgradesAndOneInheritsFromAnother()
    {
        Do("click Game/Menu_H/Game_menu_h_Wing", "wait 1", "click " + Head + "2");
        Assert.Contains(W + "Wing_wing/Wing_left/Wing_Left_Wing_Name: 都尉", Screen());
        Do("drag " + W + "Wing_nanzhujue 30");                                   // the look: 6° a pixel
        // 30 pixels at 6° a pixel gives 180°, checked to within one degree.
        Assert.Equal(180, GameObject.Find(W + "Wing_nanzhujue").transform.localEulerAngles.y, 1);

        // Two plus clicks send exp 200, so each step adds 100; the level and current experience
        // are read back after.
        Do("click " + Head + "2/Wing_Button_upgrade", "wait 0.5", "click " + Up + "Wing_Upgrade_right/Wing_Upgrade_plus",
           "click " + Up + "Wing_Upgrade_right/Wing_Upgrade_plus", "click " + Up + "Wing_Button_Upgrade_Bg", "wait 0.5");
        Assert.Contains("{\"id\":\"knight:2\",\"exp\":200}", GameServer.Requests.Last().request);
        Assert.Contains(Up + "Wing_mianban/Wing_Lv_text: Lv.2", Screen());
        Assert.Contains(Up + "Wing_Upgrade_right/Wing_Upgrade_Current_Point_text: 当前经验：300", Screen());

        const string C = W + "Wing_cc/";                                          // 校尉 to the left passes, 都尉 to the right inherits
        Do("click " + W + "Wing_Btn_cc", "wait 0.5", "drag " + C + "WingItemList/Wing_cut_prop5/Wing_Head_Bmp_Btn 0 4",
           "drag " + C + "WingItemList/Wing_cut_prop6/Wing_Head_Bmp_Btn 3 4", "click " + C + "Wing_cc_Btn", "wait 0.5");
        Assert.Contains("Wing_Inherit_Prompt(Clone)/Sobriquet_Inherit_Prompt_Text_Tip2: 继承经验值为300点，确定传承吗？", Screen());
        Do("click Wing_Inherit_Prompt(Clone)/Sure_Btn", "wait 0.5");
        Assert.Contains("\"id\":\"knight:2\",\"pass\":\"knight:1\"", GameServer.Requests.Last().request);
        Assert.Contains(C + "Wing_cc_Cc_Right_level: 传承等级：Lv.3", Screen());

        Do("click " + W + "Wing_Btn_Close");
        Assert.Null(GameObject.Find("Wing(Clone)"));
        // Closing the window puts the click layer back to 0.
        Assert.Equal(0, ClickLayer.NowClickLayer);
    }

    [Fact]
    public void UpgradingWithMoreExperienceThanTheRoleHasShowsItsTip()
    {
        Do("click Game/Menu_H/Game_menu_h_Wing", "wait 1", "click " + W + "Wing_Btn_upgrade", "wait 0.5");
        // Counted before the clicks, so an equal count afterwards shows the refused upgrade sent
        // nothing.
        int asked = GameServer.Requests.Count;
        for (int i = 0; i < 6; i++) Do("click " + Up + "Wing_Upgrade_right/Wing_Upgrade_plus");   // 600 of 500
        Do("click " + Up + "Wing_Button_Upgrade_Bg");
        Assert.Contains("MyMsgObj/Tip: 翅膀经验不足", Screen());
        Assert.Equal(asked, GameServer.Requests.Count);
        Do("click " + W + "Wing_Btn_Close");
    }
}
