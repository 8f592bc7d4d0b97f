using System;
using haxe.lang;

// One equip: a good that a hero wears on a part (HxEquipConstant), strengthened (strenthLevel: up to maxForceLevel,
// then deified up to maxDeifyLevel more; GoldLevel the deify level). Its attribute grows by the base one a level.
public class Hx_Equip : Hx_Goods_Goods
{
    public Hx_Equip() : base(haxe.lang.EmptyObject.EMPTY)
    {
        Hx_Equip.__hx_ctor(this);
    }

    public Hx_Equip(haxe.lang.EmptyObject empty) : base(empty) {}

    public static void __hx_ctor(Hx_Equip __temp_me1)
    {
        Hx_Goods_Goods.__hx_ctor(__temp_me1);
        __temp_me1.strenthLevel = 0;
        __temp_me1.GoldLevel = 0;
    }

    public int strenthLevel;

    public int GoldLevel;

    // The screen's mark of the selected equip ({Id, Index}), given back in the strengthen samples.
    public object MarkId;

    // The part: the item's type.
    public virtual int Epart()
    {
        return global::haxe.lang.Runtime.toInt(global::Reflect.field(this.proto, "type"));
    }

    public virtual int getUseLevel()
    {
        return global::haxe.lang.Runtime.toInt(global::Reflect.field(this.proto, "level"));
    }

    public virtual int getBaseAttribute()
    {
        return global::haxe.lang.Runtime.toInt(global::Reflect.field(this.proto, "attribute"));
    }

    public virtual int maxForceLevel()
    {
        return 60;
    }

    public virtual int maxDeifyLevel()
    {
        return 10;
    }

    public virtual int maxGoldMaxLevel()
    {
        return this.maxDeifyLevel();
    }

    // The attribute the part gives: weapon attack, clothes and cloak armour, ornament and belt health, boots speed.
    public virtual string attrName()
    {
        return HxTEXT.OneString(new global::Array<int>(new int[]{0, 818, 819, 817, 817, 820, 819})[this.Epart()]);
    }

    // What strengthening to level (the equip's own level by default) adds to the attribute.
    public virtual int getReinforceValue(int part, haxe.lang.Null<int> level)
    {
        int lv = ( (!level.hasValue) ? (this.strenthLevel) : (level.@value) );
        return ( this.getBaseAttribute() * lv );
    }

    // The copper that strengthening from level costs.
    public virtual int calStrenthCopper(int level)
    {
        return ( ( ( level + 1 ) * this.getUseLevel() ) * 10 );
    }

    // 1 when the bag holds the 8 fragments (protoId + "sp") that combine the equip, else 0.
    public virtual int CombineAble()
    {
        return ( (( ((Hx_Goods_Goods) (HxBagControl.instance().getGoodByProtoId(this.protoId + "sp")) ).getAmount() >= 8 )) ? (1) : (0) );
    }
}
