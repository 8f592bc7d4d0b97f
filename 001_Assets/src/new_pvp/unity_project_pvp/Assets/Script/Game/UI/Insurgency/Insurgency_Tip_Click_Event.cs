/*
 * When on_release runs, posts a click event to 'main_on_event' with node Suppress, source
 * UISuppressTip, this component's EventThingsName and a null EventParam.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Insurgency_Tip_Click_Event : MonoBehaviour
{
    /// <summary>
    /// Serialized public field, set per instance and passed unchanged as the event's
    /// EventThingsName.
    /// </summary>
    public String EventThingsName;

    public Insurgency_Tip_Click_Event()
    {
    }

    public virtual void on_release()
    {
        DynamicObject result = new DynamicObject();
        Reflect.setField(result, "EventType", "click");
        Reflect.setField(result, "EventNode", "Suppress");
        Reflect.setField(result, "EventFrom", "UISuppressTip");
        Reflect.setField(result, "EventThingsName", EventThingsName);
        Reflect.setField(result, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", result);
    }
}
