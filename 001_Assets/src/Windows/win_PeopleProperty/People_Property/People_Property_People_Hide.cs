/*
 * Turns a release on this object into a click event for the PeopleProperty node with the things
 * name Hide and no parameter, posted as main_on_event through the shared notification center.
 */
using UnityEngine;
using haxe.lang;

public class People_Property_People_Hide : MonoBehaviour
{
    public virtual  void on_release()
    {
        var senddata = new DynamicObject();
        Reflect.setField(senddata, "EventType", "click");
        Reflect.setField(senddata, "EventNode", "PeopleProperty");
        Reflect.setField(senddata, "EventFrom", "UIPeoplePropertyHide");
        Reflect.setField(senddata, "EventThingsName", "Hide");
        Reflect.setField(senddata, "EventParam", null);

        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", senddata);
    }
}
