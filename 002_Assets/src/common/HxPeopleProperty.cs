using System;
using haxe.lang;

// The people property window (人物属性): the player's heroes, their titles; the hero list that the
// windows with the people's heads (people property, strengthen, ...) show.
public class HxPeopleProperty : haxe.lang.HxObject
{
    public HxPeopleProperty()
    {
        HxPeopleProperty.__hx_ctor(this);
    }

    public HxPeopleProperty(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxPeopleProperty __temp_me1)
    {
        __temp_me1.heroTitleList = new global::Array<object>(new object[]{});
    }

    public static HxPeopleProperty instance()
    {
        if ((HxPeopleProperty.m_instance == null))
        {
            HxPeopleProperty.m_instance = new HxPeopleProperty();
        }

        return HxPeopleProperty.m_instance;
    }

    public static HxPeopleProperty m_instance;

    // The role's titles (称号), as the world map shows them beside the name.
    public global::Array heroTitleList;

    // The window's page to open.
    public int page;

    // The heads of the heroes for the people list (Common_People_UI): {SelectedIndex (1-based),
    // Info: [{Name, StrengthenLevel, Quality}], ShowHero, ShowWing}. (No caller passes __temp_param.)
    public static object getHerosSample(haxe.lang.Null<int> __temp_selected, global::Array heros, object __temp_param)
    {
        int selected = ( (!__temp_selected.hasValue) ? (1) : ((__temp_selected).@value) );
        global::Array<object> info = new global::Array<object>(new object[]{});
        for (int i = 0; i < heros.length; i++)
        {
            Hx_Hero_HeroModel model = ((Hx_Hero_Hero) (heros[i]) ).hmodel;
            object head = new haxe.lang.DynamicObject();
            global::Reflect.setField(head, "Name", model.getallName());
            global::Reflect.setField(head, "StrengthenLevel", model.strengthenPro);
            global::Reflect.setField(head, "Quality", HxConstant.getEColorbyIndex(model.getQuality()));
            info.push(head);
        }

        object sample = new haxe.lang.DynamicObject();
        global::Reflect.setField(sample, "SelectedIndex", selected);
        global::Reflect.setField(sample, "Info", info);
        global::Reflect.setField(sample, "ShowHero", false);
        global::Reflect.setField(sample, "ShowWing", false);
        return sample;
    }

    public virtual void MenuOpen(haxe.lang.Null<int> __temp_page1)
    {
        this.page = ( (!__temp_page1.hasValue) ? (1) : ((__temp_page1).@value) );
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_People_Property) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
