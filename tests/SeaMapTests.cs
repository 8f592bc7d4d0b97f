using System.Linq;
using haxe.lang;
using UnityEngine;
using Xunit;

// The sea map's ships (GameLevelsAIShip, view Seamap_AIShip): opening the world map (Menu, UIGameLevels, as its menu
// button posts) asks the game server for the partners on the sea route (2001); HxWorldMapControl lays each one's route
// from its gate to a random gate (the gates' positions: sh_stage) and sends them (on_HxGameLevelsAIShip): a ship for
// each, named, with its titles, sailing its route (GameLevels(Clone)/AIShips).
[Collection("InGame")]
public class SeaMapTests
{
    readonly InGame game;
    public SeaMapTests(InGame game) => this.game = game;

    [Fact]
    public void TheWorldMapsShipsSailTheirRoutes()
    {
        // The answer that reaches the ships, read by its event name.
        var routes = (Array)game.Send("Menu", "UIGameLevels", "Show")["HxGameLevelsAIShip/SeaRoute"];
        var list = GameObject.Find("GameLevels(Clone)/AIShips");
        object route = null;
        // Picks the route by nickname. If no route matches, route stays null and the asserts below
        // fail.
        for (int i = 0; i < routes.length; i++) if ((string)Reflect.field(routes[i], "nickname") == "马超") route = routes[i];
        Assert.Equal(1.5, Reflect.field(route, "currentPosX"));                  // the role's chapter's partner, at 虎牢关
        Assert.Equal("Purple", Reflect.field(route, "quality"));
        // The ships are told apart only by their name text.
        var ship = list.transform.Cast<Transform>().First(s => s.Find("name").GetComponent<TextMesh>().text == "马超");
        Assert.True(ship.Find("Title_Icon2/Title_Icon_2").renderer.enabled);    // his two titles
        Assert.False(ship.Find("Title_Icon3/Title_Icon_3").renderer.enabled);

        Player.Do("wait 4");                                                     // at its route's end (give or take the sea's half unit)
        var at = ship.Find("ShipObj").position;
        // The fields come back as objects of whatever number type the route holds, so they are
        // converted before comparing.
        float x = System.Convert.ToSingle(Reflect.field(route, "nextPosX")), z = System.Convert.ToSingle(Reflect.field(route, "nextPosZ"));
        Assert.InRange(at.x, x - 0.5f, x + 0.5f);
        Assert.InRange(at.z, z - 0.5f, z + 0.5f);
        game.Send("GameLevels", "UIGameLevels", "Hide");                          // stops the route's timer
        // Removed at once, with the click layer reset, so the collection's next test starts with
        // no window open.
        Object.DestroyImmediate(GameObject.Find("GameLevels(Clone)"));
        ClickLayer.NowClickLayer = 0;
    }
}
