using System;
using haxe.lang;

// Hanging up (挂机): the experience the role gains by the minute (efficiency), up to maxExp; the main
// prompt's left info box counts it up and has the experience bar refreshed.
public class HxHangUp : haxe.lang.HxObject
{
    public HxHangUp()
    {
        HxHangUp.__hx_ctor(this);
    }

    public HxHangUp(haxe.lang.EmptyObject empty) {}

    public static void __hx_ctor(HxHangUp __temp_me1)
    {
        __temp_me1.nowExp = 0;
        __temp_me1.maxExp = 0;
        __temp_me1.efficiency = 0;
    }

    public static HxHangUp instance()
    {
        if ((HxHangUp.m_instance == null))
        {
            HxHangUp.m_instance = new HxHangUp();
        }

        return HxHangUp.m_instance;
    }

    public static HxHangUp m_instance;

    public object root;

    public int nowExp;

    public int maxExp;

    public int efficiency;

    public virtual void MenuOpen()
    {
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_HangUp) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
    }

    // The hang-up of the login answer ({nowExp, maxExp, efficiency}): the experience bar shows it.
    public virtual void setHangUp(object _v)
    {
        this.nowExp = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "nowExp"));
        this.maxExp = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "maxExp"));
        this.efficiency = global::haxe.lang.Runtime.toInt(global::Reflect.field(_v, "efficiency"));
        this.refreshExpTimer(new haxe.lang.DynamicObject(new global::Array<int>(new int[]{}), new global::Array<object>(new object[]{}), new global::Array<int>(new int[]{1037620740, 1927244921}), new global::Array<double>(new double[]{this.nowExp, this.maxExp})));
    }

    // The experience bar: {CurrentExp, MaxExp}.
    public virtual void refreshExpTimer(object param)
    {
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxExpInit") ), ((object) ("HangUp") ), ((object) ("click") ), param, ((object) ("Init") )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
    }
}
