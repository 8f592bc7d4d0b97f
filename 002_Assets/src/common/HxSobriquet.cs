using System;
using haxe.lang;

// The sobriquets (称号): the main menu opens their window (window 56, whose view Create_Perfab names Wing); the
// game server holds the role's sobriquets, the window lists them, the role wears one, and the worn one inherits the
// experience of the others (the inherit prompt).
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

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Wing) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        this.eventOut("HxSobriquet_ShowClose", "Show", null);
        this.send(HxMessageCode.D_GET_KNIGHT, "{}");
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

            this.send(HxMessageCode.U_ACTIVE_KNIGHT, ( "{\"id\":\"" + global::Std.@string(param) ) + "\"}");
        }
        else if (global::haxe.lang.Runtime.eq(name, "Inherit"))
        {
            object worn = this.find("State", 2);
            this.inheritId = ( (worn == null) ? (null) : (global::Std.@string(global::Reflect.field(worn, "Id"))) );
            if (( worn == null ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(5605), null);
            }
        }
        else if (( global::haxe.lang.Runtime.eq(name, "ComfirmInherit") && ( this.inheritId != null ) ))
        {
            this.send(HxMessageCode.U_INHERIT_KNIGHT, ( "{\"id\":\"" + this.inheritId ) + "\"}");
        }
    }

    // The answer of 5601, 5602 and 5603 (content: the role's sobriquets [{id, name, level, state, des}]): the window lists them.
    public virtual void D_List(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        global::Array content = ((global::Array) (global::Reflect.field(_v, "content")) );
        this.list = new global::Array<object>();
        for (int i = 0; i < content.length; i++)
        {
            int state = global::haxe.lang.Runtime.toInt(global::Reflect.field(content[i], "state"));
            object one = new haxe.lang.DynamicObject();
            global::Reflect.setField(one, "Id", global::Std.@string(global::Reflect.field(content[i], "id")));
            global::Reflect.setField(one, "Name", global::Reflect.field(content[i], "name"));
            global::Reflect.setField(one, "Level", global::Reflect.field(content[i], "level"));
            global::Reflect.setField(one, "State", state);
            global::Reflect.setField(one, "StateText", HxTEXT.OneString(5601 + state));
            global::Reflect.setField(one, "Des", global::Reflect.field(content[i], "des"));
            this.list.push(one);
        }

        this.eventOut("HxSobriquet_Init", "Init", this.list);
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

    public virtual void send(string code, string data)
    {
        HxMessage msg = new HxMessage();
        msg.code = code;
        msg.serverData = data;
        HxMessageManager.instance().sendMessage(msg.gcontent());
    }

    public virtual void eventOut(string from, string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "Sobriquet", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
