using Boo.Lang.Runtime;
using haxe.lang;
using Xunit;

// A domain grid (HxDomainGridData): one industry of the black shop. Nothing in the build makes one; its
// reader, BlackShop_Init, reads it by name, the way the logic sets it and resets it.
[Collection("InGame")]
public class DomainGridTests
{
    [Fact]
    public void AResetGridReadsEmptyByName()
    {
        object grid = new HxDomainGridData();
        // Every field first gets a value other than its reset one, so each assertion below shows
        // that resetData changed it.
        foreach (var (name, value) in new (string, object)[] { ("state", 3), ("location", 4), ("robCount", 2), ("time", 5000.0), ("data", "x"), ("icon", InGame.Obj("X", 1)) })
            Reflect.setField(grid, name, value);
        Runtime.callField(grid, "resetData", FieldLookup.hash("resetData"), new Array<object>());
        Assert.Equal(0, RuntimeServices.UnboxInt32(Reflect.field(grid, "state")));
        // location resets to 1, not 0.
        Assert.Equal(1, RuntimeServices.UnboxInt32(Reflect.field(grid, "location")));
        Assert.Equal(0, RuntimeServices.UnboxInt32(Reflect.field(grid, "robCount")));
        Assert.Equal(0.0, RuntimeServices.UnboxDouble(Reflect.field(grid, "time")));
        Assert.Equal("", Reflect.field(grid, "data"));
        // icon becomes an object with no fields at all.
        Assert.Equal(0, Reflect.fields(Reflect.field(grid, "icon")).length);
    }
}
