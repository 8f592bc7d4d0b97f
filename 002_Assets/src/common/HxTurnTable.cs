using System;
using haxe.lang;

// The turn tables: the activity one, the VIP one and the diamonds one; the main menu opens each window (the VIP and diamonds ones behind the loading sign).
public class HxTurnTable : haxe.lang.HxObject
{
    public HxTurnTable()
    {
        HxTurnTable.__hx_ctor(this);
    }

    public HxTurnTable(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxTurnTable __temp_me1)
    {
    }

    public static HxTurnTable instance()
    {
        if ((HxTurnTable.m_instance == null))
        {
            HxTurnTable.m_instance = new HxTurnTable();
        }

        return HxTurnTable.m_instance;
    }

    public static HxTurnTable m_instance;

    public virtual void turntableInit(bool isOpen)
    {
        if (isOpen)
        {
            object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_TurnTable) )}));
            HxCreate.Create(args, default(haxe.lang.Null<bool>));
        }
    }

    public virtual void vipTableInit(bool isOpen)
    {
        if (isOpen)
        {
            object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_VipTable) )}));
            HxCreate.Create(args, default(haxe.lang.Null<bool>));
        }
    }

    public virtual void initDiamondsTable(bool isOpen)
    {
        if (isOpen)
        {
            object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_DiamondsTable) )}));
            HxCreate.Create(args, default(haxe.lang.Null<bool>));
        }
    }

    // The window is up: the loading sign that the menu showed goes.
    public virtual void UICreated(object Mark)
    {
        HxLoading.Release(HxLoading.Common, default(haxe.lang.Null<bool>));
    }
}
