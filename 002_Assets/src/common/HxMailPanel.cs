using System;
using haxe.lang;

// The mail: the main scene's mail button opens its window (window 25, view Mail); the game server lists the role's
// mails (2501), the tabs show all of them, the system's or the private ones; reading an unread mail asks the server
// (2502), whose answer gives its attachment to the bag; a mail read already shows its text again.
public class HxMailPanel : haxe.lang.HxObject
{
    public HxMailPanel()
    {
        HxMailPanel.__hx_ctor(this);
    }

    public HxMailPanel(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxMailPanel __temp_me1)
    {
    }

    /// <summary>
    /// The one mail handler, made on first use; the mails kept here outlive the window.
    /// </summary>
    public static HxMailPanel instance()
    {
        if ((HxMailPanel.m_instance == null))
        {
            HxMailPanel.m_instance = new HxMailPanel();
        }

        return HxMailPanel.m_instance;
    }

    public static HxMailPanel m_instance;

    public object root;

    // The role's mails as the server lists them: {id, type (1 system, 2 private), theme, sender, time, content, read}.
    public global::Array mails;

    // The tab shown: All, System or Private.
    public string type;

    // The mail asked to be read (its index), till the server answers.
    public int reading;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Mail) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        // Each opening starts on All and asks for the list again.
        this.type = "All";
        this.eventOut("Show", null);
        HxMessageManager.send(HxMessageCode.D_GET_MAIL, "{}");
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.eventOut("Hide", null);
        }
        else if (( global::haxe.lang.Runtime.eq(name, "All") || global::haxe.lang.Runtime.eq(name, "System") || global::haxe.lang.Runtime.eq(name, "Private") ))
        {
            this.type = global::haxe.lang.Runtime.toString(name);
            // Before the first list comes, a tab press only records the choice; D_List then draws
            // with it.
            if (( this.mails != null ))
            {
                this.listOut();
            }
        }
        else if (( global::haxe.lang.Runtime.eq(name, "Read") && ( this.mails != null ) ))
        {
            // The param is the mail's place in mails (listOut's Index), not its row in the tab.
            int index = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true));
            object mail = this.mails[index];
            // A mail read already shows its text again and sends nothing.
            if (global::haxe.lang.Runtime.toBool(global::Reflect.field(mail, "read")))
            {
                HxMessageManager.Notice(HxTEXT.OneString(2513).Replace("$X$", global::Std.@string(global::Reflect.field(mail, "content"))), null);
                return ;
            }

            // Only one read is remembered; D_Read takes the mail by this index.
            this.reading = index;
            HxMessageManager.send(HxMessageCode.U_READ_MAIL, ( "{\"id\":\"" + global::Std.@string(global::Reflect.field(mail, "id")) ) + "\"}");
        }
    }

    // The answer of 2501 (content: the role's mails): the window lists those of the tab.
    public virtual void D_List(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        this.mails = ((global::Array) (global::Reflect.field(_v, "content")) );
        this.listOut();
    }

    // The answer of 2502 (content: {goods: [{protoId, amount}], the attachment}): the goods go to the bag, the mail is read.
    public virtual void D_Read(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        // The mail is marked read only when the server accepts it.
        object mail = this.mails[this.reading];
        global::Reflect.setField(mail, "read", true);
        global::Array goods = ((global::Array) (global::Reflect.field(global::Reflect.field(_v, "content"), "goods")) );
        string names = HxBagControl.instance().gainAll(goods);

        object reset = new haxe.lang.DynamicObject();
        global::Reflect.setField(reset, "Index", this.reading);
        global::Reflect.setField(reset, "Read", "Gray");
        global::Reflect.setField(reset, "Reward", false);
        this.eventOut("Reset", reset);
        // 2513 is used when the attachment names nothing, 2514 otherwise, with the names put in
        // for $Y$.
        HxMessageManager.Notice(HxTEXT.OneString(( (( names == "" )) ? (2513) : (2514) )).Replace("$X$", global::Std.@string(global::Reflect.field(mail, "content"))).Replace("$Y$", names), null);
    }

    // The mails of the tab, as the window lists them.
    public virtual void listOut()
    {
        global::Array<object> list = new global::Array<object>();
        for (int i = 0; i < this.mails.length; i++)
        {
            int t = global::haxe.lang.Runtime.toInt(global::Reflect.field(this.mails[i], "type"));
            // All lets every type through, so a type other than 1 or 2 is listed only there.
            if (( ( global::haxe.lang.Runtime.eq(this.type, "System") && ( t != 1 ) ) || ( global::haxe.lang.Runtime.eq(this.type, "Private") && ( t != 2 ) ) ))
            {
                continue;
            }

            bool read = global::haxe.lang.Runtime.toBool(global::Reflect.field(this.mails[i], "read"));
            object one = new haxe.lang.DynamicObject();
            global::Reflect.setField(one, "Read", read);
            // The type's text is 2511 for system and 2512 for private.
            global::Reflect.setField(one, "Type", HxTEXT.OneString(2510 + t));
            global::Reflect.setField(one, "Theme", global::Reflect.field(this.mails[i], "theme"));
            global::Reflect.setField(one, "Sender", global::Reflect.field(this.mails[i], "sender"));
            global::Reflect.setField(one, "Time", global::Std.@string(global::Reflect.field(this.mails[i], "time")));
            global::Reflect.setField(one, "Color", ( (read) ? ("Gray") : ("White") ));
            global::Reflect.setField(one, "Index", i);
            list.push(one);
        }

        object init = new haxe.lang.DynamicObject();
        global::Reflect.setField(init, "Type", this.type);
        global::Reflect.setField(init, "Mails", list);
        this.eventOut("Init", init);
    }

    public virtual void eventOut(string thingsName, object param)
    {
        // Every event leaves through root's event_out, from HxMailAccept with node Mail and kind
        // click.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxMailAccept", "Mail", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
