using System;
using haxe.lang;

// The check-equip window (window 31: the heads of Game_People_Common, Game_people_center_Property and Check_equip; its
// screens send EventNode CheckEquip): the gem inlay's equip info opens it at the hero chosen there; the game container's
// ViewEquip and the guild member menu's WatchEquip ({Id, Name, WindId}) at another role's first hero, its heroes, equips
// and gems from the game server (1302: {heros as the login's, gems as 3201's}). It shows the
// heroes by head and the chosen one's centre (the people property's, with its stars, its quality's colour (Quality)
// and name (Color), and its gems: GemBuffLevel their levels' sum, GemBuffTip their properties); a head chooses
// another, the close button hides it and gives the window that stepped aside for it (WindId) back.
public class HxCheckEquip : haxe.lang.HxObject
{
    public HxCheckEquip()
    {
        HxCheckEquip.__hx_ctor(this);
    }

    public HxCheckEquip(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxCheckEquip __temp_me1)
    {
    }

    public static HxCheckEquip instance()
    {
        if ((HxCheckEquip.m_instance == null))
        {
            HxCheckEquip.m_instance = new HxCheckEquip();
        }

        return HxCheckEquip.m_instance;
    }

    public static HxCheckEquip m_instance;

    public object root;

    public global::Array heros;

    public int selected;

    // The shown role's gems and worn titles; the window to give back on closing (0: none).
    public global::Array gems;

    public global::Array titles;

    public int back;

    public virtual void open(global::Array heros, int selected, global::Array gems, global::Array titles)
    {
        this.heros = heros;
        this.selected = selected;
        this.gems = gems;
        this.titles = titles;
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_CheckEquip) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    // Another role's equipment: asked of the game server.
    public virtual void look(object role)
    {
        this.back = global::haxe.lang.Runtime.toInt(global::Reflect.field(role, "WindId"));
        HxMessageManager.send(HxMessageCode.D_ROLE_EQUIP, global::haxe.Json.stringify(HxGangPanel.obj("playerId", global::Reflect.field(role, "Id"), "name", global::Reflect.field(role, "Name"))));
    }

    public virtual void D_Role(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        global::Array list = ((global::Array) (global::Reflect.field(content, "heros")) );
        global::Array<object> heros = new global::Array<object>(new object[]{});
        for (int i = 0; i < list.length; i++)
        {
            heros.push(Hx_Hero_HeroManager.heroOf(list[i]));
        }

        this.open(heros, 1, ((global::Array) (global::Reflect.field(content, "gems")) ), new global::Array<object>(new object[]{}));
    }

    public virtual void UICreated(object Mark)
    {
        this.heroOut();
        this.eventOut("HxPeopleCenterPropertyShowClose", "Show", null);
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        int index = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true));
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("HxPeopleCenterPropertyShowClose", "Hide", this.back);
            this.back = 0;
        }
        else if (( global::haxe.lang.Runtime.eq(name, "Left_click") && ( index >= 1 ) && ( index <= this.heros.length ) ))
        {
            this.selected = index;
            this.heroOut();
        }
    }

    // The heads and the chosen hero's centre.
    public virtual void heroOut()
    {
        this.eventOut("HxPeoplePropertyPeople", "SelectInit", HxPeopleProperty.getHerosSample(new haxe.lang.Null<int>(this.selected, true), this.heros, null));
        Hx_Hero_Hero hero = ((Hx_Hero_Hero) (this.heros[( this.selected - 1 )]) );
        object c = HxPeopleProperty.instance().centerOf(this.heros, this.selected);
        global::Reflect.setField(c, "Star", hero.hmodel.getStar());
        global::Reflect.setField(c, "Quality", HxConstant.getEColorbyIndex(hero.getQuality()));
        global::Reflect.setField(c, "Color", HxConstant.getColorbyIndex(hero.getQuality()));
        global::Reflect.setField(c, "HeroTitleList", this.titles);
        int levels = 0;
        string tip = "";
        for (int i = 0; i < this.gems.length; i++)
        {
            object gem = this.gems[i];
            if (( hero.hmodel.getEquipById(global::Std.@string(global::Reflect.field(gem, "equipId"))) != null ))
            {
                levels += global::haxe.lang.Runtime.toInt(global::Reflect.field(gem, "level"));
                global::Array props = ((global::Array) (global::Reflect.field(gem, "props")) );
                for (int p = 0; p < props.length; p++)
                {
                    tip = ( tip + ( (( tip == "" )) ? ("") : (" ") ) ) + global::Std.@string(props[p]);
                }
            }
        }

        global::Reflect.setField(c, "GemBuffLevel", global::Std.@string(levels));
        global::Reflect.setField(c, "GemBuffTip", tip);
        this.eventOut("HxPeopleCenterPropertyAccept", "Init", c);
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "CheckEquip", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
