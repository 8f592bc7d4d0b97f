/*
 * A lazily created single instance opens the limited-activity window through HxCreate.Create and
 * passes itself as the window's logic object. When the window reports that it was created,
 * UICreated sends Show. After that, event_in reacts only to Hide, which it sends back. No state is
 * kept between calls, and every outgoing event goes through eventOut to root's event_out with a
 * fixed sender and node name.
 */
using System;
using haxe.lang;

// The limited-time activity (限时活动): the main menu opens its window (window 52, view LimitActivity), whose button closes it.
public class HxLimitActivity : haxe.lang.HxObject
{
    public HxLimitActivity()
    {
        HxLimitActivity.__hx_ctor(this);
    }

    public HxLimitActivity(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxLimitActivity __temp_me1)
    {
    }

    public static HxLimitActivity instance()
    {
        if ((HxLimitActivity.m_instance == null))
        {
            HxLimitActivity.m_instance = new HxLimitActivity();
        }

        return HxLimitActivity.m_instance;
    }

    public static HxLimitActivity m_instance;

    public object root;

    public virtual void MenuOpen()
    {
        // The args pack this instance and WIN_LimitActivity, converted to a double, for
        // HxCreate.Create.
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_LimitActivity) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        this.eventOut("Show");
    }

    public virtual void event_in(object _v)
    {
        // Any event name other than Hide is ignored, so the window can send other events without
        // effect here.
        if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true), "Hide"))
        {
            this.eventOut("Hide");
        }
    }

    public virtual void eventOut(string thingsName)
    {
        // Each event carries a null param, so only thingsName differs between Show and Hide.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxLimitActivityShowClose", "LimitActivity", "click", null, thingsName}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
    }
}
