/*
 * A single shared instance, created on first use, opens the money tree window. MenuOpen passes the
 * instance and WIN_MoneyTree to HxCreate.Create, and UICreated does nothing when it is called.
 */
using System;
using haxe.lang;

// The money tree: the main menu opens its window.
public class HxMoneyTree : haxe.lang.HxObject
{
    public HxMoneyTree()
    {
        HxMoneyTree.__hx_ctor(this);
    }

    public HxMoneyTree(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxMoneyTree __temp_me1)
    {
    }

    public static HxMoneyTree instance()
    {
        if ((HxMoneyTree.m_instance == null))
        {
            HxMoneyTree.m_instance = new HxMoneyTree();
        }

        return HxMoneyTree.m_instance;
    }

    public static HxMoneyTree m_instance;

    public virtual void MenuOpen()
    {
        // Builds the same two-field dynamic object as HxMaze.MenuOpen, the owner (this instance)
        // and the window id, with the id stored as a double.
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_MoneyTree) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
