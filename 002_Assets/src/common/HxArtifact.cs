using System;
using haxe.lang;

// The artifacts (神器): the main menu opens their window (window 71, view Artifacts); the game server tells the role's
// artifact (7101): the phase reached (1 to 4), its level's name and description, the artifact points and their maximum,
// the stones held, the four artifacts' balls and each ball's attributes. An artifact reached shows its balls, a ball its
// attributes; upgrading spends a stone (or gold, when auto-buy is ticked) for points (7102, the state again).
public class HxArtifact : haxe.lang.HxObject
{
    public HxArtifact()
    {
        HxArtifact.__hx_ctor(this);
    }

    public HxArtifact(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxArtifact __temp_me1)
    {
    }

    public static HxArtifact instance()
    {
        if ((HxArtifact.m_instance == null))
        {
            HxArtifact.m_instance = new HxArtifact();
        }

        return HxArtifact.m_instance;
    }

    public static HxArtifact m_instance;

    public object root;

    // The server's state {phase, name, desc, magic, maxMagic, items, balls: [[...] x4]}.
    public object state;

    // The four artifacts' balls' attributes [[{health, attack, ...}]] (7101).
    public global::Array attrs;

    // The artifact shown (1 to 4).
    public int shown;

    // Auto-buy ticked: a missing stone is bought with gold.
    public bool buy;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Artifact) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        this.state = null;
        this.buy = false;
        this.eventOut("HxArtifactShowClose", "Show", null);
        HxMessageManager.send(HxMessageCode.D_GET_ARTIFACT, "{}");
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("HxArtifactShowClose", "Hide", null);
        }
        else if (( this.state == null ))
        {
            return ;
        }
        else if (global::haxe.lang.Runtime.eq(name, "ClickArtifact"))
        {
            this.shown = global::haxe.lang.Runtime.toInt(param);
            object init = new haxe.lang.DynamicObject();
            global::Reflect.setField(init, "CurPhase", this.shown);
            global::Reflect.setField(init, "LevelStatue", ((global::Array) (global::Reflect.field(this.state, "balls")) )[( this.shown - 1 )]);
            this.eventOut("HxArtifact_Init", "ArtifactInit", init);
        }
        else if (global::haxe.lang.Runtime.eq(name, "BallClick"))
        {
            this.eventOut("HxArtifact_Init", "BallTips", ((global::Array) (this.attrs[( this.shown - 1 )]) )[global::haxe.lang.Runtime.toInt(param)]);
        }
        else if (global::haxe.lang.Runtime.eq(name, "CostGold"))
        {
            this.buy = global::haxe.lang.Runtime.toBool(param);
        }
        else if (( global::haxe.lang.Runtime.eq(name, "Upgrade") || global::haxe.lang.Runtime.eq(name, "AutoUpgrade") ))
        {
            if (( ( global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "items")) <= 0 ) && !(this.buy) ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(7101), null);
                return ;
            }

            string auto = ( (global::haxe.lang.Runtime.eq(name, "AutoUpgrade")) ? ("true") : ("false") );
            HxMessageManager.send(HxMessageCode.U_ARTIFACT_UPGRADE, ( ( ( "{\"auto\":" + auto ) + ",\"buy\":" ) + ( (this.buy) ? ("true") : ("false") ) ) + "}");
        }
    }

    // The answer of 7101 and 7102: the state. An upgrade within the level refreshes the points and stones; a new level
    // (or the window's first state) shows the phase reached.
    public virtual void D_Artifact(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object old = this.state;
        this.state = global::Reflect.field(_v, "content");
        if (global::Reflect.hasField(this.state, "attrs"))
        {
            this.attrs = ((global::Array) (global::Reflect.field(this.state, "attrs")) );
        }

        if (global::Reflect.hasField(this.state, "purse"))
        {
            HxRoleUser.instance().refreshPurse(global::Reflect.field(this.state, "purse"));
        }

        object info = new haxe.lang.DynamicObject();
        global::Reflect.setField(info, "MagicValue", global::Reflect.field(this.state, "magic"));
        global::Reflect.setField(info, "ItemNum", global::Reflect.field(this.state, "items"));
        if (( ( old != null ) && global::haxe.lang.Runtime.eq(global::Reflect.field(old, "name"), global::Reflect.field(this.state, "name")) ))
        {
            this.eventOut("HxArtifact_Init", "RefreshMagicValue", info);
            return ;
        }

        this.shown = global::haxe.lang.Runtime.toInt(global::Reflect.field(this.state, "phase"));
        global::Reflect.setField(info, "CurPhase", this.shown);
        global::Reflect.setField(info, "LevelStatue", ((global::Array) (global::Reflect.field(this.state, "balls")) )[( this.shown - 1 )]);
        global::Reflect.setField(info, "Name", global::Reflect.field(this.state, "name"));
        global::Reflect.setField(info, "Desc", global::Reflect.field(this.state, "desc"));
        global::Reflect.setField(info, "MaxMagicValue", global::Reflect.field(this.state, "maxMagic"));
        this.eventOut("HxArtifact_Init", "Init", info);
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "Artifact", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
