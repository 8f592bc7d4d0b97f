/*
 * Builds the online package window through HxCreate.Create on a shared singleton; UICreated is
 * empty, so nothing more is sent or shown once the window exists.
 */
using System;
using haxe.lang;

// The online reward: the main menu opens its window.
public class HxOnlineGift : haxe.lang.HxObject
{
    public HxOnlineGift()
    {
        HxOnlineGift.__hx_ctor(this);
    }

    public HxOnlineGift(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxOnlineGift __temp_me1)
    {
    }

    /// <summary>
    /// Creates the single instance on the first call and returns that same one on every later call.
    /// </summary>
    public static HxOnlineGift instance()
    {
        if ((HxOnlineGift.m_instance == null))
        {
            HxOnlineGift.m_instance = new HxOnlineGift();
        }

        return HxOnlineGift.m_instance;
    }

    public static HxOnlineGift m_instance;

    public virtual void MenuOpen()
    {
        // The args carry this object and the window id, cast to a double.
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_OnLinePackage) )}));
        // Passing the default Null<bool> leaves Create's optional flag without a value.
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
