using System;
using haxe.lang;

// The equip parts (1 weapon, 2 clothes, 3 ornament, 4 belt, 5 boots, 6 cloak: HxSweep's types) and their names.
public class HxEquipConstant : haxe.lang.HxObject
{
    public HxEquipConstant(haxe.lang.EmptyObject empty) {}

    public static string getPartName(int part)
    {
        return global::haxe.lang.Runtime.toString(new global::Array<object>(new object[]{"", "武器", "衣服", "饰品", "腰带", "靴子", "披风"})[part]);
    }
}
