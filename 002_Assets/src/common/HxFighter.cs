using System;
using haxe.lang;

// The fight (the fight scene's AnimaitonMain: it reads EventNode Fighter and sends EventNode UIFighter): the
// battle answer of a before-battle start (1601 / 5901) played in order: the people one by one, each round's text
// and attacks, then the win or failure page; replay plays it again, closing hides the fight.
public class HxFighter : haxe.lang.HxObject
{
    public HxFighter()
    {
        HxFighter.__hx_ctor(this);
    }

    public HxFighter(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxFighter __temp_me1)
    {
    }

    public static HxFighter instance()
    {
        if ((HxFighter.m_instance == null))
        {
            HxFighter.m_instance = new HxFighter();
        }

        return HxFighter.m_instance;
    }

    public static HxFighter m_instance;

    public object root;

    // The answer's content: {people: [{location, name, aniName, hp, maxHp}], ceji: [locations that flank], yell
    // (the enemy's battle cry), rounds: [[{from, aims, hurt}]], win, items: [{protoId, amount}], currency: [exp, money, gold, hp]};
    // null once the fight is closed.
    public object battle;

    public bool win;

    // Each place's hp, max hp and model (0 to 8 the player's, 9 to 17 the enemy's) as the fight plays.
    public int[] hp;

    public int[] maxHp;

    public string[] aniName;

    public int index;

    public int round;

    public int attack;

    // The rounds are over (or skipped): what comes after is not played.
    public bool ended;

    // The fight scene's data_ready (its camera goes on and it asks for the fight, init), once the window that
    // started it has hidden (its Windows_Hide, after which it sets the click layer that the fight would keep).
    public virtual void Fight(object content)
    {
        this.battle = content;
        this.win = global::haxe.lang.Runtime.toBool(global::Reflect.field(content, "win"));
        this.waiting = 0.5;
        if (this.win)
        {
            this.gain(content);
        }
    }

    // A win's rewards: the experience to the experience bar, the money and gold to the role's purse, its level (a
    // {level} in the answer) and the goods to the bag.
    public virtual void gain(object content)
    {
        global::Array currency = ((global::Array) (global::Reflect.field(content, "currency")) );
        HxHangUp hang = HxHangUp.instance();
        hang.nowExp += global::haxe.lang.Runtime.toInt(currency[0]);
        hang.refreshExpTimer(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{}), new global::Array<object>(new object[]{}), new global::Array<int>(new int[]{1037620740, 1927244921}), new global::Array<double>(new double[]{hang.nowExp, hang.maxExp})));
        object purse = new haxe.lang.DynamicObject();
        global::Reflect.setField(purse, "money", ( HxRoleUser.instance().getcopper() + global::haxe.lang.Runtime.toInt(currency[1]) ));
        global::Reflect.setField(purse, "gold", ( HxRoleUser.instance().getgold() + global::haxe.lang.Runtime.toInt(currency[2]) ));
        HxRoleUser.instance().refreshPurse(purse);
        HxRoleUser.instance().refreshLevel(content);
        HxBagControl.instance().gainAll(((global::Array) (global::Reflect.field(content, "items")) ));
    }

    // Seconds until the fight scene gets its data_ready.
    public double waiting;

    public virtual void every_frame()
    {
        if (( ( this.waiting > 0 ) && ( ( this.waiting -= UnityEngine.Time.deltaTime ) <= 0 ) ))
        {
            this.eventOut(this.battle, "data_ready");
        }
    }

    public virtual void event_in(object _v)
    {
        string thingsName = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true));
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (( this.battle == null ))
        {
            return ;
        }

        if (( thingsName == "init" ))
        {
            this.hp = new int[18];
            this.maxHp = new int[18];
            this.aniName = new string[18];
            this.index = 0;
            this.ended = false;
            this.addPeople();
        }
        else if (( thingsName == "add_finish" ))
        {
            this.addPeople();
        }
        else if (( thingsName == "start_animation" ))
        {
            this.round = 0;
            this.roundInfo();
        }
        else if (( thingsName == "play_round_end" ))
        {
            this.attack = 0;
            this.playAttack();
        }
        else if (( thingsName == "play_finish" ))
        {
            this.attack++;
            this.playAttack();
        }
        else if (( thingsName == "ViewResult" ))
        {
            this.end();
        }
        else if (( thingsName == "PlayEnd" ))
        {
            this.result();
        }
        else if (( thingsName == "RePlay" ))
        {
            this.eventOut(null, "replay");
        }
        else if (( thingsName == "CloseWindow" ))
        {
            this.close(param);
        }
        else if (( thingsName == "BecomeStrong" ))
        {
            // the failure page's become-strong button (EventNode FailurePage), open with the function "powerful"
            if (HxMainMenu.failureOpen)
            {
                this.close(HxWinIds.WIN_BecomeStrong);
            }
            else
            {
                HxMessageManager.Notice(HxTEXT.OneString(41), null);
            }
        }
    }

    // The next person (the scene answers add_finish); after the last, the scene (the normal fight's, 0) and the
    // flankers' effect with both sides' battle cries (the player's from the battle array).
    public virtual void addPeople()
    {
        global::Array people = ((global::Array) (global::Reflect.field(this.battle, "people")) );
        if (( this.index < people.length ))
        {
            object one = people[this.index++];
            int loc = global::haxe.lang.Runtime.toInt(global::Reflect.field(one, "location"));
            this.hp[loc] = global::haxe.lang.Runtime.toInt(global::Reflect.field(one, "hp"));
            this.maxHp[loc] = global::haxe.lang.Runtime.toInt(global::Reflect.field(one, "maxHp"));
            this.aniName[loc] = global::Std.@string(global::Reflect.field(one, "aniName"));
            object p = new haxe.lang.DynamicObject();
            global::Reflect.setField(p, "AniName", this.aniName[loc]);
            global::Reflect.setField(p, "Location", loc);
            global::Reflect.setField(p, "Name", global::Reflect.field(one, "name"));
            global::Reflect.setField(p, "ShowWing", false);
            global::Reflect.setField(p, "Hp", this.percent(loc));
            this.eventOut(p, "add_people_to_scence");
            return ;
        }

        this.eventOut(0, "add_people_to_scence_finish");
        object ceji = ( global::Reflect.field(this.battle, "ceji") ?? new global::Array<object>(new object[]{}) );
        string mine = ( HxLineUp.instance().yellWords ?? "" );
        string theirs = global::Std.@string(( global::Reflect.field(this.battle, "yell") ?? "" ));
        if (( ( ((global::Array) (ceji) ).length > 0 ) || ( mine != "" ) || ( theirs != "" ) ))
        {
            object c = new haxe.lang.DynamicObject();
            global::Reflect.setField(c, "Ceji", ceji);
            global::Reflect.setField(c, "Hanhua", new global::Array<object>(new object[]{mine, theirs}));
            this.eventOut(c, "add_ceji");
        }
    }

    public virtual int percent(int loc)
    {
        return ((int) (global::System.Math.Ceiling(( ( this.hp[loc] * 100.0 ) / this.maxHp[loc] ))) );
    }

    // The round's text (the scene answers play_round_end); after the last round, the end.
    public virtual void roundInfo()
    {
        global::Array rounds = ((global::Array) (global::Reflect.field(this.battle, "rounds")) );
        if (this.ended)
        {
            return ;
        }

        if (( this.round >= rounds.length ))
        {
            this.end();
            return ;
        }

        this.eventOut(HxTEXT.OneString(1601).Replace("$X$", global::Std.@string(( this.round + 1 ))), "play_round_info");
    }

    // The round's next attack (the scene answers play_finish): the attacker steps to the middle line of its first
    // aim's row, hits its aims (their hp falls; one at 0 dies) and goes back; after the last, the next round.
    public virtual void playAttack()
    {
        if (this.ended)
        {
            return ;
        }

        global::Array attacks = ((global::Array) (((global::Array) (global::Reflect.field(this.battle, "rounds")) )[this.round]) );
        if (( this.attack >= attacks.length ))
        {
            this.round++;
            this.roundInfo();
            return ;
        }

        object a = attacks[this.attack];
        int from = global::haxe.lang.Runtime.toInt(global::Reflect.field(a, "from"));
        global::Array aims = ((global::Array) (global::Reflect.field(a, "aims")) );
        global::Array hurt = ((global::Array) (global::Reflect.field(a, "hurt")) );
        global::Array<object> aimHp = new global::Array<object>(new object[]{});
        global::Array<object> aimAni = new global::Array<object>(new object[]{});
        global::Array<object> changeHp = new global::Array<object>(new object[]{});
        global::Array<object> doggy = new global::Array<object>(new object[]{});
        for (int i = 0; i < aims.length; i++)
        {
            int loc = global::haxe.lang.Runtime.toInt(aims[i]);
            this.hp[loc] = global::System.Math.Max(0, ( this.hp[loc] - global::haxe.lang.Runtime.toInt(hurt[i]) ));
            aimHp.push(this.percent(loc));
            aimAni.push(( (( this.hp[loc] == 0 )) ? ("die") : ("unattack") ));
            changeHp.push(( "-" + global::Std.@string(hurt[i]) ));
            doggy.push("");
        }

        object p = new haxe.lang.DynamicObject();
        global::Reflect.setField(p, "FromLocation", from);
        global::Reflect.setField(p, "ToLocation", ( 18 + ( ( global::haxe.lang.Runtime.toInt(aims[0]) % 9 ) / 3 ) ));
        global::Reflect.setField(p, "AimLocation", aims);
        global::Reflect.setField(p, "AnimationName", "attack1");
        global::Reflect.setField(p, "AimAnimationName", aimAni);
        global::Reflect.setField(p, "Doggy", doggy);
        global::Reflect.setField(p, "AniName", this.aniName[from]);
        global::Reflect.setField(p, "FromHp", this.percent(from));
        global::Reflect.setField(p, "AimHp", aimHp);
        global::Reflect.setField(p, "Ceji", new global::Array<object>(new object[]{}));
        global::Reflect.setField(p, "ChangeHp", changeHp);
        global::Reflect.setField(p, "SkillEffect", new global::Array<object>(new object[]{}));
        global::Reflect.setField(p, "Fatal", false);
        global::Reflect.setField(p, "Critical", false);
        global::Reflect.setField(p, "AttChangeHp", "");
        global::Reflect.setField(p, "AimCenter", new global::Array<object>(new object[]{}));
        this.eventOut(p, "play_animation");
    }

    // The rounds are over, or skipped (ViewResult): the scene ends the playing (PlayEnd).
    public virtual void end()
    {
        if (this.ended)
        {
            return ;
        }

        this.ended = true;
        this.eventOut(null, "play_all_done");
    }

    // The win page, or the failure page with its way to grow stronger: {Items, Currency, Status}.
    public virtual void result()
    {
        global::Array goods = ((global::Array) (( global::Reflect.field(this.battle, "items") ?? new global::Array<object>(new object[]{}) )) );
        global::Array<object> items = new global::Array<object>(new object[]{});
        for (int i = 0; i < goods.length; i++)
        {
            object so = HxDataManager.instance().getItemSO(global::Std.@string(global::Reflect.field(goods[i], "protoId")));
            items.push(( ( ( "<s:0.042>" + HxConstant.getLabelColorbyIndex(global::haxe.lang.Runtime.toInt(global::Reflect.field(so, "quality"))) ) + global::Std.@string(global::Reflect.field(so, "name")) ) + "x" ) + global::Std.@string(global::Reflect.field(goods[i], "amount")));
        }

        object r = new haxe.lang.DynamicObject();
        global::Reflect.setField(r, "Items", items);
        global::Reflect.setField(r, "Currency", global::Reflect.field(this.battle, "currency"));
        global::Reflect.setField(r, "Status", new global::Array<object>(new object[]{}));
        this.eventOut(r, ( (this.win) ? ("ShowWin") : ("ShowFail") ));
        if ( ! (this.win) )
        {
            global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxFailurePageShow", "FailurePage", "click", null, "Show"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
        }
    }

    // Closing (the page's close, or a way to grow stronger: its window's id): the fight hides (the task scene hears
    // battle_finish) and that window opens.
    public virtual void close(object winId)
    {
        this.eventOut(null, "Hide");
        this.battle = null;
        HxManageUI.instance().fightEnd(( winId != null ));
        if (global::haxe.lang.Runtime.eq(winId, HxWinIds.WIN_GatherHero))
        {
            HxGatherHero.instance().MenuOpen(default(haxe.lang.Null<int>), default(haxe.lang.Null<int>));
        }
        else if (global::haxe.lang.Runtime.eq(winId, HxWinIds.WIN_Strengthen))
        {
            HxStrengthen.instance().MenuOpen();
        }
        else if (global::haxe.lang.Runtime.eq(winId, HxWinIds.WIN_Tattoo))
        {
            HxTattooGo.instance().MenuOpen();
        }
        else if (global::haxe.lang.Runtime.eq(winId, HxWinIds.WIN_BecomeStrong))
        {
            HxBecomeStrong.instance().MenuOpen();
        }
    }

    public virtual void eventOut(object param, string thingsName)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxFighter", "Fighter", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
