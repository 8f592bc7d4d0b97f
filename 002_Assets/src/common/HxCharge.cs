/*
 * Opens the recharge window and relays its button events to the screen root. CallCharge asks
 * HxCreate to open WIN_Recharge with the shared instance as owner. Once the screen has loaded the
 * view, HxCreate calls UICreated, which tells the window to Show. event_in turns the loading sign
 * on or off, forwards a Recharge press with its pack type, and forwards Hide. Every outgoing
 * message goes through eventOut to root's event_out.
 */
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

    public static HxCharge instance()
    {
        if ((HxCharge.m_instance == null))
        {
            HxCharge.m_instance = new HxCharge();
        }

        return HxCharge.m_instance;
    }

    public static HxCharge m_instance;

    public object root;

    public static void CallCharge()
    {
        // The owner is the shared instance rather than a new object, so HxCreate's Done callback
        // reaches the instance whose root sends the events.
        object args = new haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{HxCharge.instance()}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{((double) (HxWinIds.WIN_Recharge) )}));
        HxCreate.Create(args, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark)
    {
        // Show waits until the screen has loaded the view and answered Done.
        this.eventOut(null, "Show");
    }

    // The window's buttons (EventNode Recharge): a pack (type 1-9) goes back to the window, which asks the server and
    // the phone's pay; Hide closes it. Its loading sign (EventNode Loding_Send) while it asks.
    public virtual void event_in(object _v)
    {
        object thingsName = global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
        // For Loding_Send, any thingsName other than Show releases the loading sign.
        if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true), "Loding_Send"))
        {
            if (global::haxe.lang.Runtime.eq(thingsName, "Show"))
            {
                HxLoading.Register(HxLoading.Common, default(haxe.lang.Null<bool>));
            }
            else
            {
                HxLoading.Release(HxLoading.Common, default(haxe.lang.Null<bool>));
            }
        }
        else if (global::haxe.lang.Runtime.eq(thingsName, "Recharge"))
        {
            object pack = new haxe.lang.DynamicObject();
            // The pack's Type is the clicked button's EventParam, passed through unchanged.
            global::Reflect.setField(pack, "Type", global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true));
            this.eventOut(pack, "Recharge");
        }
        else if (global::haxe.lang.Runtime.eq(thingsName, "Hide"))
        {
            this.eventOut(null, "Hide");
        }
    }

    public virtual void eventOut(object param, string thingsName)
    {
        // Every outgoing event is tagged as coming from HxRecharge_Accept on node Recharge. param
        // may be null, as it is for Show and Hide.
        global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, ((global::Array) (new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{((object) ("HxRecharge_Accept") ), ((object) ("Recharge") ), ((object) ("click") ), param, ((object) (thingsName) )}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))})) ));
    }
}
