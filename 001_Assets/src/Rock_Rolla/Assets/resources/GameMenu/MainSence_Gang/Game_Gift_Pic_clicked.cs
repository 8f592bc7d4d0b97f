/*
 * Reports a tap on a gift picture to the central main_on_event handler. It posts a click from the
 * gift panel and sends this component's index as the event parameter.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript;
using UnityScript.Lang;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Game_Gift_Pic_clicked : MonoBehaviour
{
    public int index;

    public virtual void on_release()
    {
        DynamicObject EventParams = new DynamicObject();
        Reflect.setField(EventParams, "EventType", "Click");
        Reflect.setField(EventParams, "EventNode", "GameMenu");
        Reflect.setField(EventParams, "EventFrom", "UIPointGift");
        Reflect.setField(EventParams, "EventThingsName", "ClickPic");
        Reflect.setField(EventParams, "EventParam", index);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventParams);
    }
}
