using System;
using haxe.lang;

// A hero's data: the player's own state of it from the game server (level, star, lineup place, strengthen
// level, worn equipment by slot 1..6) and its sample row of sh_hero (name, quality, career, attributes,
// strengthen map).
public class Hx_Hero_HeroModel : haxe.lang.HxObject
{
    public Hx_Hero_HeroModel()
    {
        Hx_Hero_HeroModel.__hx_ctor(this);
    }

    public Hx_Hero_HeroModel(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(Hx_Hero_HeroModel __temp_me1)
    {
        __temp_me1.equips = new global::Array<object>(new object[]{null, null, null, null, null, null, null});
    }

    public string prototypeId;

    public object so;

    public int level;

    public int star;

    public int lineupPos;

    public int strengthenPro;

    public global::Array equips;

    public virtual global::Array equipList()
    {
        return this.equips;
    }

    public virtual Hx_Equip getEquipById(string id)
    {
        for (int i = 0; i < this.equips.length; i++)
        {
            if (( ( this.equips[i] != null ) && ( ((Hx_Equip) (this.equips[i]) ).id == id ) ))
            {
                return ((Hx_Equip) (this.equips[i]) );
            }
        }

        return null;
    }

    // The place in the lineup, 1..9 (0: not in it).
    public virtual int getLineupPos()
    {
        return this.lineupPos;
    }

    public virtual int getLevel()
    {
        return this.level;
    }

    public virtual int getStar()
    {
        return this.star;
    }

    public virtual object getCareer()
    {
        return global::Reflect.field(this.so, "career");
    }

    public virtual int getQuality()
    {
        return global::haxe.lang.Runtime.toInt(global::Reflect.field(this.so, "quality"));
    }

    public virtual string getNickName()
    {
        return global::haxe.lang.Runtime.toString(global::Reflect.field(this.so, "nickName"));
    }

    public virtual string getallName()
    {
        return this.getNickName();
    }

    public virtual object getTollgateId()
    {
        return global::Reflect.field(this.so, "tollgateId");
    }

    // By strengthen level: {healthMulti, attackMulti, armorMulti, speedMulti, geste (the geste that level needs)}.
    public virtual global::Array getStengthMap()
    {
        return ((global::Array) (global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(this.so, "strengthen")))) );
    }

    // The hero's attributes from its sample (__temp_flag: no caller's choice changes them).
    public virtual object getAttributes(haxe.lang.Null<bool> __temp_flag)
    {
        object attr = new haxe.lang.DynamicObject();
        global::Reflect.setField(attr, "Hp", global::Reflect.field(this.so, "hp"));
        global::Reflect.setField(attr, "Attack", global::Reflect.field(this.so, "attack"));
        global::Reflect.setField(attr, "Armor", global::Reflect.field(this.so, "defense"));
        global::Reflect.setField(attr, "Speed", global::Reflect.field(this.so, "speed"));
        global::Reflect.setField(attr, "Accuracy", 0);
        global::Reflect.setField(attr, "Crit", 0);
        global::Reflect.setField(attr, "Miss", 0);
        global::Reflect.setField(attr, "Ignore", 0);
        return attr;
    }
}
