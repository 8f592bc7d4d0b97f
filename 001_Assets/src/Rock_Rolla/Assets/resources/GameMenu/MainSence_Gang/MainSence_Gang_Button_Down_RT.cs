/*
 * Posts a generic click notification to the central main_on_event handler. The EventFrom field is
 * taken from the EventFroms string set on each instance, and the event parameter is null.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript;
using UnityScript.Lang;
using haxe.lang;
using UnityEngine;

[Serializable]
public class MainSence_Gang_Button_Down_RT : MonoBehaviour
{
    public string EventFroms;

    public virtual void on_release()
    {
        DynamicObject EventParams = new DynamicObject();
        Reflect.setField(EventParams, "EventType", "click");
        Reflect.setField(EventParams, "EventNode", "GameMenu");
        Reflect.setField(EventParams, "EventFrom", EventFroms);
        Reflect.setField(EventParams, "EventThingsName", "Click");
        Reflect.setField(EventParams, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventParams);
    }
}
