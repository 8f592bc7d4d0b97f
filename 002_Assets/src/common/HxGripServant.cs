/*
 * Routes servant requests from two screens through one singleton, and handles their answers in
 * D_Grip. Each incoming event stores its EventNode in from, and eventOut stamps that same node on
 * every outgoing event, so answers reach whichever screen spoke last. D_Grip keeps the servants'
 * answer in info, which Press and RefreshPressCount read later, so a D_GRIP answer must arrive
 * before those events can work. Requests go out through send as one-key JSON, and after each deed
 * D_GRIP is asked again so the screens redraw from fresh data.
 */
using System;
using haxe.lang;

// Servants (仆人): the servants' window (window 38, view Grip; EventNode Grip) and the black shop's servants page (EventNode
// GripServant). The game server gives the role's servants, cages and counts (3801), the players to grip (3802), the
// captured friends to rescue (3809) and those a servant can ask for help (3810), a player by name (3807); a servant is
// received from (3803), released (3804), pressed for diamonds (3805, 50 + 25 a press already made), a player gripped by
// name (3806, 50 diamonds) or from the list (3808), a friend rescued (3811), help asked (3812), a revolt (3813), a cage
// unlocked (3814); after each the servants are asked again. Answers go to the window that asked.
public class HxGripServant : haxe.lang.HxObject
{
    public HxGripServant()
    {
        HxGripServant.__hx_ctor(this);
    }

    public HxGripServant(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGripServant __temp_me1)
    {
    }

    public static HxGripServant instance()
    {
        if ((HxGripServant.m_instance == null))
        {
            HxGripServant.m_instance = new HxGripServant();
        }

        return HxGripServant.m_instance;
    }

    public static HxGripServant m_instance;

    /// <summary>
    /// With isOpen true, only the window is created, and its UICreated then asks for the servants.
    /// Otherwise the black shop page's servants are asked for directly.
    /// </summary>
    public virtual void initGrip(bool isRefresh, haxe.lang.Null<bool> __temp_isOpen)
    {
        // A missing isOpen counts as false, so a call without it fetches data and does not open
        // the window.
        bool isOpen = ( (!__temp_isOpen.hasValue) ? (false) : ((__temp_isOpen).@value) );
        if (isOpen)
        {
            object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Grip) )}));
            HxCreate.Create(args, default(haxe.lang.Null<bool>));
        }
        else
        {
            // This is set before sending because D_Grip reads from when the answer arrives to
            // choose the page it goes to.
            this.from = "GripServant";
            HxMessageManager.send(HxMessageCode.D_GRIP, "{}");
        }
    }

    public object root;

    // The EventNode that asked last (Grip: the window, GripServant: the black shop's page), the last servants' answer.
    public string from = "GripServant";

    public object info;

    public virtual void UICreated(object Mark)
    {
        // The window claims from so that its D_GRIP answer takes the Grip branch in D_Grip, which
        // also fetches the servant and save lists.
        this.from = "Grip";
        this.eventOut("HxGripShowClose", "Show", null);
        HxMessageManager.send(HxMessageCode.D_GRIP, "{}");
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        // Every event overwrites from, even Hide, so the next answer and every eventOut are
        // addressed to this node.
        this.from = global::Std.@string(global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true));
        // List rows send an object with playerId, and other controls send the id itself. For
        // example, {playerId: 7} yields 7, and a bare 7 is used as it is.
        object id = ( (param is haxe.lang.DynamicObject) ? (global::Reflect.field(param, "playerId")) : (param) );
        // The explain page is closed first, and the same event is still dispatched below by its
        // name.
        if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIMyServant_Explain"))
        {
            this.eventOut("MyServant_ExplainShowClose", "Hide", null);
        }

        if (global::haxe.lang.Runtime.eq(name, "Init"))
        {
            HxMessageManager.send(HxMessageCode.D_GRIP, "{}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "RefreshPressCount"))
        {
            // This reads pressCount from info, which only D_Grip sets, so it needs an earlier
            // D_GRIP answer.
            this.eventOut("HxGrip", "PressCount", global::Reflect.field(this.info, "pressCount"));
        }
        else if (global::haxe.lang.Runtime.eq(name, "Press"))
        {
            // The price grows with the presses already made: a pressCount of 2 gives 50 + 2 × 25 =
            // 100.
            if (this.enoughGold(( 50 + ( global::haxe.lang.Runtime.toInt(global::Reflect.field(this.info, "pressCount")) * 25 ) )))
            {
                this.send(HxMessageCode.U_GRIP_PRESS, "id", id);
            }
        }
        else if (global::haxe.lang.Runtime.eq(name, "GripServant"))
        {
            if (this.enoughGold(50))
            {
                // The name is quoted here because send writes values unquoted; for example, abc
                // becomes {"name":"abc"}.
                this.send(HxMessageCode.U_GRIP_BY_NAME, "name", ( ( "\"" + global::Std.@string(param) ) + "\"" ));
            }
        }
        else if (global::haxe.lang.Runtime.eq(name, "Search"))
        {
            this.send(HxMessageCode.D_GRIP_SEARCH, "name", ( ( "\"" + global::Std.@string(param) ) + "\"" ));
        }
        else if (global::haxe.lang.Runtime.eq(name, "ServantListHide"))
        {
            this.eventOut("HxBlackShopSlaversListHide", "HideList", null);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("HxGripShowClose", "Hide", null);
        }
        else
        {
            // The two arrays are parallel, so the name's index picks the code at the same index;
            // for example, Release is index 4 and sends U_GRIP_RELEASE. Names not in the list are
            // ignored.
            int at = global::System.Array.IndexOf(new string[]{"ServantList", "HelpList", "SaveList", "Receive", "Release", "Dekaron", "Help", "Save", "Revolt", "lockedCage"}, global::Std.@string(name));
            string[] codes = new string[]{HxMessageCode.D_GRIP_SERVANTS, HxMessageCode.D_GRIP_HELPS, HxMessageCode.D_GRIP_SAVES, HxMessageCode.U_GRIP_RECEIVE, HxMessageCode.U_GRIP_RELEASE, HxMessageCode.U_GRIP_DEKARON, HxMessageCode.U_GRIP_HELP, HxMessageCode.U_GRIP_SAVE, HxMessageCode.U_GRIP_REVOLT, HxMessageCode.U_GRIP_CAGE};
            if (( at >= 0 ))
            {
                // Each of these, the list requests included, sends {"id":value}.
                this.send(codes[at], "id", id);
            }
        }
    }

    // Every servants' answer: the role's servants (3801: {identity (KING, CIVY, SLAVE), pressCount, cages: [open], hunts,
    // huntRemains, helps, helpRemains, saves, saveRemains, huntTime (ms), servants: [{playerId, name, gender, soul, geste,
    // endTime (ms left), cageId}], logs: [{type, content}]}), a list ({list: [{playerId, name, level, gender, soul,
    // slaveIdentity, slaveSize, masterName}]}), a player ({player}), or a deed's {msg, purse}.
    public virtual void D_Grip(object _v)
    {
        // The answer wraps the message code under Code and the server's body under ServerData.
        object code = global::Reflect.field(_v, "Code");
        object data = global::Reflect.field(_v, "ServerData");
        object content = global::Reflect.field(data, "content");
        // This is read once, because the routing below depends on which screen asked last and not
        // on the message code.
        bool grip = string.Equals(this.from, "Grip");
        // A failed answer only shows the server's msg; info is not changed and nothing is asked
        // again.
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(data, "code")) != 0 ))
        {
            HxMessageManager.Notice(global::Std.@string(global::Reflect.field(data, "msg")), null);
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GRIP))
        {
            this.info = content;
            global::Array servants = ((global::Array) (global::Reflect.field(content, "servants")) );
            global::Array cages = ((global::Array) (global::Reflect.field(content, "cages")) );
            int open = 0;
            for (int i = 0; i < servants.length; i++)
            {
                // endTime is rewritten in place as HH:mm text inside the same servants array that
                // info holds, so later reads of info see a string and not milliseconds.
                global::Reflect.setField(servants[i], "endTime", HxDate.time_to_string_format(global::haxe.lang.Runtime.toDouble(global::Reflect.field(servants[i], "endTime")), "HH:mm"));
            }

            for (int i = 0; i < cages.length; i++)
            {
                // open counts the true entries in cages; for example, [true, false] gives 1.
                open += ( (global::haxe.lang.Runtime.toBool(cages[i])) ? (1) : (0) );
            }

            object init = new haxe.lang.DynamicObject();
            global::Reflect.setField(init, "Count", global::Reflect.field(content, "pressCount"));
            global::Reflect.setField(init, "Identity", global::Reflect.field(content, "identity"));
            // This shows held servants over open cages; for example, two servants and one open
            // cage give "2/1".
            global::Reflect.setField(init, "SlaveIconInfo", ( ( global::Std.@string(servants.length) + "/" ) + global::Std.@string(open) ));
            global::Reflect.setField(init, "Cage1", cages[0]);
            global::Reflect.setField(init, "Cage2", cages[1]);
            global::Reflect.setField(init, "Hunts", global::Reflect.field(content, "hunts"));
            global::Reflect.setField(init, "HuntRemains", global::Reflect.field(content, "huntRemains"));
            global::Reflect.setField(init, "helps", global::Reflect.field(content, "helps"));
            global::Reflect.setField(init, "helpRemains", global::Reflect.field(content, "helpRemains"));
            global::Reflect.setField(init, "Saves", global::Reflect.field(content, "saves"));
            global::Reflect.setField(init, "SaveRemains", global::Reflect.field(content, "saveRemains"));
            global::Reflect.setField(init, "MyServant", servants);
            // The window gets Init and then requests for its servant and save lists. The black
            // shop page instead gets the hunt time, Init and the logs.
            if (grip)
            {
                this.eventOut("HxGrip", "Init", init);
                HxMessageManager.send(HxMessageCode.D_GRIP_SERVANTS, "{}");
                HxMessageManager.send(HxMessageCode.D_GRIP_SAVES, "{}");
                return ;
            }

            this.eventOut("HxGripServant_Init", "HuntTime", HxMainPromptBean.getFormatTime(global::haxe.lang.Runtime.toDouble(global::Reflect.field(content, "huntTime"))));
            this.eventOut("HxGripServant_Init", "Init", init);
            this.eventOut("HxGripServant_refreshLog", "RefreshLog", global::Reflect.field(content, "logs"));
        }
        else if (global::Reflect.hasField(content, "list"))
        {
            // Any answer carrying a list is labelled by its code, and a code other than servants
            // or helps is labelled SaveList.
            string kind = ( (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GRIP_SERVANTS)) ? ("ServantList") : ( (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GRIP_HELPS)) ? ("HelpList") : ("SaveList") ) );
            this.eventOut(( (grip) ? ("HxGrip") : ("HxGripServant_ServantList") ), kind, global::Reflect.field(content, "list"));
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GRIP_SEARCH))
        {
            this.eventOut("HxGrip", "Search", global::Reflect.field(content, "player"));
        }
        else
        {
            // The remaining successful answers are deeds: the purse is refreshed if present, the
            // message is shown, and the servants are asked for again.
            if (global::Reflect.hasField(content, "purse"))
            {
                HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
            }

            HxMessageManager.Notice(global::Std.@string(global::Reflect.field(content, "msg")), null);
            // On the black shop page, a Dekaron, Help or Save closes the list it came from, while
            // the window keeps its list open.
            if (( !(grip) && ( global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GRIP_DEKARON) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GRIP_HELP) || global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GRIP_SAVE) ) ))
            {
                this.eventOut("HxBlackShopSlaversListHide", "HideList", null);
            }

            HxMessageManager.send(HxMessageCode.D_GRIP, "{}");
        }
    }

    /// <summary>
    /// This builds {"key":value} by concatenation with the value unquoted, so numbers pass as they
    /// are and strings must arrive already quoted.
    /// </summary>
    public virtual void send(string code, string key, object value)
    {
        HxMessageManager.send(code, ( ( ( "{\"" + key ) + "\":" ) + global::Std.@string(value) ) + "}");
    }

    /// <summary>
    /// When the gold is below price, a tip is shown and false is returned, so the caller sends
    /// nothing.
    /// </summary>
    public virtual bool enoughGold(int price)
    {
        if (( HxRoleUser.instance().getgold() < price ))
        {
            HxMessageManager.Notice(HxTEXT.OneString(3601), null);
            return false;
        }

        return true;
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        // The EventNode is the current from, so each output goes to the screen that sent the last
        // event.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, this.from, "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
