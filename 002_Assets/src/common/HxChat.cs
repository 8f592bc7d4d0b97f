using System;
using haxe.lang;

// The chat (window 46, view ChatPage, EventNode Chat_Page): the main scene's chat bar opens it (Show), as do the game
// container's private talk and the escort's chat. The game server lists the messages (4601: {id, channel, name, content};
// channel -1 system, 1 world, 2 guild, 4 private), takes a sent one (4602) and finds a player by name (4603). Each channel's
// list is coloured text whose names are links (<l:1,i>: the menu on that name, whose private talk turns to channel 4 with
// that player); the newest message also shows on the chat bar, a system one flying as the notice. Also the chat's colour tags.
public class HxChat : haxe.lang.HxObject
{
    public HxChat()
    {
        HxChat.__hx_ctor(this);
    }

    public HxChat(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxChat __temp_me1)
    {
        __temp_me1.channel = 1;
        __temp_me1.receiver = "";
        __temp_me1.messages = new global::Array<object>();
        __temp_me1.shown = new global::Array<object>();
    }

    public static HxChat instance()
    {
        if ((HxChat.m_instance == null))
        {
            HxChat.m_instance = new HxChat();
        }

        return HxChat.m_instance;
    }

    public static HxChat m_instance;

    public static string WHITE = "<c:ffffff>";

    public static string GREEN = "<c:00ff00>";

    public object root;

    // The shown channel; the private talk's player (found, or chosen on a name) and the window the chat goes back to.
    public int channel;

    public string receiver;

    public int back;

    // A private talk chosen on a name, to show once its list is in.
    public bool jump;

    // Only the players' talk: the world list leaves the system messages out.
    public bool onlyChat;

    // Every message heard {id, channel, name, content} (the player's own without id, a private one with its receiver: to), and those the list shows.
    public global::Array<object> messages;

    public global::Array<object> shown;

    // What was sent or looked for, until the server answers.
    public string sending;

    public string looking;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Chat) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(Mark, "WinId")) == HxWinIds.WIN_Chat ))
        {
            this.eventOut("Show", null);
            this.ask();
        }
    }

    // A private talk with a player (the game container's, a name's menu): from the window back (its id), or in the chat.
    public virtual void privateTalk(string name, int window)
    {
        this.receiver = name;
        this.channel = 4;
        this.jump = true;
        this.back = window;
        if (( window == HxWinIds.WIN_Chat ))
        {
            this.ask();
        }
        else
        {
            this.MenuOpen();
        }
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(name, "Show"))
        {
            this.channel = 1;
            this.MenuOpen();
        }
        else if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.channel = 1;
            this.jump = false;
            this.eventOut("Hide", null);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Get_Chat_Content"))
        {
            this.channel = global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "MsgType"));
            this.ask();
        }
        else if (global::haxe.lang.Runtime.eq(name, "Send_Chat_Content"))
        {
            this.sending = global::Std.@string(param);
            HxMessageManager.send(HxMessageCode.U_CHAT_SEND, global::haxe.Json.stringify(HxGangPanel.obj("channel", this.channel, "content", this.sending, "receiver", ( (( this.channel == 4 )) ? (this.receiver) : ("") ))));
        }
        else if (global::haxe.lang.Runtime.eq(name, "Get_Private_Chat_Player"))
        {
            this.looking = global::Std.@string(param).Trim();
            if (( this.looking == "" ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(4601), null);
                return ;
            }

            HxMessageManager.send(HxMessageCode.D_CHAT_FIND_PLAYER, global::haxe.Json.stringify(HxGangPanel.obj("name", this.looking)));
        }
        else if (global::haxe.lang.Runtime.eq(name, "ShowChatOnly"))
        {
            this.onlyChat = global::haxe.lang.Runtime.toBool(param);
            this.listOut(false);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Chat_Link_Clicked"))
        {
            int index = global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "Index"));
            if (( ( global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "LinkType")) != 1 ) || ( index >= this.shown.length ) ))
            {
                return ;
            }

            if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "Event_Type")) == 2 ))
            {
                this.privateTalk(global::Std.@string(global::Reflect.field(this.shown[index], "name")), global::haxe.lang.Runtime.toInt(global::Reflect.field(param, "WindowId")));
            }
        }
    }

    public virtual void ask()
    {
        HxMessageManager.send(HxMessageCode.D_CHAT_LIST, global::haxe.Json.stringify(HxGangPanel.obj("channel", this.channel)));
    }

    // The channel's messages (4601): those not heard before join the list and show on the chat bar in turn.
    public virtual void D_List(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        global::Array list = ((global::Array) (global::Reflect.field(_v, "content")) );
        for (int i = 0; i < list.length; i++)
        {
            bool heard = false;
            for (int j = 0; j < this.messages.length; j++)
            {
                heard = ( heard || global::haxe.lang.Runtime.eq(global::Reflect.field(this.messages[j], "id"), global::Reflect.field(list[i], "id")) );
            }

            if ( ! (heard) )
            {
                this.messages.push(list[i]);
                this.single(list[i]);
            }
        }

        this.listOut(true);
    }

    // The sent message (4602) joins the list as the player's own.
    public virtual void D_Send(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object own = HxGangPanel.obj("channel", this.channel, "name", HxRoleUser.instance().nickname, "content", this.sending, "to", ( (( this.channel == 4 )) ? (this.receiver) : (null) ));
        this.messages.push(own);
        this.single(own);
        this.listOut(false);
    }

    // The player looked for (4603): found, the private talk is with them; else a tip.
    public virtual void D_Find(object _v)
    {
        bool found = ( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) == 0 );
        if (found)
        {
            this.receiver = this.looking;
            this.eventOut("Get_Private_Chat_Player", HxGangPanel.obj("Result", true, "Name", this.receiver));
        }
        else
        {
            HxMessageManager.Notice(HxTEXT.OneString(4602), null);
        }
    }

    // The shown channel's list {Channel, Content, PrivateInfo}: the private one asked for opens the page that asks for the
    // player (Open), or, for a private talk chosen on a name, has that player (Jump).
    public virtual void listOut(bool asked)
    {
        this.shown = new global::Array<object>();
        string content = "<s:0.042>";
        for (int i = 0; i < this.messages.length; i++)
        {
            int ch = global::haxe.lang.Runtime.toInt(global::Reflect.field(this.messages[i], "channel"));
            if (( ( ch == this.channel ) || ( ( ch == -1 ) && ( this.channel == 1 ) && ( ! (this.onlyChat) ) ) ))
            {
                content = ( ( content + System.Text.RegularExpressions.Regex.Replace(this.line(this.messages[i], this.shown.length), "<l:\\(url\\)[^>]*>", "") ) + "<n>" );
                this.shown.push(this.messages[i]);
            }
        }

        object info = HxGangPanel.obj("Receiver", this.receiver, "PrivateChatType", ( (this.jump) ? ("Jump") : ( (asked) ? ("Open") : ("") ) ), "WindowId", this.back);
        this.eventOut("Get_Chat_Content", HxGangPanel.obj("Channel", this.channel, "Content", content, "PrivateInfo", info));
        if (this.jump)
        {
            this.jump = false;
            this.eventOut("Get_Private_Chat_Player", HxGangPanel.obj("Result", true, "Name", this.receiver));
        }
    }

    // The chat bar's newest message; a system one is a notice.
    public virtual void single(object msg)
    {
        bool system = ( global::haxe.lang.Runtime.toInt(global::Reflect.field(msg, "channel")) == -1 );
        this.eventOut("Refresh_Single_Chat_Words", HxGangPanel.obj("Content", ( "<s:0.042>" + this.line(msg, -1) ), "Prior", system));
    }

    // A message as text: its channel, then the sender's name as a link to its menu (index in the list), the receiver, then what was said.
    public virtual string line(object msg, int index)
    {
        int ch = global::haxe.lang.Runtime.toInt(global::Reflect.field(msg, "channel"));
        string said = global::Std.@string(global::Reflect.field(msg, "content"));
        if (( ch == -1 ))
        {
            return ( "<c:ff0000>[系统]" + HxChat.WHITE ) + said;
        }

        string name = ( ( ( ( (( index < 0 )) ? ("") : ( ( "<l:1," + index ) + ">" ) ) + "[" ) + global::Std.@string(global::Reflect.field(msg, "name")) ) + "]" ) + ( (( index < 0 )) ? ("") : ("<l:>") );
        string to = ( (( global::Reflect.field(msg, "to") == null )) ? ("") : ( ( "→[" + global::Std.@string(global::Reflect.field(msg, "to")) ) + "]" ) );
        return ( ( ( ( "<c:00ffff>[" + ( (( ch == 2 )) ? ("联盟") : ( (( ch == 4 )) ? ("私聊") : ("世界") ) ) ) + "]<c:ffff00>" ) + name ) + to + HxChat.WHITE ) + "：" + said;
    }

    public virtual void eventOut(string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxChat", "Chat_Page", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
