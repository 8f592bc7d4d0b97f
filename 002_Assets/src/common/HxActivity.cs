using System;
using haxe.lang;

// The activities (活动, window 29, view Activity): the main menu opens their window, the game server lists them (2901): each
// {id: its window's id, type (0 挑战, 1 领取, 2 参加), status (1 done, 0 open), auto (the server has joined it by itself: the
// player holds the auto-join prop), head, content, tip}. Joining one opens its window through the main menu: the daily missions
// over the list (closing them closes both), another once the list hides; the window hides when the daily missions can't open from it.
public class HxActivity : haxe.lang.HxObject
{
    public HxActivity()
    {
        HxActivity.__hx_ctor(this);
    }

    public HxActivity(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxActivity __temp_me1)
    {
    }

    public static HxActivity instance()
    {
        if ((HxActivity.m_instance == null))
        {
            HxActivity.m_instance = new HxActivity();
        }

        return HxActivity.m_instance;
    }

    public static HxActivity m_instance;

    public object root;

    // Whether the auto-join prop (props buff id 1) is held.
    public bool autoJoin;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Activity) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    // 1 the list (Init), 2 Show, 3 Hide.
    public virtual void activityOut(int mark, object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{( (mark == 1) ? ("HxActivity_Init") : ("HxActivityShowClose") ), "Activity", "click", param, ( (mark == 1) ? ("Init") : ( (mark == 2) ? ("Show") : ("Hide") ) )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }

    public virtual void setAutoJoin(bool hasFrame)
    {
        this.autoJoin = hasFrame;
    }

    public virtual void UICreated(object Mark)
    {
        this.activityOut(2, null);
        HxMessageManager.send(HxMessageCode.D_ACTIVITY_LIST, "{}");
    }

    // The list's screens (Activity_Button, AutoJoinActivity_Button, Activity_Button_Close): Join {the activity's id}, Hide.
    public virtual void event_in(object _v)
    {
        object name = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        if (global::haxe.lang.Runtime.eq(name, "Hide"))
        {
            this.activityOut(3, null);
        }
        else if (global::haxe.lang.Runtime.eq(name, "Join"))
        {
            this.join(global::Std.parseInt(global::Std.@string(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true))).@value);
        }
    }

    // An activity's window, opened as its main menu icon opens it (its checks and tips).
    public virtual void join(int id)
    {
        if (( id == HxWinIds.WIN_Answer ))
        {
            this.activityOut(3, null);
            HxAnswer.instance().MenuOpen();
            return ;
        }

        if (( id == HxWinIds.WIN_BossBattle ))
        {
            this.activityOut(3, null);
            HxBossBattle.instance().MenuOpen();
            return ;
        }

        if (( id == HxWinIds.WIN_GangFight ))
        {
            this.activityOut(3, null);
            HxGangFight.instance().MenuOpen();
            return ;
        }

        string from = ( (id == HxWinIds.WIN_Daily) ? ("UIMenuDaily") : ( (id == HxWinIds.WIN_GameLevels) ? ("UIGameLevels") : ( (id == HxWinIds.WIN_Zodia) ? ("UIZodia") : ( (id == HxWinIds.WIN_CrossWar) ? ("UICrossWar") : (null) ) ) ) );
        if (( from == null ))
        {
            return ;
        }

        if (( id != HxWinIds.WIN_Daily ))
        {
            this.activityOut(3, null);
        }

        HxMainMenu.instance().event_in(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{from, "Menu", "click", null, "Show"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{})));
    }

    // The list's answer: each row as the list shows it {Id, Type, Status, Auto, Head, Content, Tip}.
    public virtual void D_List(object _v)
    {
        if (( global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "code")) != 0 ))
        {
            return ;
        }

        global::Array list = ((global::Array) (global::Reflect.field(_v, "content")) );
        global::Array<object> rows = new global::Array<object>();
        for (int i = 0; i < list.length; i++)
        {
            object row = new haxe.lang.DynamicObject();
            global::Reflect.setField(row, "Id", global::Std.@string(global::Reflect.field(list[i], "id")));
            global::Reflect.setField(row, "Type", global::haxe.lang.Runtime.toInt(global::Reflect.field(list[i], "type")));
            global::Reflect.setField(row, "Status", global::haxe.lang.Runtime.toInt(global::Reflect.field(list[i], "status")));
            global::Reflect.setField(row, "Auto", global::haxe.lang.Runtime.toBool(global::Reflect.field(list[i], "auto")));
            global::Reflect.setField(row, "Head", global::Reflect.field(list[i], "head"));
            global::Reflect.setField(row, "Content", global::Reflect.field(list[i], "content"));
            global::Reflect.setField(row, "Tip", global::Reflect.field(list[i], "tip"));
            rows.push(row);
        }

        this.activityOut(1, rows);
    }
}
