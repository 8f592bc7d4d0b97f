using System;
using haxe.lang;

// The player's lineup: the 3x3 places (TableId 1..9) and the heroes in them.
public class HxLineupControl : haxe.lang.HxObject
{
    public HxLineupControl()
    {
        HxLineupControl.__hx_ctor(this);
    }

    public HxLineupControl(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxLineupControl __temp_me1)
    {
    }

    public static HxLineupControl instance()
    {
        if ((HxLineupControl.m_instance == null))
        {
            HxLineupControl.m_instance = new HxLineupControl();
        }

        return HxLineupControl.m_instance;
    }

    public static HxLineupControl m_instance;

    // The nine places as the battle-array screens read them (like HxEnemyManager.getLineupEnemy):
    // {TableId, IsUnlock, EquipHeroInfo: {HeroId, HeroName, HeadMap, Color} or null when empty}.
    public virtual global::Array getLineUpHeroSample()
    {
        global::Array<object> places = new global::Array<object>(new object[]{});
        global::Array heros = Hx_Hero_HeroManager.instance().getLineUpHerosAll();
        for (int tableId = 1; tableId <= 9; tableId++)
        {
            object place = new haxe.lang.DynamicObject();
            global::Reflect.setField(place, "TableId", tableId);
            global::Reflect.setField(place, "IsUnlock", true);
            global::Reflect.setField(place, "EquipHeroInfo", null);
            for (int i = 0; i < heros.length; i++)
            {
                Hx_Hero_HeroModel model = ((Hx_Hero_Hero) (heros[i]) ).hmodel;
                if (( model.getLineupPos() == tableId ))
                {
                    object info = new haxe.lang.DynamicObject();
                    global::Reflect.setField(info, "HeroId", model.prototypeId);
                    global::Reflect.setField(info, "HeroName", model.getallName());
                    global::Reflect.setField(info, "HeadMap", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(model.so, "point"))));
                    global::Reflect.setField(info, "Color", HxConstant.getEColorbyIndex(model.getQuality()));
                    global::Reflect.setField(place, "EquipHeroInfo", info);
                }
            }

            places.push(place);
        }

        return places;
    }
}
