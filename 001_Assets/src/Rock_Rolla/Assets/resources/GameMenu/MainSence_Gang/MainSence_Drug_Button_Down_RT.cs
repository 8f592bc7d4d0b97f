/*
 * Posts a click event for a buff-drug button to the central main_on_event handler, carrying num as
 * the event parameter.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript;
using UnityScript.Lang;
using haxe.lang;
using UnityEngine;

[Serializable]
public class MainSence_Drug_Button_Down_RT : MonoBehaviour
{
    public int num;

    public virtual void on_release()
    {
        // A negative num turns the button off, so nothing is posted; e.g. num = -1 sends no event
        // while num = 0 does.
        if (num >= 0)
        {
            DynamicObject EventParams = new DynamicObject();
            Reflect.setField(EventParams, "EventType", "click");
            Reflect.setField(EventParams, "EventNode", "GameMenu");
            Reflect.setField(EventParams, "EventFrom", "UIBuffDrug");
            Reflect.setField(EventParams, "EventThingsName", "Click");
            Reflect.setField(EventParams, "EventParam", num);
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventParams);
        }
    }
}
