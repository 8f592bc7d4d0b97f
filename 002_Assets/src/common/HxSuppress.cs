using System;
using haxe.lang;

// Suppressing the insurgency (put down): the main menu opens its window.
public class HxSuppress : haxe.lang.HxObject
{
    public HxSuppress()
    {
        HxSuppress.__hx_ctor(this);
    }

    public HxSuppress(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxSuppress __temp_me1)
    {
    }

    public static HxSuppress instance()
    {
        if ((HxSuppress.m_instance == null))
        {
            HxSuppress.m_instance = new HxSuppress();
        }

        return HxSuppress.m_instance;
    }

    public static HxSuppress m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_PutDown) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
