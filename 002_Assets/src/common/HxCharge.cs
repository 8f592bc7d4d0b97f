using System;
using haxe.lang;

// Charging (recharge): where gold runs short the recharge window opens; paying goes from that window to the phone's pay.
public class HxCharge : haxe.lang.HxObject
{
    public HxCharge()
    {
        HxCharge.__hx_ctor(this);
    }

    public HxCharge(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxCharge __temp_me1)
    {
    }

    public static void CallCharge()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{new HxCharge()}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Recharge) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }
}
