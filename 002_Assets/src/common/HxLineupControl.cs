using System;
using haxe.lang;

// The player's lineup: the 3x3 places (TableId 1..9) and the heroes in them. A move that a battle-array window
// asks goes to the game server (U_SET_LINEUP) and, once it answers, to the heroes and to that window's LineupChanged.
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

    // At most this many heroes in the lineup (as the battle array's page info counts).
    public static int MAX_EQUIP = 6;

    // The window's logic class that asked for the move, and the places sent: [{protoId, lineupPos}].
    public object owner;

    public global::Array<object> pending;

    // A hero as a head: {HeroId, HeroName, HeadMap, Color, Career, HeroStarLevel, StrengthenLevel}.
    public virtual object heroSample(Hx_Hero_HeroModel model)
    {
        object info = new haxe.lang.DynamicObject();
        global::Reflect.setField(info, "HeroId", model.prototypeId);
        global::Reflect.setField(info, "HeroName", model.getallName());
        global::Reflect.setField(info, "HeadMap", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(model.so, "point"))));
        global::Reflect.setField(info, "Color", HxConstant.getEColorbyIndex(model.getQuality()));
        global::Reflect.setField(info, "Career", global::haxe.lang.Runtime.toInt(model.getCareer()));
        global::Reflect.setField(info, "HeroStarLevel", model.getStar());
        global::Reflect.setField(info, "StrengthenLevel", model.strengthenPro);
        return info;
    }

    // The nine places as the battle-array screens read them (like HxEnemyManager.getLineupEnemy):
    // {TableId, IsUnlock, EquipHeroInfo: a head (heroSample) or null when empty}.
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
                    global::Reflect.setField(place, "EquipHeroInfo", this.heroSample(model));
                }
            }

            places.push(place);
        }

        return places;
    }

    // Every hero of the player as a head, IsEquip when in the lineup.
    public virtual global::Array getAllHeroSample()
    {
        global::Array<object> list = new global::Array<object>(new object[]{});
        global::Array<object> heros = Hx_Hero_HeroManager.instance().heros;
        for (int i = 0; i < heros.length; i++)
        {
            Hx_Hero_HeroModel model = ((Hx_Hero_Hero) (heros[i]) ).hmodel;
            object info = this.heroSample(model);
            global::Reflect.setField(info, "IsEquip", ( model.getLineupPos() > 0 ));
            list.push(info);
        }

        return list;
    }

    // How many heroes stand in the lineup.
    public virtual int count()
    {
        int n = 0;
        global::Array<object> heros = Hx_Hero_HeroManager.instance().heros;
        for (int i = 0; i < heros.length; i++)
        {
            if (( ((Hx_Hero_Hero) (heros[i]) ).hmodel.getLineupPos() > 0 ))
            {
                n++;
            }
        }

        return n;
    }

    // One of the player's heroes for the hero info page (Hero_Info_Show_Hide, HeroType Me).
    public virtual object getHeroInfo(string heroId)
    {
        Hx_Hero_HeroModel model = Hx_Hero_HeroManager.instance().getHeroByProtoId(heroId).hmodel;
        object attr = model.getAttributes(default(haxe.lang.Null<bool>));
        object info = this.heroSample(model);
        global::Reflect.setField(info, "HeroType", "Me");
        global::Reflect.setField(info, "HeroLevel", "Lv." + global::Std.@string(model.getLevel()));
        global::Reflect.setField(info, "Profession", HxConstant.getCareerbyIndex(global::haxe.lang.Runtime.toInt(model.getCareer())));
        string[] keys = new string[]{"Hp", "Attack", "Defense", "Speed"};
        string[] attrs = new string[]{"Hp", "Attack", "Armor", "Speed"};
        for (int i = 0; i < keys.Length; i++)
        {
            global::Reflect.setField(info, keys[i] + "BaseValue", global::Std.@string(global::Reflect.field(attr, attrs[i])));
            global::Reflect.setField(info, keys[i] + "Value", global::Std.@string(global::Reflect.field(attr, attrs[i])));
        }

        global::Reflect.setField(info, "HitValue", global::Std.@string(global::Reflect.field(attr, "Accuracy")));
        global::Reflect.setField(info, "EvasionValue", global::Std.@string(global::Reflect.field(attr, "Miss")));
        global::Reflect.setField(info, "CriticalValue", global::Std.@string(global::Reflect.field(attr, "Crit")));
        global::Reflect.setField(info, "BreakValue", global::Std.@string(global::Reflect.field(attr, "Ignore")));
        global::Array skills = ((global::Array) (global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(model.so, "skills")))) );
        for (int i = 0; i < skills.length; i++)
        {
            global::Reflect.setField(info, "Skill" + global::Std.@string(i + 1), global::Reflect.field(HxDataManager.instance().getRow("sh_skill", "id", skills[i]), "name"));
        }

        global::Reflect.setField(info, "IsUserRole", ( model == Hx_Hero_HeroManager.instance().getRoleHero().hmodel ));
        global::Reflect.setField(info, "HeroState", HxTEXT.OneString(( (model.getLineupPos() > 0) ? (401) : (402) )));
        global::Reflect.setField(info, "AdditionEffect", HxTEXT.OneString(579));
        global::Reflect.setField(info, "NextLevelAdditionEffect", HxTEXT.OneString(579));
        global::Reflect.setField(info, "Description", global::Reflect.field(model.so, "legendStrategy"));
        return info;
    }

    // A move of a battle-array window: LeftToRight {HeroToEquipId, EquipPos (0..8)} puts a hero on a place (the
    // one there leaves), RightToRight {EquipPos1, EquipPos2: hero ids} swaps two, RightToLeft {DeleteHeroId} takes one off.
    public virtual void move(string thingsName, object param, object owner)
    {
        global::Array<object> heros = Hx_Hero_HeroManager.instance().heros;
        int[] pos = new int[heros.length];
        string[] ids = new string[heros.length];
        for (int i = 0; i < heros.length; i++)
        {
            pos[i] = ((Hx_Hero_Hero) (heros[i]) ).hmodel.getLineupPos();
            ids[i] = ((Hx_Hero_Hero) (heros[i]) ).hmodel.prototypeId;
        }

        if (( thingsName == "LeftToRight" ))
        {
            int to = ( global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "EquipPos")) + 1 );
            for (int i = 0; i < pos.Length; i++)
            {
                if (( pos[i] == to ))
                {
                    pos[i] = 0;
                }
            }

            pos[global::System.Array.IndexOf(ids, global::Std.@string(global::Reflect.field(param, "HeroToEquipId")))] = to;
        }
        else if (( thingsName == "RightToRight" ))
        {
            int a = global::System.Array.IndexOf(ids, global::Std.@string(global::Reflect.field(param, "EquipPos1")));
            int b = global::System.Array.IndexOf(ids, global::Std.@string(global::Reflect.field(param, "EquipPos2")));
            int keep = pos[a];
            pos[a] = pos[b];
            pos[b] = keep;
        }
        else if (( thingsName == "RightToLeft" ))
        {
            pos[global::System.Array.IndexOf(ids, global::Std.@string(global::Reflect.field(param, "DeleteHeroId")))] = 0;
        }

        this.owner = owner;
        this.pending = new global::Array<object>(new object[]{});
        for (int i = 0; i < pos.Length; i++)
        {
            this.pending.push(new haxe.lang.DynamicObject());
            global::Reflect.setField(this.pending[i], "protoId", ids[i]);
            global::Reflect.setField(this.pending[i], "lineupPos", pos[i]);
        }

        object data = new haxe.lang.DynamicObject();
        global::Reflect.setField(data, "lineup", this.pending);
        HxMessageManager.send(HxMessageCode.U_SET_LINEUP, global::haxe.Json.stringify(data));
    }

    // The server has the new places: the heroes take them and the window that asked shows them.
    public virtual void D_SetLineup(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        for (int i = 0; i < this.pending.length; i++)
        {
            Hx_Hero_HeroManager.instance().getHeroByProtoId(global::Std.@string(global::Reflect.field(this.pending[i], "protoId"))).hmodel.lineupPos = global::haxe.lang.Runtime.toInt(global::Reflect.field(this.pending[i], "lineupPos"));
        }

        global::haxe.lang.Runtime.callField(this.owner, "LineupChanged", 1914789189, new global::Array<object>(new object[]{}));
    }
}
