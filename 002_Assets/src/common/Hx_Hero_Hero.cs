using System;
using haxe.lang;

// One of the player's heroes: its model (Hx_Hero_HeroModel) and the sums the screens show.
public class Hx_Hero_Hero : haxe.lang.HxObject
{
    public Hx_Hero_Hero(Hx_Hero_HeroModel hmodel)
    {
        Hx_Hero_Hero.__hx_ctor(this, hmodel);
    }

    public Hx_Hero_Hero(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(Hx_Hero_Hero __temp_me1, Hx_Hero_HeroModel hmodel)
    {
        __temp_me1.hmodel = hmodel;
    }

    public Hx_Hero_HeroModel hmodel;

    // Set when the hero's power has changed (0: recounted).
    public int powerChange;

    public virtual int getQuality()
    {
        return this.hmodel.getQuality();
    }

    public virtual void SetPowerChange(int change)
    {
        this.powerChange = change;
    }

    // The hero's total of an attribute; its combat power for HxHeroAttributeKey.ATTR_COMBAT_POWER.
    public virtual object getSumAttribute(object key)
    {
        object attr = this.hmodel.getAttributes(default(haxe.lang.Null<bool>));
        if (global::haxe.lang.Runtime.eq(key, HxHeroAttributeKey.ATTR_COMBAT_POWER))
        {
            return HxConstant.calFightPower(global::haxe.lang.Runtime.toInt(global::Reflect.field(attr, "Attack")), global::haxe.lang.Runtime.toInt(global::Reflect.field(attr, "Armor")), global::haxe.lang.Runtime.toInt(global::Reflect.field(attr, "Hp")), global::haxe.lang.Runtime.toInt(global::Reflect.field(attr, "Speed")), 0, 0, 0, 0, 0, new haxe.lang.Null<int>(1, true));
        }

        return global::Reflect.field(attr, global::Std.@string(key));
    }
}
