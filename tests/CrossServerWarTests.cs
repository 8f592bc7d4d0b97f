using haxe.lang;
using UnityEngine;
using Xunit;

// The cross-server war (跨服战, window 67 CrossServerWar): the activity list's row 67 opens it through the main menu; the window asks its
// match server itself (1004_1, answered in-process). Before the war it is the rules page, whose 参加报名 signs up (70_2: the reward goes to the
// bag, ManageUI Reward); once on, the bracket of 32 (1004_9), a player's heroes (1004_11), my record (1004_7), closing.
// The ManageUI events (HxManageUI): the purse, goods gained, a fight played for a panel and its end, a panel's close.
[Collection("InGame")]
public class CrossServerWarTests
{
    /// <summary>
    /// The shared "InGame" fixture. Every value changed below is put back so the collection's other
    /// tests see the same role and bag.
    /// </summary>
    readonly InGame game;
    public CrossServerWarTests(InGame game) => this.game = game;

    const string W = "CrossServerWar(Clone)/";
    /// <summary>
    /// Used twice: after signing up, the tip is closed and the window is opened again, now showing
    /// the bracket page.
    /// </summary>
    static readonly string[] Open = { "click Game/Menu_Down/DownBtns/Game_menu_down_Activity", "wait 1", "click Activity(Clone)/List_Drag_Back/Content/Activity_Item(Clone)#7/Activity_Button", "wait 3" };

    [Fact]
    public void SignUpThenTheBracketAPlayersHeroesAndMyRecord()
    {
        // Screens: s[1] the rules page, s[2] after signing up, s[3] the bracket with a player's
        // heroes, s[4] my record, s[5] after Close.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4").Then(Open).Then("screen",
            "click " + W + "CrossServerWar_Tip/CrossServerWar_Tip_Sign_Btn", "wait 1", "screen", "click " + W + "CrossServerWar_Tip/CrossServerWar_Tip_Close_Btn", "wait 1").Then(Open).Then(
            "click " + W + "CrossServerWar_Page/List/playerItem1/PlayerNameItem_Bg", "wait 1", "screen", "click " + W + "CrossServerWar_HeroInfo(Clone)/Close_Btn", "wait 1",
            "click " + W + "CrossServerWar_Page/fourButtons_fix/MyRecord_Btn", "wait 1", "screen", "click " + W + "CrossServerWar_MyRecord(Clone)/Close_Btn", "wait 1",
            "click " + W + "CrossServerWar_Page/fourButtons_fix/Close_Btn", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(W + "CrossServerWar_Tip/CrossServerWar_Tip_Sign_Btn/CrossServerWar_Tip_Sign_Btn_text: 参加报名", s[1]);
        Assert.Contains("MyMsgObj/Tip: 获得：皮甲x1", s[2]);
        Assert.Contains(W + "CrossServerWar_Tip/CrossServerWar_Tip_IsSign_text: （已报名）", s[2]);
        Assert.Contains(W + "CrossServerWar_Page/Current_Text: 当前进度：四强", s[3]);
        Assert.Contains(W + "CrossServerWar_Page/List/playerItem1/PlayerNameItem_text: 关羽", s[3]);
        Assert.Contains(W + "CrossServerWar_HeroInfo(Clone)/HeadMap0/Battle_Array_Hero_Info_Fight: 战斗力： 12000", s[3]);
        Assert.Contains(W + "CrossServerWar_MyRecord(Clone)/MyRecord_DragBox/AllList/CrossServerWar_MyRecordTitle(Clone)/MyRecord_Sub_Title_Text: 32进16强", s[4]);
        Assert.DoesNotContain("window: CrossServerWar(Clone)", s[5]);
        Assert.DoesNotContain("Exception", o);
    }

    /// <summary>
    /// Passed as the fight's Own. FightEnd records the mark and type it is called with, which shows
    /// the fight's end came back here.
    /// </summary>
    public class Panel { public string Ended; public void FightEnd(string v, int type) => Ended = v + "," + type; }

    [Fact]
    public void ManageUIPurseRewardFightAndClose()
    {
        int gold = HxRoleUser.instance().getgold();
        game.Send("ManageUI", "UIManage", "Purse", InGame.Obj("gold", 321));
        Assert.Equal(321, HxRoleUser.instance().getgold());
        // The purse is restored for the other tests.
        HxRoleUser.instance().gold = gold;
        var g = (Hx_Goods_Goods)HxBagControl.instance().getGoodByProtoId("it:121001");
        int had = g.amount;
        // Two of the good are given through the Reward event and taken back after the check.
        game.Send("ManageUI", "UIManage", "Reward", InGame.Obj("Reward", new Array<object>(new object[] { InGame.Obj("protoId", "it:121001", "amount", 2) }), "Type", 0));
        Assert.Equal(had + 2, g.amount);
        g.amount = had;
        var panel = new Panel();
        // A won report with every list empty, the least the fight is given here.
        var battle = haxe.Json.parse("{\"people\":[],\"ceji\":[],\"yell\":\"\",\"rounds\":[],\"win\":true,\"items\":[],\"currency\":[0,0,0,0]}");
        game.Send("ManageUI", "UIManage", "Fight", InGame.Obj("Own", panel, "Mark", "CrossWar", "Report", battle));
        // The fighter holds this same report object.
        Assert.Same(battle, HxFighter.instance().battle);
        game.Send("UIFighter", "UIFighter", "CloseWindow");
        Assert.Equal("CrossWar,1", panel.Ended);                                                 // back to the panel
        var closed = game.Send("ManageUI", "UITaskReward", "ClosePanel");
        // Closing a panel switches the main scene's camera back to SHmain.
        Assert.Equal("SHmain", closed["HxMainSenceCamera/on_switch_cam"]);
    }
}
