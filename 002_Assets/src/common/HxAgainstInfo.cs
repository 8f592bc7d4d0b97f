using System;
using haxe.lang;

// The enemy-info windows before a battle (HxEnemyManager works out what they show): a gate's battle,
// a gathered hero's battle (聚义) and a hero's strengthen battle (强化), each its page info and Show.
public class HxAgainstInfo : haxe.lang.HxObject
{
    public HxAgainstInfo()
    {
        HxAgainstInfo.__hx_ctor(this);
    }

    public HxAgainstInfo(haxe.lang.EmptyObject empty) {}

    static HxAgainstInfo()
    {
        HxAgainstInfo.BATTLE_INIT_ID = 1;
        HxAgainstInfo.BATTLE_SHOW_ID = 2;
        HxAgainstInfo.JUYI_INIT_ID = 3;
        HxAgainstInfo.JUYI_SHOW_ID = 4;
        HxAgainstInfo.QIANGHUA_INIT_ID = 5;
        HxAgainstInfo.QIANGHUA_SHOW_ID = 6;
    }

    public static void __hx_ctor(HxAgainstInfo __temp_me1)
    {
    }

    public static HxAgainstInfo instance()
    {
        if ((HxAgainstInfo.m_instance == null))
        {
            HxAgainstInfo.m_instance = new HxAgainstInfo();
            HxAgainstInfo.m_instance.init();
        }

        return HxAgainstInfo.m_instance;
    }

    public static HxAgainstInfo m_instance;

    public static int BATTLE_INIT_ID;

    public static int BATTLE_SHOW_ID;

    public static int JUYI_INIT_ID;

    public static int JUYI_SHOW_ID;

    public static int QIANGHUA_INIT_ID;

    public static int QIANGHUA_SHOW_ID;

    public object root;

    public virtual void init()
    {
        HxEnemyManager.instance().against = this;
    }

    public virtual void BattleOut(haxe.lang.Null<int> __temp_mark1, object param)
    {
        int mark = ( (!__temp_mark1.hasValue) ? (HxAgainstInfo.BATTLE_INIT_ID) : ((__temp_mark1).@value) );
        if (mark == HxAgainstInfo.BATTLE_INIT_ID)
        {
            this.eventOut("HxBeforeBattlePrepare", "Battle_Array_Before_Battle_Prepare", param, "Before_Battle_Prepare_PageInfoInit");
        }
        else if (mark == HxAgainstInfo.BATTLE_SHOW_ID)
        {
            this.eventOut("HxBeforeBattlePrepare", "Battle_Array_Before_Battle_Prepare", param, "Show");
        }
        else if (mark == HxAgainstInfo.JUYI_INIT_ID)
        {
            this.eventOut("HxGatherHeroBattleArray", "GatherHero", param, "HeroArrayPageInfoInit");
        }
        else if (mark == HxAgainstInfo.JUYI_SHOW_ID)
        {
            this.eventOut("HxGatherHeroBattleArray", "GatherHero", param, "Show");
        }
        else if (mark == HxAgainstInfo.QIANGHUA_INIT_ID)
        {
            this.eventOut("HxStrengthHeroBattleArray", "StrengthHero", param, "Init");
        }
        else if (mark == HxAgainstInfo.QIANGHUA_SHOW_ID)
        {
            this.eventOut("HxStrengthHeroBattleArray", "StrengthHero", param, "Show");
        }
    }

    public virtual void eventOut(string from, string node, object param, string thingsName)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) (from) ), ((object) (node) ), ((object) ("click") ), param, ((object) (thingsName) )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
    }
}
