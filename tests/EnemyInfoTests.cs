using System.Linq;
using haxe.lang;
using Xunit;

// The enemy info before a gate's battle (HxEnemyManager, shown through HxAgainstInfo in Battle_Array_Before_Battle_Prepare).
// The test enters where that caller does, HxEnemyManager.getPoint(1, {point, playerName, difficulty}); the loads it starts come back through
// HxMain.data_in, and what it sends out (event_out) is checked.
[Collection("InGame")]
public class EnemyInfoTests
{
    readonly InGame game;
    public EnemyInfoTests(InGame game) => this.game = game;

    object[] EnemyInfo(string point, string difficulty)
    {
        // Cleared first so that only the events of this call are counted.
        game.Out.Got.Clear();
        HxEnemyManager.instance().getPoint(1, InGame.Obj("point", point, "playerName", "曹操", "difficulty", difficulty));
        // Only what goes to the prepare window counts, kept in the order it was sent.
        return game.Out.Got.Where(d => Runtime.eq(Reflect.field(d, "EventFrom"), "HxBeforeBattlePrepare")).ToArray();
    }

    /// <summary>
    /// Places are numbered from 1, so EnemyHeroInfo holds place n at index n - 1.
    /// </summary>
    static object Place(object info, int tableId) => ((Array)Reflect.field(info, "EnemyHeroInfo"))[tableId - 1];

    [Fact]
    public void AGatesEnemiesPowersAndDropBeforeItsBattle()
    {
        var got = EnemyInfo("guanqia:2", "NORMAL");                  // enemy group eg:2, reward rw:5
        Assert.Equal(new object[] { "Before_Battle_Prepare_PageInfoInit", "Show" }, got.Select(d => Reflect.field(d, "EventThingsName")));
        var info = Reflect.field(got[0], "EventParam");
        // Place 1 holds no enemy, so its EquipHeroInfo is null.
        Assert.Null(Reflect.field(Place(info, 1), "EquipHeroInfo"));
        Assert.Equal("黄巾头目", Reflect.field(Reflect.field(Place(info, 2), "EquipHeroInfo"), "HeroName")); // the group's own name
        Assert.Equal("黄巾兵", Reflect.field(Reflect.field(Place(info, 4), "EquipHeroInfo"), "HeroName"));   // the enemy's
        Assert.Equal("1470", Reflect.field(info, "EnemyPower"));
        Assert.Equal("1200", Reflect.field(info, "MyPower"));
        // Index 4 is the player's place 5.
        Assert.Equal("赵云", Reflect.field(Reflect.field(((Array)Reflect.field(info, "MyHeroInfo"))[4], "EquipHeroInfo"), "HeroName"));
        Assert.Equal("曹操", Reflect.field(Reflect.field(info, "ChapterInfo"), "FirstPassPlayer"));
        Assert.EndsWith(" 皮甲碎片", (string)Reflect.field(Reflect.field(info, "ChapterInfo"), "ChapterPraise"));
    }

    [Fact]
    public void AGateWithoutDropsSaysSo()
    {
        var info = Reflect.field(EnemyInfo("guanqia:1", "EASY")[0], "EventParam");   // dropIcon 0, enemy group eg:1
        // A gate without drops shows the label alone, with no item after it.
        Assert.Equal("章节掉落", Reflect.field(Reflect.field(info, "ChapterInfo"), "ChapterPraise"));
        Assert.Equal("990", Reflect.field(info, "EnemyPower"));
    }
}
