/*
 * Opens the recharge gift package window. MenuOpen hands HxCreate this instance as owner with
 * window id WIN_RechargePackage. When the screen reports the view loaded, HxCreate calls
 * UICreated, which does nothing here.
 */
using System;
using haxe.lang;

// The recharge gift packs: the main menu opens their window.
public class HxChargeGift : haxe.lang.HxObject
{
    public HxChargeGift()
    {
        HxChargeGift.__hx_ctor(this);
    }

    public HxChargeGift(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxChargeGift __temp_me1)
    {
    }

    public static HxChargeGift instance()
    {
        if ((HxChargeGift.m_instance == null))
        {
            HxChargeGift.m_instance = new HxChargeGift();
        }

        return HxChargeGift.m_instance;
    }

    public static HxChargeGift m_instance;

    public virtual void MenuOpen()
    {
        // The owner is this, not m_instance, so whichever instance MenuOpen is called on receives
        // UICreated.
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_RechargePackage) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
