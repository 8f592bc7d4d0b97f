/*
 * Posts a SoulChange click event on the SoulChangeExplain channel, not on main_on_event. It takes
 * EventFrom and EventThingsName from its inspector-set fields and sends a null parameter.
 */
using System;
using UnityEngine;

[Serializable]
public class SoulChange_Explain_Click_Event : MonoBehaviour
{
    public string EventFrom;
    public string EventThingsName;

    public virtual void Awake()
    {
    }

    public virtual void on_release()
    {
        haxe.lang.DynamicObject EventParaObj = new haxe.lang.DynamicObject();
        Reflect.setField(EventParaObj, "EventType", "click");
        Reflect.setField(EventParaObj, "EventNode", "SoulChange");
        Reflect.setField(EventParaObj, "EventFrom", EventFrom);
        Reflect.setField(EventParaObj, "EventThingsName", EventThingsName);
        Reflect.setField(EventParaObj, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "SoulChangeExplain", EventParaObj);
    }

    public virtual void Main()
    {
    }
}
