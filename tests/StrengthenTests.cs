using System.Linq;
using haxe.lang;
using UnityEngine;
using Xunit;

// Strengthening equips (HxStrengthen). Its screen comes later: driven with the events that its screen sends,
// checked by what the logic sends back (event_out) and what it asks the game server.
[Collection("InGame")]
public class StrengthenTests
{
    readonly InGame game;
    public StrengthenTests(InGame game) => this.game = game;

    [Fact]
    public void OpenSelectABagEquipStrengthenItAndDeifyRefusedUnderLevel60()
    {
        // The gold is read before anything changes so it can be restored at the end. The
        // strengthen's answer sets the purse to 490, and the other tests in the shared InGame
        // collection would otherwise see that.
        int gold = HxRoleUser.instance().getgold();
        var open = game.Send("Menu", "UIMenuStrengthen", "Show");            // the window, then Done -> UICreated -> 4004
        Assert.NotNull(GameObject.Find("Strengthen(Clone)"));
        Assert.Equal("g:11", Reflect.field(((Array)Reflect.field(open["HxStrengthenAccept/EquipInit"], "Equip"))[1], "Id")); // the hero's sword
        Assert.Equal("Role", Reflect.field(open["HxStrengthenAccept/PropInit"], "Head"));
        Assert.True(open.ContainsKey("HxStrengthenFrameShowClose/Show"));

        // The bag tab answers with the equips the bag holds. Two are expected, and e1 is the one
        // strengthened below.
        var bag = (Array)Reflect.field(game.Send("Strengthen", "UIStrengthenFrameHead", "Bag")["HxStrengthenAccept/BagInit"], "Equips");
        Assert.Equal(2, bag.length);
        var e1 = InGame.Obj("Id", "e1", "Index", 0);
        var prop = game.Send("Strengthen", "UIStrengthenFrameCenter", "Center_Click", e1)["HxStrengthenAccept/PropInit"];
        Assert.Equal("青铜剑", Reflect.field(prop, "Name"));
        // The same object that was sent comes back as Identity, so the later events can name the
        // equip the screen chose.
        Assert.Same(e1, Reflect.field(prop, "Identity"));

        // The request carries the equip's id, times taken from Num and goldmode taken from Gold.
        // With isDeify false this is a plain strengthen.
        var done = game.Send("Strengthen", "UIStrengthenFrameRight", "Strengthen", InGame.Obj("Id", "e1", "Index", 0, "isDeify", false, "Gold", false, "Num", 1));
        Assert.Contains("{\"equipid\":\"e1\",\"times\":1,\"goldmode\":false}", GameServer.Requests.Last().request);
        Assert.Equal(true, Reflect.field(done["HxStrengthenAccept/RefineResult"], "IsSuccess"));
        prop = done["HxStrengthenAccept/PropInit"];
        Assert.Equal(4.0, Reflect.field(prop, "StrengthenLevel"));          // the answer's level
        Assert.Equal("<s:0.048><c:ffffff>攻击 <c:FFFF00>+100", Reflect.field(prop, "Property"));
        Assert.Equal("00:01:00", Reflect.field(prop, "Time"));              // its cool-down
        Assert.Equal(490, HxRoleUser.instance().getgold());                // its purse

        var deify = game.Send("Strengthen", "UIStrengthenFrameRight", "DeifyTip", InGame.Obj("Id", "e1", "Index", 0, "isDeify", true, "Gold", false, "Num", 1));
        Assert.DoesNotContain("HxDeify_Show_Hide/Show", deify.Keys);       // role level 12: a notice, no deify tip

        game.Send("Strengthen", "StrengthenFrame", "Hide", false);
        // This gives the role back the purse it had before the strengthen took its gold.
        HxRoleUser.instance().refreshPurse(InGame.Obj("gold", gold));
    }
}
