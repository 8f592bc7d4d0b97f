using System;
using haxe.lang;

// The maze: the main menu opens its window.
public class HxMaze : haxe.lang.HxObject
{
    public HxMaze()
    {
        HxMaze.__hx_ctor(this);
    }

    public HxMaze(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxMaze __temp_me1)
    {
    }

    public static HxMaze instance()
    {
        if ((HxMaze.m_instance == null))
        {
            HxMaze.m_instance = new HxMaze();
        }

        return HxMaze.m_instance;
    }

    public static HxMaze m_instance;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Maze) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
