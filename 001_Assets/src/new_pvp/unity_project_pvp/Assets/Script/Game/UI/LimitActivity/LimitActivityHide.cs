/*
 * When on_release runs, posts a click event to 'main_on_event' for the LimitActivity node, using
 * the same fields as the Insurgency tip click but with a fixed EventThingsName of "Hide".
 */
using System;
using haxe.lang;
using UnityEngine;

[Serializable]
public class LimitActivityHide : MonoBehaviour
{
    public LimitActivityHide()
    {
    }

    public virtual void on_release()
    {
        DynamicObject result = new DynamicObject();
        Reflect.setField(result, "EventType", "click");
        Reflect.setField(result, "EventNode", "LimitActivity");
        Reflect.setField(result, "EventFrom", "UILimitActivity");
        Reflect.setField(result, "EventThingsName", "Hide");
        Reflect.setField(result, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", result);
    }
}
