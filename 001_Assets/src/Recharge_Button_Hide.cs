/*
 * Close button for the recharge window. On release it posts a Hide event for the Recharge node
 * through main_on_event, then posts DiamondsTable_Set_Shild_Position with no data.
 */
using UnityEngine;
using haxe.lang;

public class Recharge_Button_Hide : MonoBehaviour
{
    public void on_release()
    {
        DynamicObject EventMessage = new DynamicObject();
        Reflect.setField(EventMessage, "EventType", "click");
        Reflect.setField(EventMessage, "EventNode", "Recharge");
        Reflect.setField(EventMessage, "EventFrom", "UIRecharge");
        Reflect.setField(EventMessage, "EventThingsName", "Hide");
        Reflect.setField(EventMessage, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventMessage);
        NotificationCenter.DefaultCenter().PostNotification(this, "DiamondsTable_Set_Shild_Position", null);
    }
}
