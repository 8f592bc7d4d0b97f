using System;
using haxe.lang;

// The gang (联盟): the main menu's Tong icon asks the game server for the player's gang and a page of the gangs
// (1101). One in a gang sees its page (HxGangPanel); another the list (window 48, view Tong_Invite_Window, whose
// scripts send EventNode Gang and read EventFrom HxJoinGuildScene): its pages (1101 by page), applying to a gang or
// taking the application back (1102), founding one with a typed or random name (1103; an empty name: its tip,
// nothing sent), closing.
public class HxFoundGang : haxe.lang.HxObject
{
    public HxFoundGang()
    {
        HxFoundGang.__hx_ctor(this);
    }

    public HxFoundGang(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxFoundGang __temp_me1)
    {
    }

    public static HxFoundGang instance()
    {
        if ((HxFoundGang.m_instance == null))
        {
            HxFoundGang.m_instance = new HxFoundGang();
        }

        return HxFoundGang.m_instance;
    }

    public static HxFoundGang m_instance;

    public object root;

    // The player's gang (0: none), the last page of gangs {gangId, maxPage, startPage, list} and whether the list is open.
    public int gangId;

    public object page;

    public bool open;

    // The application that is waiting for its answer {GangId, Operate} and the name of the gang being founded.
    public object applying;

    public string founding;

    public virtual void ClickGang()
    {
        if (( this.gangId > 0 ))
        {
            HxGangPanel.instance().MenuOpen();
        }
        else
        {
            HxGangPanel.send(HxMessageCode.D_GANG_LIST, HxGangPanel.obj("page", 1));
        }
    }

    // The list has closed (its close button) or the player has a gang now.
    public virtual void ClosePanel()
    {
        if (this.open)
        {
            this.open = false;
            this.eventOut("Hide", 0);
        }
    }

    public virtual void UICreated(object Mark)
    {
        this.eventOut("Init", this.items());
        this.eventOut("Show", null);
    }

    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        object param = global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true);
        if (global::haxe.lang.Runtime.eq(name, "ChangePage"))
        {
            HxGangPanel.send(HxMessageCode.D_GANG_LIST, HxGangPanel.obj("page", param));
        }
        else if (global::haxe.lang.Runtime.eq(name, "Apply"))
        {
            this.applying = param;
            HxGangPanel.send(HxMessageCode.U_GANG_APPLY, HxGangPanel.obj("gangId", global::Reflect.field(param, "GangId"), "operate", global::Reflect.field(param, "Operate")));
        }
        else if (global::haxe.lang.Runtime.eq(name, "Create"))
        {
            this.founding = global::Std.@string(global::Reflect.field(param, "Name")).Trim();
            if (( this.founding == "" ))
            {
                HxMessageManager.Notice(HxTEXT.OneString(1101), null);
                return ;
            }

            HxGangPanel.send(HxMessageCode.U_GANG_CREATE, HxGangPanel.obj("name", this.founding, "type", global::Reflect.field(param, "Type")));
        }
    }

    // The answers: a page of gangs (or the player's gang), an application, a founding.
    public virtual void D_Answer(object code, object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        object content = global::Reflect.field(_v, "content");
        if (global::haxe.lang.Runtime.eq(code, HxMessageCode.D_GANG_LIST))
        {
            this.gangId = global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "gangId"));
            if (( this.gangId > 0 ))
            {
                HxGangPanel.instance().MenuOpen();
                return ;
            }

            this.page = content;
            if (this.open)
            {
                this.eventOut("Init", this.items());
            }
            else
            {
                this.open = true;
                HxCreate.Create(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Tong_Invite) )})), default(haxe.lang.Null<bool>));
            }
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GANG_APPLY))
        {
            global::Array list = ((global::Array) (global::Reflect.field(this.page, "list")) );
            for (int i = 0; i < list.length; i++)
            {
                if (global::haxe.lang.Runtime.eq(global::Reflect.field(list[i], "GangId"), global::Reflect.field(this.applying, "GangId")))
                {
                    this.eventOut("ChangeBtn", HxGangPanel.obj("Rank", global::Reflect.field(list[i], "Rank"), "Status", global::haxe.lang.Runtime.toInt(global::Reflect.field(this.applying, "Operate")) == 2));
                }
            }
        }
        else if (global::haxe.lang.Runtime.eq(code, HxMessageCode.U_GANG_CREATE))
        {
            this.gangId = global::haxe.lang.Runtime.toInt(global::Reflect.field(content, "gangId"));
            if (global::Reflect.hasField(content, "purse"))
            {
                HxRoleUser.instance().refreshPurse(global::Reflect.field(content, "purse"));
            }

            HxMessageManager.Notice(HxTEXT.OneString(1103) + this.founding, null);
            this.ClosePanel();
            HxGangPanel.instance().MenuOpen();
        }
    }

    // The list's Init: the gangs {Rank, GangId, CampId, GangName, MasterName, Level, MemberSize, BtnStatus} of the pages from StartPage.
    public virtual object items()
    {
        global::Array list = ((global::Array) (global::Reflect.field(this.page, "list")) );
        return HxGangPanel.obj("Items", list, "ItemsLength", list.length, "MaxPage", global::Reflect.field(this.page, "maxPage"), "StartPage", global::Reflect.field(this.page, "startPage"));
    }

    public virtual void eventOut(string thingsName, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxJoinGuildScene", "Gang", "click", param, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
