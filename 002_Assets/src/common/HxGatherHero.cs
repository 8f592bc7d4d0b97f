using System;
using haxe.lang;

// Gathering heroes (聚义, window 3): the main menu opens it; the game server names the heroes the role may buy and
// those it has gathered (0301). A chapter's heroes, a head's detail, the skill explain, what the gathered heroes
// give; buying a hero for geste (声望, the buy window, 0302), raising its star (0304), gathering it through its
// battle array (window 13, HxEnemyManager's and HxAgainstInfo's, whose start is 0303), training a three-star one
// (the strengthen heroes' array, HxAgainstInfo.StrengthHeroOpen); the explain page that the chapter rewards open.
public class HxGatherHero : haxe.lang.HxObject
{
    public HxGatherHero()
    {
        HxGatherHero.__hx_ctor(this);
    }

    public HxGatherHero(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGatherHero __temp_me1)
    {
    }

    public static HxGatherHero instance()
    {
        if ((HxGatherHero.m_instance == null))
        {
            HxGatherHero.m_instance = new HxGatherHero();
        }

        return HxGatherHero.m_instance;
    }

    public static HxGatherHero m_instance;

    public object root;

    // The chapter shown (0: the first), the hero whose detail shows, the hero to gather through its battle array.
    public int chapter;

    public string current;

    public string fightHero;

    public virtual void MenuOpen(haxe.lang.Null<int> type, haxe.lang.Null<int> index)
    {
        this.open(HxWinIds.WIN_GatherHero);
    }

    public virtual void open(int winId)
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (winId) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    // The battle array: the hero's enemies (HxEnemyManager -> HxAgainstInfo, its Init and Show); the success page: its
    // Init and Show, the window's effect and heads; the window: the server's heroes.
    public virtual void UICreated(object Mark)
    {
        if (global::haxe.lang.Runtime.eq(global::Reflect.field(Mark, "WinId"), HxWinIds.WIN_GatherHeroBattleArray))
        {
            HxEnemyManager.instance().getPoint(2, this.fightHero);
            return ;
        }

        if (global::haxe.lang.Runtime.eq(global::Reflect.field(Mark, "WinId"), HxWinIds.WIN_GatherSuccess))
        {
            this.successOut();
            return ;
        }

        this.chapter = 0;
        HxMessageManager.send(HxMessageCode.D_GATHER_HERO, "{}");
    }

    public virtual void event_in(object _v)
    {
        object from = global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true);
        string name = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true));
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(from, "UIGatherHeroBattleArray"))
        {
            HxAgainstInfo.instance().event_in(_v);
        }
        else if (global::haxe.lang.Runtime.eq(from, "UISkillDes"))
        {
            this.eventOut("HxSkillExplain_Init", HxGatherHeroControl.instance().getSkills(), "Init");
        }
        else if (( name == "Hide" ))
        {
            this.eventOut(( (global::haxe.lang.Runtime.eq(from, "UIGatherHero")) ? ("HxGatherHeroShowClose") : ("ShowCloseBuyWindow") ), null, "Hide");
        }
        else if (( name == "ExplainHide" ))
        {
            this.eventOut("HxGatherHeroExplainShowClose", null, "Hide");
        }
        else if (( name == "ChapterNum" ))
        {
            this.chapter = global::haxe.lang.Runtime.toInt(param);
            this.windowOut(0);
        }
        else if (( name == "GatherHeroDetailInfo" ))
        {
            this.current = global::Std.@string(param);
            this.detailOut();
        }
        else if (( name == "notUnlock" ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(302), null);
        }
        else
        {
            this.heroAction(name, param);
        }
    }

    // A hero's buttons (the detail's send no param: the hero shown; a list head's send its SampleId or Id).
    public virtual void heroAction(string name, object param)
    {
        string id = ( (( param == null )) ? (this.current) : (global::Std.@string(global::Reflect.field(param, ( (global::Reflect.hasField(param, "SampleId")) ? ("SampleId") : ("Id") )))) );
        object sample = HxDataManager.instance().getHeroSO(id);
        if (( name == "Buy" ))
        {
            object info = new haxe.lang.DynamicObject();
            global::Reflect.setField(info, "SampleId", id);
            global::Reflect.setField(info, "BuyGeste", global::Reflect.field(sample, "geste"));
            global::Reflect.setField(info, "NickName", global::Reflect.field(sample, "nickName"));
            global::Reflect.setField(info, "OwnGeste", HxRoleUser.instance().getGeste());
            global::Reflect.setField(info, "HeadMap", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(sample, "point"))));
            this.eventOut("BuyWindow_Init", info, "Init");
            this.eventOut("ShowCloseBuyWindow", null, "Show");
        }
        else if (( name == "BuyWindow" ))
        {
            // Too little geste: the tip, nothing sent.
            if (( HxRoleUser.instance().getGeste() < global::haxe.lang.Runtime.toInt(global::Reflect.field(sample, "geste")) ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(301), null);
                return ;
            }

            HxMessageManager.send(HxMessageCode.U_GATHER_BUY_HERO, ( "{\"protoId\":\"" + id ) + "\"}");
        }
        else if (( name == "StarUp" ))
        {
            if (( HxGatherHeroControl.instance().status(sample) >= 3 ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(2501), null);
                return ;
            }

            this.current = id;
            HxMessageManager.send(HxMessageCode.U_GATHER_STAR_UP, ( "{\"heroId\":\"" + id ) + "\"}");
        }
        else if (( name == "Gather" ))
        {
            this.fightHero = id;
            this.open(HxWinIds.WIN_GatherHeroBattleArray);
        }
        else if (( name == "StrengthHero" ))
        {
            HxAgainstInfo.instance().StrengthHeroOpen(id);
        }
    }

    // The window's chapter, its heads and the detail of the hero at index (the window shows again: a head's star-up
    // button leaves the click layer to its effect).
    public virtual void windowOut(int index)
    {
        this.eventOut("GatherHero_info", HxGatherHeroControl.instance().getWindowInfo(this.chapter), "Init");
        this.eventOut("HxGatherHeroAddExplain", HxGatherHeroControl.instance().getAddition(), "Init");
        global::Array<object> heros = HxGatherHeroControl.instance().chapterHeros(this.chapter);
        if (( heros.length > 0 ))
        {
            this.current = global::Std.@string(global::Reflect.field(heros[System.Math.Min(index, heros.length - 1)], "id"));
            this.detailOut();
        }

        this.eventOut("HxGatherHeroShowClose", null, "Show");
    }

    public virtual void detailOut()
    {
        this.eventOut("GatherHero_info", HxGatherHeroControl.instance().getDetail(HxDataManager.instance().getHeroSO(this.current), this.index()), "GatherHeroDetailInfo");
    }

    // The index in the chapter of the hero shown.
    public virtual int index()
    {
        return HxGatherHeroControl.instance().chapterHeros(this.chapter).indexOf(HxDataManager.instance().getHeroSO(this.current), default(haxe.lang.Null<int>));
    }

    // The answer of 0301 (content: {unlocks, gathers}, hero ids).
    public virtual void D_Info(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        HxGatherHeroControl.instance().unlocks = ((global::Array<object>) (global::Reflect.field(global::Reflect.field(_v, "content"), "unlocks")) );
        HxGatherHeroControl.instance().gathers = ((global::Array<object>) (global::Reflect.field(global::Reflect.field(_v, "content"), "gathers")) );
        this.windowOut(0);
    }

    // The answer of 0302 (content: {hero (the server's hero), purse}): the hero joins the role's, the buy window closes.
    public virtual void D_Buy(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        Hx_Hero_HeroManager.instance().addHero(global::Reflect.field(content, "hero"));
        HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
        this.current = global::Std.@string(global::Reflect.field(global::Reflect.field(content, "hero"), "protoId"));
        this.eventOut("ShowCloseBuyWindow", null, "Hide");
        this.eventOut("GatherHero_info", null, "BuySuccess");
        this.windowOut(this.index());
    }

    // The answer of 0304 (content: {status: 1 succeeded, 0 failed}): a success gives the hero a star and plays the effect.
    public virtual void D_StarUp(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        bool ok = ( global::haxe.lang.Runtime.toInt(global::Reflect.field(global::Reflect.field(_v, "content"), "status")) == 1 );
        if (ok)
        {
            Hx_Hero_HeroManager.instance().getHeroByProtoId(this.current).hmodel.star++;
        }

        this.eventOut("GatherHero_info", ( (ok) ? (0) : (1) ), "StarUp");
        this.windowOut(this.index());
    }

    // The success page's kind: a strengthen fight's (强化), else a gathering fight's (参悟).
    public bool strength;

    // A won fight of a hero's battle array (HxAgainstInfo.FightEnd): the hero is gathered (参悟), or the strengthen
    // heroes' array's hero gains a strengthen level (强化); the success page (GatherBuyHero, window 37) shows it.
    public virtual void FightWon(bool strength)
    {
        this.strength = strength;
        if (strength)
        {
            ((Hx_Hero_HeroModel) (HxEnemyManager.instance().heroSO) ).strengthenPro++;
        }
        else
        {
            HxGatherHeroControl.instance().gathers.push(this.fightHero);
        }

        this.open(HxWinIds.WIN_GatherSuccess);
    }

    // The window shows its heroes again and plays its effect; the success page's Init (参悟成功: the role's new title,
    // what gathering the hero gives now and at three stars; 强化成功: the hero's strengthen level and effect) and Show.
    public virtual void successOut()
    {
        object info = new haxe.lang.DynamicObject();
        if (this.strength)
        {
            Hx_Hero_HeroModel model = ((Hx_Hero_HeroModel) (HxEnemyManager.instance().heroSO) );
            global::Reflect.setField(info, "HeadMap", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(model.so, "point"))));
            global::Reflect.setField(info, "StrengthenLevel", model.strengthenPro);
            global::Reflect.setField(info, "Quality", HxConstant.getEColorbyIndex(model.getQuality()));
            global::Reflect.setField(info, "Name", model.getNickName());
            global::Reflect.setField(info, "StrengthenAttr", ( HxTEXT.OneString(824) + global::Std.@string(( model.strengthenPro * 10 )) ) + "%");
        }
        else
        {
            object sample = HxDataManager.instance().getHeroSO(this.fightHero);
            global::Reflect.setField(info, "HeadMap", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(sample, "point"))));
            global::Reflect.setField(info, "Quality", HxConstant.getEColorbyIndex(global::haxe.lang.Runtime.toInt(global::Reflect.field(sample, "quality"))));
            global::Reflect.setField(info, "Name", HxRoleUser.getNickName());
            global::Reflect.setField(info, "NickName", global::Reflect.field(sample, "nickName"));
            global::Reflect.setField(info, "AddType", HxTEXT.OneString(new int[]{0, 818, 819, 817, 820}[global::haxe.lang.Runtime.toInt(global::Reflect.field(sample, "gatherType"))]));
            global::Reflect.setField(info, "AddAttr", HxGatherHeroControl.instance().gatherAdd(sample, HxGatherHeroControl.instance().status(sample)));
            global::Reflect.setField(info, "AddAttrMax", HxGatherHeroControl.instance().gatherAdd(sample, 3));
        }

        this.windowOut(this.index());
        this.eventOut("GatherHero_info", null, "OwnShow");
        this.eventOut("GatherHero_info", null, ( (this.strength) ? ("StrengthSuccess") : ("GatherSuccess") ));
        this.eventOut("GatherSuccess_Init", info, ( (this.strength) ? ("StrengthInit") : ("Init") ));
        this.eventOut("ShowCloseBuyWindow", null, "Show");
    }

    public virtual void eventOut(string from, object param, string thingsName)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "GatherHero", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
