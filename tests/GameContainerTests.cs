using haxe.lang;
using UnityEngine;
using Xunit;

// The game container (Game_Container_* in the main scene, HxGameContainer): a role's row (the ranking's) shows it
// at the row with the role's {Id, Name, WindId, POS} (on_HxGameContainerAccept, what the ranking's logic sends for
// its row); a click beside it hides it (on_HxGameContainerHide); Chat hides it and opens the chat page (window 46)
// for a private talk with the role; ViewEquip the role's equipment (HxCheckEquip, window 31).
[Collection("InGame")]
public class GameContainerTests
{
    const string C = "Game_Container_Root/";

    public GameContainerTests(InGame game) { }

    /// <summary>
    /// This is sent as the ranking's row sends it. Every click on the container hides it, so each
    /// part of the test shows it again.
    /// </summary>
    static void Show()
    {
        var pos = InGame.Obj("X", 2f, "Y", 1f, "Z", 0f);
        var ev = InGame.Obj("EventFrom", "HxGameContainerAccept", "EventThingsName", "Left_click", "EventNode", "Ranking",
            "EventParam", InGame.Obj("Id", "1002", "Name", "关羽", "WindId", 12, "POS", pos));
        NotificationCenter.DefaultCenter().PostNotification(null, "on_HxGameContainerAccept", ev);
    }

    [Fact]
    public void ARowShowsItAClickBesideHidesItChatOpensTheChatPage()
    {
        const string NewFunction = "Game_New_Function(Clone)/Game_new_right/Game_new_panel/Game_new_Btn";
        if (GameObject.Find(NewFunction) != null) Player.Do("click " + NewFunction);      // new functions a test before showed: to the menu
        Player.Do("wait 1");                                                             // the main scene's layer, once windows that
        ClickLayer.NowClickLayer = 0;                                                    // a test before closed are gone
        // The ranking is opened first so there is a row window for the container to move aside and
        // bring back.
        Player.Do("click Game/Menu_V/Game_menu_v_Ranking");
        Player.Do("wait 1");
        Show();
        Assert.Contains(C + "Game_Container_button/Chat_Btn: 私聊", Player.Do("screen"));
        // X and Y come from POS. With POS.Z at 0, the button still sits at z 40.
        Assert.Equal(new Vector3(2, 1, 40), GameObject.Find(C + "Game_Container_button").transform.position);
        Player.Do("click " + C + "Game_Container");
        // A click on the container itself, beside its buttons, hides it.
        Assert.DoesNotContain(C + "Game_Container_button", Player.Do("screen"));

        Show();
        string s = Player.Do("click " + C + "Game_Container_button/Chat_Btn") + Player.Do("wait 1") + Player.Do("screen");
        Assert.DoesNotContain(C + "Game_Container_button", s);
        Assert.Contains("window: ChatPage(Clone)", s);
        Assert.Equal(1000, GameObject.Find("Ranking(Clone)").transform.position.x);   // the row's window steps aside
        Assert.DoesNotContain("Exception", s);
        Player.Do("click ChatPage(Clone)/Close_Btn");                                    // the chat closes back to the row's window
        Player.Do("wait 1");
        Assert.Equal(0, GameObject.Find("Ranking(Clone)").transform.position.x);

        Show();                                                                          // ViewEquip: the role's heroes (1302), closing back to the row's window
        s = Player.Do("click " + C + "Game_Container_button/ViewEquip_Btn") + Player.Do("wait 1") + Player.Do("screen");
        Assert.Contains("Check_equip(Clone)/Game_People_Common(Clone)/People_Property_Head_1/People_Property_Name: 张飞", s);
        Assert.Contains("Game_people_center_Property(Clone)/Gem_Tip_Text: 攻击+45 暴击+6", s);
        Player.Do("click Check_equip(Clone)/Close_Btn");
        Player.Do("wait 1");
        Assert.Equal(0, GameObject.Find("Ranking(Clone)").transform.position.x);
        // The ranking is destroyed and the layer reset so later tests in the shared game start
        // from the bare main scene.
        Object.DestroyImmediate(GameObject.Find("Ranking(Clone)"));
        ClickLayer.NowClickLayer = 0;
    }
}
