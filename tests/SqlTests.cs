using haxe.lang;
using UnityEngine;
using Xunit;

// The local tables behind the role-name dice: the rows that the query asks for, in its order.
public class SqlTests
{
    [Fact]
    public void SelectKeepsOnlyTheAskedRowsInOrder()
    {
        var q = new DynamicObject();
        Reflect.setField(q, "EventNode", "Sql_Read_Write");
        // The WHERE asks for c3 before c1. Only the ORDER BY puts c1 first.
        Reflect.setField(q, "EventParam", "SELECT * FROM `sh_createrolestring` WHERE `id`='c3' OR `id`='c1' ORDER BY `id`;");
        var rows = (Array<DynamicObject>)Reflect.field(Sql_SH_Read_Write.Sql_SH_read(q), "EventParam");
        Assert.Equal(2, rows.length);
        Assert.Equal("c1", Reflect.field(rows[0], "id"));
        Assert.Equal("c3", Reflect.field(rows[1], "id"));
        // The c3 row's value is a JSON array of 385 entries.
        Assert.Equal(385, ((Array)haxe.Json.parse((string)Reflect.field(rows[1], "value"))).length);
    }
}
