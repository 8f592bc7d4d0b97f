using System;
using haxe.lang;

// The sobriquets (称号): the main menu opens their window (window 56, whose view Create_Perfab names Wing); the
// game server holds the role's sobriquets, the window lists them, the role wears one, and the worn one inherits the
// experience of the others (the inherit prompt). The wing scripts (Wing_accept, EventNode Sobriquet) are the same
// window's later screens: the list by head, upgrading with the role's wing experience, inheriting between two wings.
public class HxSobriquet : haxe.lang.HxObject
{
    public HxSobriquet()
    {
        HxSobriquet.__hx_ctor(this);
    }

    public HxSobriquet(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxSobriquet __temp_me1)
    {
    }

    public static HxSobriquet instance()
    {
        if ((HxSobriquet.m_instance == null))
        {
            HxSobriquet.m_instance = new HxSobriquet();
        }

        return HxSobriquet.m_instance;
    }

    public static HxSobriquet m_instance;

    public object root;

    // The role's sobriquets as the window lists them: {Id, Name, Level, State (0 not gained, 1 gained, 2 worn), StateText, Des}.
    public global::Array<object> list;

    // The worn sobriquet, which inherits once the inherit prompt is confirmed.
    public string inheritId;

    // The wing whose experience the inheriting one takes (dragged to the inherit page's left), and the role's wing experience.
    public string passId;

    public int exp;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Wing) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        this.eventOut("HxSobriquet_ShowClose", "Show", null);
        this.eventOut("HxWingShowClose", "Show", null);
        this.passId = null;
        HxMessageManager.send(HxMessageCode.D_GET_KNIGHT, "{}");
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("HxSobriquet_ShowClose", "Hide", null);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Active"))
        {
            if (global::haxe.lang.Runtime.eq(global::Reflect.field(this.find("Id", param), "State"), 0))
            {
                HxMessageManager.Notice(HxTEXT.OneString(5604), null);
                return ;
            }

            HxMessageManager.send(HxMessageCode.U_ACTIVE_KNIGHT, ( "{\"id\":\"" + global::Std.@string(param) ) + "\"}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "Inherit"))
        {
            object worn = this.find("State", 2);
            this.inheritId = ( (worn == null) ? (null) : (global::Std.@string(global::Reflect.field(worn, "Id"))) );
            if (( worn == null ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(5605), null);
            }

            this.passId = null;
            global::Array<object> gained = new global::Array<object>();
            for (int i = 0; ( this.list != null ) && ( i < this.list.length ); i++)
            {
                if (!global::haxe.lang.Runtime.eq(global::Reflect.field(this.list[i], "State"), 0))
                {
                    gained.push(this.list[i]);
                }
            }

            this.eventOut("HxWing_itemList_init", "Init", gained);
            this.showChange();
        }
        else if (( global::haxe.lang.Runtime.eq(name, "ComfirmInherit") && ( this.inheritId != null ) ))
        {
            HxMessageManager.send(HxMessageCode.U_INHERIT_KNIGHT, ( ( "{\"id\":\"" + this.inheritId ) + "\"" ) + ( (this.passId == null) ? ("}") : (( ",\"pass\":\"" + this.passId ) + "\"}") ));
        }
        else if (global::haxe.lang.Runtime.eq(name, "Wing"))
        {
            this.passId = null;
            this.eventOut("HxWing_wing_Init", "Init", this.list);
        }
        else if (( global::haxe.lang.Runtime.eq(name, "Upgrade") && ( param == null ) ))
        {
            this.eventOut("HxWingUpgrade_Init", "Init", this.exp);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Upgrade"))
        {
            // {Id, Exp}: the experience to spend, chosen in hundreds
            object id = global::Reflect.field(param, "Id");
            int spend = global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "Exp"));
            if (global::haxe.lang.Runtime.eq(global::Reflect.field(this.find("Id", id), "State"), 0))
            {
                HxMessageManager.Notice(HxTEXT.OneString(5604), null);
            }
            else if (( spend <= 0 ) || ( spend > this.exp ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(( (spend <= 0) ? (5607) : (5606) )), null);
            }
            else
            {
                HxMessageManager.send(HxMessageCode.U_UPGRADE_KNIGHT, ( ( ( "{\"id\":\"" + global::Std.@string(id) ) + "\",\"exp\":" ) + spend ) + "}");
            }
        }
        else if (global::haxe.lang.Runtime.eq(name, "ClickName"))
        {
            // a wing dragged onto the inherit page: to the right it inherits, to the left it passes its experience on
            string id = global::Std.@string(global::Reflect.field(param, "Id"));
            if (global::haxe.lang.Runtime.toBool(global::Reflect.field(param, "isInherit")))
            {
                this.inheritId = id;
            }
            else
            {
                this.passId = id;
            }

            this.showChange();
        }
        else if (global::haxe.lang.Runtime.eq(name, "Exp"))
        {
            if (( ( this.passId == null ) || ( this.inheritId == null ) ) || ( this.passId == this.inheritId ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(5608), null);
                return ;
            }

            this.eventOut("HxInherit_RefreshInfo", "Exp", global::Std.@string(global::Reflect.field(this.find("Id", this.passId), "Exp")));
        }
    }

    // The inherit page's two sides: the passing wing (left) and the inheriting one (right).
    public virtual void showChange()
    {
        object pass = this.find("Id", this.passId);
        object accept = this.find("Id", this.inheritId);
        object info = new haxe.lang.DynamicObject();
        global::Reflect.setField(info, "passLev", this.text(pass, "Level"));
        global::Reflect.setField(info, "passDes", this.text(pass, "CurrentAttr"));
        global::Reflect.setField(info, "passName", this.text(pass, "Name"));
        global::Reflect.setField(info, "gold", this.text(pass, "Gold"));
        global::Reflect.setField(info, "acceptLev", this.text(accept, "Level"));
        global::Reflect.setField(info, "acceptDes", this.text(accept, "CurrentAttr"));
        global::Reflect.setField(info, "acceptName", this.text(accept, "Name"));
        this.eventOut("HxInherit_RefreshInfo", "ShowChange", info);
    }

    public virtual string text(object one, string key)
    {
        return ( (one == null) ? (null) : (global::Std.@string(global::Reflect.field(one, key))) );
    }

    // The answer of 5601, 5602 and 5603 (content: the role's sobriquets [{id, name, level, state, des, next, exp, nextExp,
    // cond, gold, x, y}], exp: the role's wing experience): the window lists them.
    public virtual void D_List(object _v)
    {
        if (this.fill(_v))
        {
            this.eventOut("HxSobriquet_Init", "Init", this.list);
            if (( this.passId != null ))
            {
                // a wing inherited on the inherit page: its two sides show the new levels (the wing page refreshes on its tab)
                this.showChange();
            }
            else
            {
                this.eventOut("HxWing_wing_Init", "Init", this.list);
            }
        }
    }

    // The answer of 5604 (as 5601): the upgrade page shows the upgraded wing and the experience left.
    public virtual void D_Upgrade(object _v)
    {
        if (this.fill(_v))
        {
            this.eventOut("HxSobriquet_Init", "Init", this.list);
            this.eventOut("HxWingUpgrade_Init", "Init", this.exp);
        }
    }

    // Fills the list from an answer, each entry in place: the window's scripts hold the same entries.
    public virtual bool fill(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return false;
        }

        global::Array content = ((global::Array) (global::Reflect.field(_v, "content")) );
        this.list = ( (this.list == null) ? (new global::Array<object>()) : (this.list) );
        this.exp = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "exp"));
        for (int i = 0; i < content.length; i++)
        {
            object c = content[i];
            int state = global::haxe.lang.Runtime.toInt(global::Reflect.field(c, "state"));
            object one = ( (i < this.list.length) ? (this.list[i]) : (new haxe.lang.DynamicObject()) );
            if (( i >= this.list.length ))
            {
                this.list.push(one);
            }

            global::Reflect.setField(one, "Id", global::Std.@string(global::Reflect.field(c, "id")));
            global::Reflect.setField(one, "Name", global::Reflect.field(c, "name"));
            global::Reflect.setField(one, "Level", global::Reflect.field(c, "level"));
            global::Reflect.setField(one, "State", state);
            global::Reflect.setField(one, "StateText", HxTEXT.OneString(5601 + state));
            global::Reflect.setField(one, "Des", global::Reflect.field(c, "des"));
            global::Reflect.setField(one, "CurrentAttr", global::Reflect.field(c, "des"));
            global::Reflect.setField(one, "NextAttr", global::Reflect.field(c, "next"));
            global::Reflect.setField(one, "Exp", global::haxe.lang.Runtime.toInt(global::Reflect.field(c, "exp")));
            global::Reflect.setField(one, "NextExp", global::haxe.lang.Runtime.toInt(global::Reflect.field(c, "nextExp")));
            global::Reflect.setField(one, "Conditions", global::Reflect.field(c, "cond"));
            global::Reflect.setField(one, "Gold", global::Reflect.field(c, "gold"));
            global::Reflect.setField(one, "Gender", ( (HxRoleUser.instance().getsex() == 2) ? (1) : (0) ));
            object point = new haxe.lang.DynamicObject();
            global::Reflect.setField(point, "X", global::haxe.lang.Runtime.toInt(global::Reflect.field(c, "x")));
            global::Reflect.setField(point, "Y", global::haxe.lang.Runtime.toInt(global::Reflect.field(c, "y")));
            global::Reflect.setField(one, "Point", point);
        }

        return true;
    }

    // The listed sobriquet whose key has that value, or null.
    public virtual object find(string key, object value)
    {
        for (int i = 0; ( this.list != null ) && ( i < this.list.length ); i++)
        {
            if (global::haxe.lang.Runtime.eq(global::Reflect.field(this.list[i], key), value))
            {
                return this.list[i];
            }
        }

        return null;
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "Sobriquet", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
