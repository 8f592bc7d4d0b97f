using System;
using haxe.lang;

// One good of the player: its own id, its prototype (protoId, the row proto of the item table sh_item) and how many he holds.
public class Hx_Goods_Goods : haxe.lang.HxObject
{
    public Hx_Goods_Goods()
    {
        Hx_Goods_Goods.__hx_ctor(this);
    }

    public Hx_Goods_Goods(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(Hx_Goods_Goods __temp_me1)
    {
        __temp_me1.amount = 0;
    }

    public string id;

    public string protoId;

    public object proto;

    public int amount;

    // The icon (UV point) of an empty slot.
    public static object getEmpty()
    {
        object point = new haxe.lang.DynamicObject();
        global::Reflect.setField(point, "X", 0);
        global::Reflect.setField(point, "Y", 0);
        return point;
    }

    public virtual int getAmount()
    {
        return this.amount;
    }

    public virtual string getName()
    {
        return global::haxe.lang.Runtime.toString(global::Reflect.field(this.proto, "name"));
    }

    // The icon: {X, Y} in the icons' texture (the item's point, a JSON text).
    public virtual object getPoint()
    {
        return global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(this.proto, "point")));
    }

    public virtual int getQuality()
    {
        return global::haxe.lang.Runtime.toInt(global::Reflect.field(this.proto, "quality"));
    }
}
