using System;
using haxe.lang;

// Gripping servants (slaves): the main scene's left info box opens its window.
public class HxGripServant : haxe.lang.HxObject
{
    public HxGripServant()
    {
        HxGripServant.__hx_ctor(this);
    }

    public HxGripServant(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxGripServant __temp_me1)
    {
    }

    public static HxGripServant instance()
    {
        if ((HxGripServant.m_instance == null))
        {
            HxGripServant.m_instance = new HxGripServant();
        }

        return HxGripServant.m_instance;
    }

    public static HxGripServant m_instance;

    public virtual void initGrip(bool isRefresh, haxe.lang.Null<bool> __temp_isOpen)
    {
        bool isOpen = ( (!__temp_isOpen.hasValue) ? (false) : ((__temp_isOpen).@value) );
        if (isOpen)
        {
            object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Grip) )}));
            HxCreate.Create(args, default(haxe.lang.Null<bool>));
        }
    }

    public virtual void UICreated(object Mark)
    {
    }
}
