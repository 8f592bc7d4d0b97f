using System;
using haxe.lang;

// The line-up (battle array): the main menu opens its window.
public class HxLineUp : haxe.lang.HxObject
{
    public HxLineUp()
    {
        HxLineUp.__hx_ctor(this);
    }

    public HxLineUp(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxLineUp __temp_me1)
    {
    }

    public static HxLineUp instance()
    {
        if ((HxLineUp.m_instance == null))
        {
            HxLineUp.m_instance = new HxLineUp();
        }

        return HxLineUp.m_instance;
    }

    public static HxLineUp m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_BattleArray) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
