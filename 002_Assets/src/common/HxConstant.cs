using System;
using haxe.lang;

// Game-wide constants: the quality colours (1 white ... 6 red), the equip slots of the screens and the fight power.
public class HxConstant : haxe.lang.HxObject
{
    public HxConstant(haxe.lang.EmptyObject empty) {}

    // The quality's name, as the screens print it.
    public static string getColorbyIndex(int quality)
    {
        return global::haxe.lang.Runtime.toString(new global::Array<object>(new object[]{"白色", "白色", "绿色", "蓝色", "紫色", "橙色", "红色"})[quality]);
    }

    // The quality's colour, by the name the screens take their text material from (Common_Param_function.get_text_color).
    public static string getEColorbyIndex(int quality)
    {
        return global::haxe.lang.Runtime.toString(new global::Array<object>(new object[]{"White", "White", "Green", "Blue", "Purple", "Orange", "Red"})[quality]);
    }

    // The career's name (a hero's getCareer, sh_hero's career).
    public static string getCareerbyIndex(int career)
    {
        return global::haxe.lang.Runtime.toString(new global::Array<object>(new object[]{"", "肉盾", "先锋", "群攻", "贯穿", "致晕", "施毒", "强攻"})[career]);
    }

    // The quality's colour tag in a rich text (<c:rrggbb>).
    public static string getLabelColorbyIndex(int quality)
    {
        return global::haxe.lang.Runtime.toString(new global::Array<object>(new object[]{"<c:ffffff>", "<c:ffffff>", "<c:00ff00>", "<c:00ccff>", "<c:cc00ff>", "<c:ff9900>", "<c:ff0000>"})[quality]);
    }

    // The equip part in a screen's slot (0..5): the inverse of the slot order of the hero's equips (HxStrengthen.getEquipsSample).
    public static int UILocToEquipCode(int loc)
    {
        return new global::Array<int>(new int[]{6, 1, 3, 2, 5, 4})[loc];
    }

    // The fight power of a fighter of these attributes, count times.
    public static int calFightPower(int attack, int defense, int hp, int speed, int hit, int dodge, int crit, int fatal, int ignore, haxe.lang.Null<int> count)
    {
        int times = ( (!count.hasValue) ? (1) : (count.@value) );
        return ( ( ( ( attack + defense ) * 2 ) + ( hp / 5 ) + speed + hit + dodge + crit + fatal + ignore ) * times );
    }
}
