/*
 * Pack button for the recharge window. On release it posts a Recharge event through main_on_event
 * with this button's type as EventParam, in the same 1–9 range that start_pay_money maps to
 * amounts.
 */
using UnityEngine;
using haxe.lang;

public class Recharge_Button_RT : MonoBehaviour
{
    public int type;
    public void on_release()
    {
        DynamicObject EventMessage = new DynamicObject();
        Reflect.setField(EventMessage, "EventType", "click");
        Reflect.setField(EventMessage, "EventNode", "Recharge");
        Reflect.setField(EventMessage, "EventFrom", "UIRecharge");
        Reflect.setField(EventMessage, "EventThingsName", "Recharge");
        Reflect.setField(EventMessage, "EventParam", type);//1,2,3,4,5,6,7,8,9
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventMessage);

    }
}
