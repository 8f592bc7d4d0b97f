using System;
using haxe.lang;

// The ghost lands: the main menu opens their window.
public class HxGhostlands : haxe.lang.HxObject
{
    public HxGhostlands()
    {
        HxGhostlands.__hx_ctor(this);
    }

    public HxGhostlands(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGhostlands __temp_me1)
    {
    }

    public static HxGhostlands instance()
    {
        if ((HxGhostlands.m_instance == null))
        {
            HxGhostlands.m_instance = new HxGhostlands();
        }

        return HxGhostlands.m_instance;
    }

    public static HxGhostlands m_instance;

    public virtual void ghostlandInit()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Ghostlands) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
