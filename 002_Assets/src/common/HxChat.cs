using System;
using haxe.lang;

// The chat's colour tags for rich texts (ColorTextMain's <c:rrggbb>).
public class HxChat : haxe.lang.HxObject
{
    public HxChat(haxe.lang.EmptyObject empty) {}

    public static string WHITE = "<c:ffffff>";

    public static string GREEN = "<c:00ff00>";
}
