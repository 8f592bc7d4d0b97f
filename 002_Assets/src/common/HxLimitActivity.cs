using System;
using haxe.lang;

// The limited-time activity: the main menu opens its window.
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

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_LimitActivity) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
