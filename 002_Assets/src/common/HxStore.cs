using System;
using haxe.lang;

// The store (market): the main menu opens its window.
public class HxStore : haxe.lang.HxObject
{
    public HxStore()
    {
        HxStore.__hx_ctor(this);
    }

    public HxStore(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxStore __temp_me1)
    {
    }

    public static HxStore instance()
    {
        if ((HxStore.m_instance == null))
        {
            HxStore.m_instance = new HxStore();
        }

        return HxStore.m_instance;
    }

    public static HxStore m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Market) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
