using System;
using haxe.lang;

// Become strong (the guide to growing): the main menu opens its window.
public class HxBecomeStrong : haxe.lang.HxObject
{
    public HxBecomeStrong()
    {
        HxBecomeStrong.__hx_ctor(this);
    }

    public HxBecomeStrong(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxBecomeStrong __temp_me1)
    {
    }

    public static HxBecomeStrong instance()
    {
        if ((HxBecomeStrong.m_instance == null))
        {
            HxBecomeStrong.m_instance = new HxBecomeStrong();
        }

        return HxBecomeStrong.m_instance;
    }

    public static HxBecomeStrong m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_BecomeStrong) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
