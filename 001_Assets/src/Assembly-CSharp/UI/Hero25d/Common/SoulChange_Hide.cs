/*
 * On release, builds a click event record for the SoulChange node with EventThingsName Hide and a
 * null parameter, and posts it on main_on_event.
 */
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class SoulChange_Hide : MonoBehaviour {

    public virtual void on_release () {
        var data         = new DynamicObject();
        Reflect.setField(data, "EventType", "click");
        Reflect.setField(data, "EventNode", "SoulChange");
        Reflect.setField(data, "EventFrom", "UISoulChange");
        Reflect.setField(data, "EventThingsName", "Hide");
        Reflect.setField(data, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", data);
    }

}
