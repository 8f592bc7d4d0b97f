/*
 * Closes the sobriquet window from its close button. It resets the click layer to 0 and posts a
 * Hide click event for the Sobriquet node on main_on_event, with a null parameter.
 */
using System;
using UnityEngine;

[Serializable]
public class Sobriquet_CloseWin : MonoBehaviour
{
    public virtual void on_release()
    {
        ClickLayer.NowClickLayer = 0;
        haxe.lang.DynamicObject EventParaObj = new haxe.lang.DynamicObject();
        Reflect.setField(EventParaObj, "EventType", "click");
        Reflect.setField(EventParaObj, "EventNode", "Sobriquet");
        Reflect.setField(EventParaObj, "EventFrom", "UISobriquet");
        Reflect.setField(EventParaObj, "EventThingsName", "Hide");
        Reflect.setField(EventParaObj, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", EventParaObj);
    }

    public virtual void Main()
    {
    }
}
