using System;
using haxe.lang;

// Gathering heroes (聚义): what the screens show of a hero sample.
public class HxGatherHeroControl : haxe.lang.HxObject
{
    public HxGatherHeroControl()
    {
        HxGatherHeroControl.__hx_ctor(this);
    }

    public HxGatherHeroControl(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGatherHeroControl __temp_me1)
    {
    }

    public static HxGatherHeroControl instance()
    {
        if ((HxGatherHeroControl.m_instance == null))
        {
            HxGatherHeroControl.m_instance = new HxGatherHeroControl();
        }

        return HxGatherHeroControl.m_instance;
    }

    public static HxGatherHeroControl m_instance;

    // A hero sample (a row of sh_hero) as a head to show: {HeadPoint, NickName, Quality, Id}.
    public virtual object getHeroProtoAttr(object sample)
    {
        object attr = new haxe.lang.DynamicObject();
        global::Reflect.setField(attr, "HeadPoint", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(sample, "point"))));
        global::Reflect.setField(attr, "NickName", global::Reflect.field(sample, "nickName"));
        global::Reflect.setField(attr, "Quality", HxConstant.getEColorbyIndex(global::haxe.lang.Runtime.toInt(global::Reflect.field(sample, "quality"))));
        global::Reflect.setField(attr, "Id", global::Reflect.field(sample, "id"));
        return attr;
    }
}
