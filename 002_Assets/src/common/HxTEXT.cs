using System;
using haxe.lang;

// The game's texts by id (table sh_text).
public class HxTEXT : haxe.lang.HxObject
{
    public HxTEXT(haxe.lang.EmptyObject empty) {}

    public static string OneString(int id)
    {
        return global::haxe.lang.Runtime.toString(global::Reflect.field(HxDataManager.instance().getRow("sh_text", "id", id), "text"));
    }
}
