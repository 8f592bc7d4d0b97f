using System;
using haxe.lang;

// The activities: the main menu opens their window; the window hides when the daily missions can't open from it; the auto-join prop is noted.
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

    public virtual void activityOut(int mark, object param)
    {
        if ((mark == 3))
        {
            global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxActivityShowClose", "Activity", "click", param, "Hide"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
        }
    }

    public virtual void setAutoJoin(bool hasFrame)
    {
        this.autoJoin = hasFrame;
    }

    public virtual void UICreated(object Mark)
    {
    }

    // The list's events (EventNode Activity): joining the answer activity opens its window (HxAnswer).
    public virtual void event_in(object _v)
    {
        if (( global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true), "Join") && global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true), HxAnswer.ACTIVITY_ID) ))
        {
            HxAnswer.instance().MenuOpen();
        }
    }
}
