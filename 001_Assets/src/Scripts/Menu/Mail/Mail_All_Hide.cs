/*
 * Posts a click event with node Mail and thing Hide as main_on_event, tagged with the
 * inspector-set From string and a null EventParam.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Mail_All_Hide : MonoBehaviour
{
    public string From;

    public virtual void on_release()
    {

        var a = new haxe.lang.DynamicObject();
        Reflect.setField(a, "EventType", "click");
        Reflect.setField(a, "EventNode", "Mail");
        Reflect.setField(a, "EventFrom", ((string) this.From));
        Reflect.setField(a, "EventThingsName", "Hide");
        Reflect.setField(a, "EventParam", ((haxe.lang.DynamicObject) null));
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", a);
    }

}
