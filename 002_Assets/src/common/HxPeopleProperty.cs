using System;
using haxe.lang;

// The people property window (人物属性, WIN_People_Property; its screens send EventNode PeopleProperty): the
// lineup's heroes by head (Common_People_UI), the chosen one's attributes (People_Property_Center_Show), its
// stars and skills (people_property_right) and its star up through the game server; the role's titles
// (sh_title): the title list, wearing up to three through the server, the worn ones' pictures (heroTitleList).
// Also the hero list that the windows with the people's heads (strengthen, ...) show.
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
        __temp_me1.titles = new global::Array<object>(new object[]{});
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

    public object root;

    // The worn titles' pictures {Id, X, Y}, as the world map and the centre show them beside the name.
    public global::Array heroTitleList;

    // The role's titles (the login answer's "titles"): [{id, show (1: worn)}].
    public global::Array titles;

    // The window's page to open.
    public int page;

    // The heroes the window lists (the role's first) and the chosen one (1-based).
    public global::Array heros;

    public int selectedIndex;

    // The hero asked to star up, the titles asked to wear ("id|id").
    public Hx_Hero_Hero starHero;

    public string wearing;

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
        this.selectedIndex = 1;
        this.heros = Hx_Hero_HeroManager.instance().getLineUpHerosAll();
        this.heroOut();
        this.eventOut("HxPeoplePropertyShowClose", null, "Show");
    }

    // The role's titles; the worn ones make heroTitleList.
    public virtual void setTitles(global::Array list)
    {
        this.titles = ( (list == null) ? (new global::Array<object>(new object[]{})) : (list) );
        global::Array<object> worn = new global::Array<object>(new object[]{});
        for (int i = 0; i < this.titles.length; i++)
        {
            if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(this.titles[i], "show")) == 1 ))
            {
                object row = HxDataManager.instance().getRow("sh_title", "id", global::Reflect.field(this.titles[i], "id"));
                object pic = global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(row, "point")));
                global::Reflect.setField(pic, "Id", global::Reflect.field(row, "id"));
                worn.push(pic);
            }
        }

        this.heroTitleList = worn;
    }

    public virtual void event_in(object _v)
    {
        object from = global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true);
        string name = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true));
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(from, "UIPeoplePropertyPeople"))
        {
            int index = global::haxe.lang.Runtime.toInt(param);
            if (( ( index >= 1 ) && ( index <= this.heros.length ) ))
            {
                this.selectedIndex = index;
                this.heroOut();
            }
        }
        else if (global::haxe.lang.Runtime.eq(from, "UIPeoplePropertyRight"))
        {
            this.starUp(global::haxe.lang.Runtime.toString(param));
        }
        else if (global::haxe.lang.Runtime.eq(from, "UIPeoplePropertyHide"))
        {
            this.eventOut("HxPeoplePropertyShowClose", null, "Hide");
        }
        else if (global::haxe.lang.Runtime.eq(from, "UIPeoplePropertyTitleList"))
        {
            if (( name == "Commit" ))
            {
                this.wearing = global::haxe.lang.Runtime.toString(param);
                HxMessageManager.send(HxMessageCode.U_WEAR_TITLE, ( "{\"titles\":\"" + this.wearing ) + "\"}");
            }
            else if (( name == "Hide" ))
            {
                this.eventOut("HxShow_People_Property_Center", this.centerSample(), "Init");
            }
            else
            {
                this.eventOut("people_property_title_list", this.titleSample(( name == "MyList" )), name);
            }
        }
    }

    // The chosen hero's heads, centre and right.
    public virtual void heroOut()
    {
        this.eventOut("HxPeopleProperty_Accept", HxPeopleProperty.getHerosSample(new haxe.lang.Null<int>(this.selectedIndex, true), this.heros, null), "SelectInit");
        this.eventOut("HxShow_People_Property_Center", this.centerSample(), "Init");
        this.eventOut("setPeople_Property_right", this.rightSample(), "Initial");
    }

    // A hero of three stars (the most; the screen plays no star effect for it) shows its tip and asks nothing.
    public virtual void starUp(string heroId)
    {
        Hx_Hero_Hero hero = Hx_Hero_HeroManager.instance().getHeroByProtoId(heroId);
        if (( hero.hmodel.getStar() >= 3 ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(2501), null);
            return ;
        }

        this.starHero = hero;
        HxMessageManager.send(HxMessageCode.U_HERO_STAR_UP, ( "{\"heroId\":\"" + heroId ) + "\"}");
    }

    // The star-up answer (content: {status: 1 succeeded, 0 failed}): the right plays its effect (0 success, 1
    // failure); a success gives the hero a star.
    public virtual void D_StarUp(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        bool ok = ( global::haxe.lang.Runtime.toInt(global::Reflect.field(global::Reflect.field(_v, "content"), "status")) == 1 );
        this.eventOut("setPeople_Property_right", ( (ok) ? (0) : (1) ), "ShowEffect");
        if (ok)
        {
            this.starHero.hmodel.star++;
            this.eventOut("setPeople_Property_right", this.rightSample(), "Initial");
        }
    }

    // The wear answer: the titles asked are the worn ones; the centre shows them.
    public virtual void D_WearTitle(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        string[] worn = this.wearing.Split('|');
        for (int i = 0; i < this.titles.length; i++)
        {
            global::Reflect.setField(this.titles[i], "show", ( (global::System.Array.IndexOf(worn, global::Std.@string(global::Reflect.field(this.titles[i], "id"))) == -1) ? (0) : (1) ));
        }

        this.setTitles(this.titles);
        this.eventOut("HxShow_People_Property_Center", this.centerSample(), "Init");
    }

    // The centre (People_Property_Center_Show): the chosen hero's name, level, career, quality, power, strengthen
    // multiples (bars of MultiLength) and attributes; the role's worn titles and its quality upgrade button.
    public virtual object centerSample()
    {
        return this.centerOf(this.heros, this.selectedIndex);
    }

    // The centre of one of the heroes (also the check-equip window's).
    public virtual object centerOf(global::Array heros, int selectedIndex)
    {
        Hx_Hero_Hero hero = ((Hx_Hero_Hero) (heros[( selectedIndex - 1 )]) );
        Hx_Hero_HeroModel model = hero.hmodel;
        object attr = model.getAttributes(default(haxe.lang.Null<bool>));
        object multi = ( (model.strengthenPro == 0) ? (null) : (model.getStengthMap()[( model.strengthenPro - 1 )]) );
        UnityScript.Lang.Array worn = new UnityScript.Lang.Array();
        for (int i = 0; i < this.heroTitleList.length; i++)
        {
            worn.Add(this.heroTitleList[i]);
        }

        object c = new haxe.lang.DynamicObject();
        global::Reflect.setField(c, "Id", model.prototypeId);
        global::Reflect.setField(c, "SelectedIndex", selectedIndex);
        global::Reflect.setField(c, "ShowQualityBtn", ( selectedIndex == 1 ));
        global::Reflect.setField(c, "NickName", model.getallName());
        global::Reflect.setField(c, "HeroTitleList", worn);
        global::Reflect.setField(c, "Level", model.getLevel());
        global::Reflect.setField(c, "Career", HxConstant.getCareerbyIndex(global::haxe.lang.Runtime.toInt(model.getCareer())));
        global::Reflect.setField(c, "Quality", HxConstant.getColorbyIndex(model.getQuality()));
        global::Reflect.setField(c, "Color", HxConstant.getEColorbyIndex(model.getQuality()));
        global::Reflect.setField(c, "Strength", hero.getSumAttribute(HxHeroAttributeKey.ATTR_COMBAT_POWER));
        global::Reflect.setField(c, "MultiLength", "2");
        global::Array<object> keys = new global::Array<object>(new object[]{"HealthMulti", "healthMulti", "AttackMulti", "attackMulti", "ArmorMulti", "armorMulti", "SpeedMulti", "speedMulti"});
        for (int k = 0; k < keys.length; k += 2)
        {
            global::Reflect.setField(c, global::haxe.lang.Runtime.toString(keys[k]), ( (multi == null) ? (0) : (global::Reflect.field(multi, global::haxe.lang.Runtime.toString(keys[( k + 1 )]))) ));
        }

        global::Reflect.setField(c, "Health", global::Reflect.field(attr, "Hp"));
        keys = new global::Array<object>(new object[]{"Attack", "Armor", "Speed", "Accuracy", "Miss", "Crit", "Ignore"});
        for (int k = 0; k < keys.length; k++)
        {
            global::Reflect.setField(c, global::haxe.lang.Runtime.toString(keys[k]), global::Reflect.field(attr, global::haxe.lang.Runtime.toString(keys[k])));
        }

        return c;
    }

    // The right (people_property_right): the hero's stars and its skills (the hero's "skills" of sh_skill): names,
    // effects, targets; the first skill's picture and its target's.
    public virtual object rightSample()
    {
        Hx_Hero_HeroModel model = ((Hx_Hero_Hero) (this.heros[( this.selectedIndex - 1 )]) ).hmodel;
        global::Array skills = ((global::Array) (global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(model.so, "skills")))) );
        global::Array<object> names = new global::Array<object>(new object[]{});
        global::Array<object> descs = new global::Array<object>(new object[]{});
        global::Array<object> targets = new global::Array<object>(new object[]{});
        for (int i = 0; i < skills.length; i++)
        {
            object skill = HxDataManager.instance().getRow("sh_skill", "id", skills[i]);
            names.push(global::Reflect.field(skill, "name"));
            descs.push(global::Reflect.field(skill, "desc"));
            targets.push(global::Reflect.field(skill, "target"));
        }

        object first = HxDataManager.instance().getRow("sh_skill", "id", skills[0]);
        object r = new haxe.lang.DynamicObject();
        global::Reflect.setField(r, "Id", model.prototypeId);
        global::Reflect.setField(r, "StarLevel", model.getStar());
        global::Reflect.setField(r, "SkillId", names);
        global::Reflect.setField(r, "SkillDescripts", descs);
        global::Reflect.setField(r, "SkillTargetDes", targets);
        global::Reflect.setField(r, "SkillMap", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(first, "point"))));
        global::Reflect.setField(r, "SkillTargetMap", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(first, "targetPoint"))));
        global::Reflect.setField(r, "Color", HxConstant.getEColorbyIndex(model.getQuality()));
        return r;
    }

    // The title list: MyList, the role's titles {Id, Pic, Show, Title, Required}; else every title {Title,
    // Required, AlreadyGet (OPEN: the role has it)}.
    public virtual global::Array titleSample(bool mine)
    {
        global::Array<object> list = new global::Array<object>(new object[]{});
        global::Array rows = ((global::Array) (global::Reflect.field(HxDataManager.instance().tables, "sh_title")) );
        for (int i = 0; i < rows.length; i++)
        {
            object own = null;
            for (int j = 0; j < this.titles.length; j++)
            {
                if (global::haxe.lang.Runtime.eq(global::Reflect.field(this.titles[j], "id"), global::Reflect.field(rows[i], "id")))
                {
                    own = this.titles[j];
                }
            }

            object t = new haxe.lang.DynamicObject();
            global::Reflect.setField(t, "Title", global::Reflect.field(rows[i], "name"));
            global::Reflect.setField(t, "Required", global::Reflect.field(rows[i], "required"));
            if (!mine)
            {
                global::Reflect.setField(t, "AlreadyGet", ( (own == null) ? ("CLOSE") : ("OPEN") ));
                list.push(t);
            }
            else if (( own != null ))
            {
                global::Reflect.setField(t, "Id", global::Reflect.field(rows[i], "id"));
                global::Reflect.setField(t, "Pic", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(rows[i], "point"))));
                global::Reflect.setField(t, "Show", global::haxe.lang.Runtime.toInt(global::Reflect.field(own, "show")));
                list.push(t);
            }
        }

        return list;
    }

    public virtual void eventOut(string from, object param, string thingsName)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "PeopleProperty", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
