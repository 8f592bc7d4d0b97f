using System;
using haxe.lang;

// Gathering heroes (聚义): what the screens show of a hero sample. The heroes to gather are the sh_hero rows of a
// chapter (1, 2, ...: their price in geste, the attribute that gathering one gives all heroes in the lineup,
// gatherType 1 attack 2 defense 3 life 4 speed, by star in gatherAdd); the game server names those the role may
// buy (unlocks) and those it has gathered (gathers). A hero's status: its star (0..3) once the role has it, -1
// to buy, -2 locked.
public class HxGatherHeroControl : haxe.lang.HxObject
{
    public HxGatherHeroControl()
    {
        HxGatherHeroControl.__hx_ctor(this);
    }

    public HxGatherHeroControl(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGatherHeroControl __temp_me1)
    {
        __temp_me1.unlocks = new global::Array<object>(new object[]{});
        __temp_me1.gathers = new global::Array<object>(new object[]{});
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

    public global::Array<object> unlocks;

    public global::Array<object> gathers;

    // A hero sample (a row of sh_hero) as a head to show and explain: {HeadPoint, NickName, Quality, Id, HeroStatus,
    // StrengthenLevel, Info}.
    public virtual object getHeroProtoAttr(object sample)
    {
        object attr = new haxe.lang.DynamicObject();
        global::Reflect.setField(attr, "HeadPoint", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(sample, "point"))));
        global::Reflect.setField(attr, "NickName", global::Reflect.field(sample, "nickName"));
        global::Reflect.setField(attr, "Quality", HxConstant.getEColorbyIndex(global::haxe.lang.Runtime.toInt(global::Reflect.field(sample, "quality"))));
        global::Reflect.setField(attr, "Id", global::Reflect.field(sample, "id"));
        global::Reflect.setField(attr, "HeroStatus", this.status(sample));
        global::Reflect.setField(attr, "StrengthenLevel", this.strengthLevel(sample));
        global::Reflect.setField(attr, "Info", ( ( "<s:0.042>" + HxConstant.getLabelColorbyIndex(global::haxe.lang.Runtime.toInt(global::Reflect.field(sample, "quality"))) ) + global::Std.@string(global::Reflect.field(sample, "nickName")) ) + "<n><c:ffffff>" + ( global::Reflect.field(sample, "des") ?? "" ));
        return attr;
    }

    public virtual Hx_Hero_Hero owned(object sample)
    {
        return Hx_Hero_HeroManager.instance().getHeroByProtoId(global::Std.@string(global::Reflect.field(sample, "id")));
    }

    public virtual int status(object sample)
    {
        Hx_Hero_Hero hero = this.owned(sample);
        return ( (( hero != null )) ? (hero.hmodel.getStar()) : (( (( this.unlocks.indexOf(global::Reflect.field(sample, "id"), default(haxe.lang.Null<int>)) >= 0 )) ? (-1) : (-2) )) );
    }

    public virtual bool isGather(object sample)
    {
        return ( this.gathers.indexOf(global::Reflect.field(sample, "id"), default(haxe.lang.Null<int>)) >= 0 );
    }

    public virtual int strengthLevel(object sample)
    {
        Hx_Hero_Hero hero = this.owned(sample);
        return ( (( hero != null )) ? (hero.hmodel.strengthenPro) : (0) );
    }

    // The heroes of a chapter (0: the first), as the table lists them.
    public virtual global::Array<object> chapterHeros(int chapter)
    {
        global::Array rows = ((global::Array) (global::Reflect.field(HxDataManager.instance().tables, "sh_hero")) );
        global::Array<object> list = new global::Array<object>(new object[]{});
        for (int i = 0; i < rows.length; i++)
        {
            if (global::haxe.lang.Runtime.eq(global::Reflect.field(rows[i], "chapter"), ( chapter + 1 )))
            {
                list.push(rows[i]);
            }
        }

        return list;
    }

    // The last chapter shown: that of the furthest gate reached.
    public virtual int maxChapter()
    {
        return System.Math.Max(0, HxTollgateManager.instance().getTollgateByGateId(HxTollgateManager.instance().getCurrentTollgate()).getAreaId() - 1);
    }

    // The window's Init: the chapters (each one perfect once all its heroes are gathered at three stars), the
    // heroes of the chapter shown and the progress (the heroes gathered of all).
    public virtual object getWindowInfo(int chapter)
    {
        int max = this.maxChapter();
        global::Array<object> perfect = new global::Array<object>(new object[]{});
        int gathered = 0;
        int all = 0;
        for (int c = 0; c <= max; c++)
        {
            global::Array<object> heros = this.chapterHeros(c);
            bool done = ( heros.length > 0 );
            for (int i = 0; i < heros.length; i++)
            {
                bool g = this.isGather(heros[i]);
                gathered += ( (g) ? (1) : (0) );
                done = ( ( done && g ) && ( this.status(heros[i]) == 3 ) );
            }

            all += heros.length;
            perfect.push(done);
        }

        global::Array<object> list = this.chapterHeros(chapter);
        global::Array<object> items = new global::Array<object>(new object[]{});
        for (int i = 0; i < list.length; i++)
        {
            object h = list[i];
            object item = new haxe.lang.DynamicObject();
            global::Reflect.setField(item, "IsGather", this.isGather(h));
            global::Reflect.setField(item, "HeroStatus", this.status(h));
            global::Reflect.setField(item, "Coordinate", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(h, "point"))));
            global::Reflect.setField(item, "HeroName", global::Reflect.field(h, "nickName"));
            global::Reflect.setField(item, "Quality", HxConstant.getEColorbyIndex(global::haxe.lang.Runtime.toInt(global::Reflect.field(h, "quality"))));
            global::Reflect.setField(item, "GesteBuy", global::Reflect.field(h, "geste"));
            global::Reflect.setField(item, "StrengthLev", this.strengthLevel(h));
            global::Reflect.setField(item, "SampleId", global::Reflect.field(h, "id"));
            global::Reflect.setField(item, "Id", global::Reflect.field(h, "id"));
            items.push(item);
        }

        object info = new haxe.lang.DynamicObject();
        global::Reflect.setField(info, "PerfectLoyaltyInfo", perfect);
        global::Reflect.setField(info, "MaxChapterNum", max);
        global::Reflect.setField(info, "ChapterNum", chapter);
        global::Reflect.setField(info, "HeroInfo", items);
        global::Reflect.setField(info, "CurrentProgress", gathered);
        global::Reflect.setField(info, "MaxProgress", all);
        return info;
    }

    // What gathering the hero gives at a star: the attribute's name and value ("攻击+20").
    public virtual string gatherText(object sample, int star)
    {
        int type = global::haxe.lang.Runtime.toInt(global::Reflect.field(sample, "gatherType"));
        return HxTEXT.OneString(new int[]{0, 818, 819, 817, 820}[type]) + "+" + global::Std.@string(this.gatherAdd(sample, star));
    }

    public virtual object gatherAdd(object sample, int star)
    {
        return ((global::Array) (global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(sample, "gatherAdd")))))[System.Math.Max(0, star)];
    }

    // A head's detail: its head, quality, stars, first skill, career, attributes, what gathering it gives, its
    // strengthen level and effect, its description, and whether it is gathered.
    public virtual object getDetail(object sample, int index)
    {
        int star = this.status(sample);
        int lv = this.strengthLevel(sample);
        object skill = HxDataManager.instance().getRow("sh_skill", "id", ((global::Array) (global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(sample, "skills")))))[0]);
        object d = new haxe.lang.DynamicObject();
        global::Reflect.setField(d, "HeroIndex", index);
        global::Reflect.setField(d, "Coordinate", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(sample, "point"))));
        global::Reflect.setField(d, "Quality", HxConstant.getEColorbyIndex(global::haxe.lang.Runtime.toInt(global::Reflect.field(sample, "quality"))));
        global::Reflect.setField(d, "HeroStatus", star);
        global::Reflect.setField(d, "SkillCoordinate", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(skill, "point"))));
        global::Reflect.setField(d, "SkillName", global::Reflect.field(skill, "name"));
        global::Reflect.setField(d, "Occupation", HxConstant.getCareerbyIndex(global::haxe.lang.Runtime.toInt(global::Reflect.field(sample, "career"))));
        global::Reflect.setField(d, "LifeQuality", global::Reflect.field(sample, "hp"));
        global::Reflect.setField(d, "AttackQuality", global::Reflect.field(sample, "attack"));
        global::Reflect.setField(d, "DefenseQuality", global::Reflect.field(sample, "defense"));
        global::Reflect.setField(d, "SpeedQuality", global::Reflect.field(sample, "speed"));
        global::Reflect.setField(d, "Addtion", this.gatherText(sample, star));
        global::Reflect.setField(d, "StrengthenShowText", HxTEXT.OneString(823).Replace("$X$", global::Std.@string(lv)));
        global::Reflect.setField(d, "StrengthenEffect", ( HxTEXT.OneString(824) + global::Std.@string(( lv * 10 )) ) + "%");
        global::Reflect.setField(d, "Description", global::Reflect.field(sample, "des"));
        global::Reflect.setField(d, "StrengthenLv", lv);
        global::Reflect.setField(d, "MaxStrengthLev", ((global::Array) (global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(sample, "strengthen"))))).length);
        global::Reflect.setField(d, "IsGather", this.isGather(sample));
        return d;
    }

    // What the gathered heroes give all heroes in the lineup, by gatherType (1 attack, 2 defense, 3 life, 4 speed).
    public virtual global::Array getAddition()
    {
        global::Array<object> sum = new global::Array<object>(new object[]{0, 0, 0, 0, 0});
        for (int i = 0; i < this.gathers.length; i++)
        {
            object h = HxDataManager.instance().getHeroSO(global::Std.@string(this.gathers[i]));
            int type = global::haxe.lang.Runtime.toInt(global::Reflect.field(h, "gatherType"));
            sum[type] = ( global::haxe.lang.Runtime.toInt(sum[type]) + global::haxe.lang.Runtime.toInt(this.gatherAdd(h, this.status(h))) );
        }

        return sum;
    }

    // Every skill, as the skill explain lists them: {Map (its picture), Name, Target, Effect}.
    public virtual global::Array getSkills()
    {
        global::Array rows = ((global::Array) (global::Reflect.field(HxDataManager.instance().tables, "sh_skill")) );
        global::Array<object> list = new global::Array<object>(new object[]{});
        for (int i = 0; i < rows.length; i++)
        {
            object s = new haxe.lang.DynamicObject();
            global::Reflect.setField(s, "Map", global::haxe.Json.parse(global::haxe.lang.Runtime.toString(global::Reflect.field(rows[i], "point"))));
            global::Reflect.setField(s, "Name", global::Reflect.field(rows[i], "name"));
            global::Reflect.setField(s, "Target", global::Reflect.field(rows[i], "target"));
            global::Reflect.setField(s, "Effect", global::Reflect.field(rows[i], "desc"));
            list.push(s);
        }

        return list;
    }
}
