using System;
using haxe.lang;

// The enemy-info windows before a battle (HxEnemyManager works out what they show): a gate's battle,
// a gathered hero's battle (聚义) and a hero's strengthen battle (强化), each its page info and Show; the three
// windows' buttons (event_in).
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

    // The strengthen heroes' array for one of the player's heroes (its opener: the gather hero window's StrengthHero).
    public string strengthHeroId;

    public virtual void StrengthHeroOpen(string protoId)
    {
        this.strengthHeroId = protoId;
        HxCreate.Create(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_StrengthHero) )})), default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        HxEnemyManager.instance().getPoint(3, this.strengthHeroId);
    }

    // The window whose screen spoke last (EventNode Battle_Array_Before_Battle_Prepare, StrengthHero or GatherHero).
    public string node;

    public virtual string from()
    {
        return ( (this.node == "StrengthHero") ? ("HxStrengthHeroBattleArray") : ( (this.node == "GatherHero") ? ("HxGatherHeroBattleArray") : ("HxBeforeBattlePrepare") ) );
    }

    // The screens of the gate's prepare window and of the strengthen heroes' array: a hero's info (Me: the
    // player's, Enemy: HxEnemyManager's), lineup moves, the strengthen tip, start (the fight), closing.
    public virtual void event_in(object _v)
    {
        this.node = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true));
        string thingsName = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true));
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (( thingsName == "GetHeroInfo" ))
        {
            bool enemy = global::haxe.lang.Runtime.eq(global::Reflect.field(param, "HeroType"), "Enemy");
            string id = global::Std.@string(global::Reflect.field(param, "HeroId"));
            object info = ( (enemy) ? (HxEnemyManager.instance().getEnemyAttById(id, global::Std.@string(global::Reflect.field(param, "HeroName")))) : (HxLineupControl.instance().getHeroInfo(id)) );
            global::Reflect.setField(info, "HeroType", ( (enemy) ? ("Enemy") : ("Me") ));
            this.eventOut(this.from(), this.node, info, "GetHeroInfo");
        }
        else if (( ( thingsName == "LeftToRight" ) || ( thingsName == "RightToRight" ) ))
        {
            HxLineupControl.instance().move(thingsName, param, this);
        }
        else if (( thingsName == "StrengthFightTip" ))
        {
            this.eventOut(this.from(), this.node, HxEnemyManager.instance().showStrengthTip(), "StrengthFightTip");
        }
        else if (( ( thingsName == "DuplicateFight" ) || ( thingsName == "Fight" ) ))
        {
            this.fight();
        }
        else if (( thingsName == "Hide" ))
        {
            this.eventOut(this.from(), this.node, null, "Hide");
        }
    }

    public virtual void LineupChanged()
    {
        this.eventOut(this.from(), this.node, HxLineupControl.instance().getLineUpHeroSample(), "Update");
    }

    // Start: with no hero in the lineup (or, strengthening, too little geste) a tip and nothing sent; else the
    // gate's battle (its point and difficulty), the hero's strengthen battle or its gathering battle goes to the game server.
    public virtual void fight()
    {
        if (( HxLineupControl.instance().count() == 0 ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(403), default(object));
            return ;
        }

        object data = new haxe.lang.DynamicObject();
        HxMessage msg = new HxMessage();
        if (( this.node == "StrengthHero" ))
        {
            Hx_Hero_HeroModel model = ((Hx_Hero_HeroModel) (HxEnemyManager.instance().heroSO) );
            if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(model.getStengthMap()[model.strengthenPro], "geste")) > HxRoleUser.instance().getGeste() ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(542), default(object));
                return ;
            }

            global::Reflect.setField(data, "protoId", model.prototypeId);
            msg.code = HxMessageCode.U_STRENGTH_HERO_FIGHT;
        }
        else if (( this.node == "GatherHero" ))
        {
            global::Reflect.setField(data, "protoId", global::Reflect.field(HxEnemyManager.instance().heroSO, "id"));
            msg.code = HxMessageCode.U_GATHER_HERO_FIGHT;
        }
        else
        {
            global::Reflect.setField(data, "stageId", global::Reflect.field(HxDuplicate.instance().pointInfo, "point"));
            global::Reflect.setField(data, "difficulty", global::Reflect.field(HxDuplicate.instance().pointInfo, "difficulty"));
            msg.code = HxMessageCode.U_DUPLICATE_FIGHT;
        }

        msg.serverData = global::haxe.Json.stringify(data);
        HxMessageManager.instance().sendMessage(msg.gcontent());
    }

    // The window whose start the fight being played answers (null: a fight that none of them started).
    public string fightNode;

    // The fight's answer: the window closes and the fight starts with its data (the fight scene's data_ready).
    public virtual void D_Fight(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        this.eventOut(this.from(), this.node, null, "Hide");
        this.fightNode = this.node;
        HxManageUI.instance().fight = HxGangPanel.obj("Own", this, "Mark", this.node);
        HxFighter.instance().Fight(global::Reflect.field(_v, "content"));
    }

    // The fight closed (HxManageUI.fightEnd, after the task scene's battle_finish has passed a won gate's): a won
    // gathering or strengthen fight joins its hero back in the gather hero window.
    public virtual void FightEnd(object Mark, int type)
    {
        if (( HxFighter.instance().win && ( ( this.fightNode == "GatherHero" ) || ( this.fightNode == "StrengthHero" ) ) ))
        {
            HxGatherHero.instance().FightWon(this.fightNode == "StrengthHero");
        }

        this.fightNode = null;
    }

    public virtual void eventOut(string from, string node, object param, string thingsName)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) (from) ), ((object) (node) ), ((object) ("click") ), param, ((object) (thingsName) )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
    }
}
