using System;
using haxe.lang;

// The keys of a hero's attributes (Hx_Hero_Hero.getSumAttribute).
public class HxHeroAttributeKey : haxe.lang.HxObject
{
    public HxHeroAttributeKey(haxe.lang.EmptyObject empty) {}

    public static string ATTR_COMBAT_POWER = "CombatPower";
}
