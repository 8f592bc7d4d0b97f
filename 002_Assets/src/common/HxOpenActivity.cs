using System;
using haxe.lang;

// The server-opening gift packs: the main menu opens their window.
public class HxOpenActivity : haxe.lang.HxObject
{
    public HxOpenActivity()
    {
        HxOpenActivity.__hx_ctor(this);
    }

    public HxOpenActivity(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxOpenActivity __temp_me1)
    {
    }

    public static HxOpenActivity instance()
    {
        if ((HxOpenActivity.m_instance == null))
        {
            HxOpenActivity.m_instance = new HxOpenActivity();
        }

        return HxOpenActivity.m_instance;
    }

    public static HxOpenActivity m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_ServicePacks) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
