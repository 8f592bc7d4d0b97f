using System.IO;
using System.Text.Json.Nodes;
using haxe.lang;
using UnityEngine;
using Xunit;

// The main prompt (HxMainPromptBean): the main scene's left info box and the centre tip of the trunk task.
[Collection("InGame")]
public class MainPromptTests
{
    readonly InGame game;
    public MainPromptTests(InGame game) => this.game = game;

    [Fact]
    public void LeftInfoBoxComesOnceFiveTimesAreInAndItsServantClickOpensTheGrip()
    {
        // Send answers with what the logic put out, keyed by class and method.
        var grip = game.Send("Main_Scence_Init", "UILeft_Info_Box", "SlaveClick");
        Assert.Equal(HxWinIds.WIN_Grip, Runtime.toInt(Reflect.field(grip["HxGameCreatePerfab/Create"], "WinId")));
        // The grip window is destroyed because the collection's tests share one game.
        Object.Destroy(GameObject.Find("Grip(Clone)"));

        // the strengthen window brings its cool time (4004) each time it opens; the box waits for the fifth time in
        object box = null;
        // The loop stops as soon as the box comes, after five shows at most.
        for (int i = 0; i < 5 && box == null; i++)
        {
            game.Send("Menu", "UIMenuStrengthen", "Show").TryGetValue("HxLeft_Info_Box/Left_Info_Box_Init", out box);
            // Hiding after each show lets the next Show open the window anew.
            game.Send("StrengthenFrame", "StrengthenFrame", "Hide", false);
        }
        Assert.Equal("", Reflect.field(Reflect.field(box, "Strengthen"), "Time"));  // no cool-down
        Assert.Equal("未开启", Reflect.field(Reflect.field(box, "Duel"), "Time"));
        // the five state-time icons (the online gift's among them) are in the menu, so the box fills their time bars
        Assert.Equal("未开启", GameObject.Find("Game/Menu_V/Game_menu_v_FireFighting/Time_Bar/Text").GetComponent<TextMesh>().text);
        // from then on the logic's one-second clock steps the box: the black shop's managed store counts down
        game.Send("Menu", "UIMenuBlackShop", "Show");
        game.Send("BlackShop", "UIBlackShop", "Hide");
        var shop = GameObject.Find("Game/Menu_V/Game_menu_v_BlackShop/Time_Bar/Text").GetComponent<TextMesh>();
        string time = shop.text;
        // This runs two seconds of the logic's clock. The text parses as a time span, so the later
        // one is smaller.
        Engine.Run(2);
        Assert.True(System.TimeSpan.Parse(shop.text) < System.TimeSpan.Parse(time));
    }

    [Fact]
    public void CentreTipGoesWithItsTrunkTaskAndComesWithTheNextTrunkTaskThatHasOne()
    {
        // the server's answers to finishing a task (6102), in turn: the same tasks; trunk 1210 (no tip) after 1200; back to 1200
        var answers = JsonNode.Parse(File.ReadAllText(GameServer.AnswersFile)).AsObject();
        JsonNode Finished(string trunk)
        {
            // The 6101 answer is copied through its JSON because a node can have only one parent,
            // and each answer needs its own.
            var a = JsonNode.Parse(answers["6101"].ToJsonString());
            a["Code"] = "6102";
            a["ServerData"]["content"]["tasks"][0]["id"] = trunk;
            return a;
        }
        answers["6102"] = new JsonArray(Finished("tasktrunk:1200"), Finished("tasktrunk:1210"), Finished("tasktrunk:1200"));
        // The shared game's own answers file is kept so it can be put back in finally.
        string file = Path.GetTempFileName(), own = GameServer.AnswersFile;
        File.WriteAllText(file, answers.ToJsonString());
        GameServer.AnswersFile = file;
        try
        {
            var branch = game.Send("Mission", "UIMission", "Mission_Get_Praise", 1);       // taskbranch:2010
            // Finishing a branch task leaves the tip alone.
            Assert.False(branch.ContainsKey("HxCenterTips/DELETE"));
            var trunk = game.Send("Mission", "UIMission", "Mission_Get_Praise", 0);        // tasktrunk:1200
            Assert.True(trunk.ContainsKey("HxCenterTips/DELETE"));
            Assert.False(trunk.ContainsKey("HxCenterTips/ADD"));                           // 1210 has no tip
            var back = game.Send("Mission", "UIMission", "Mission_Get_Praise", 0);         // tasktrunk:1210
            Assert.Equal("<s:0.042><c:ffff00>前往世界地图，挑战第一章", back["HxCenterTips/ADD"]);
        }
        finally
        {
            GameServer.AnswersFile = own;
            File.Delete(file);
        }
    }
}
