/*
 * On release, posts a Hide click payload from UICrossServerWar as on_HeroInfoCheckShowClose
 * through the default NotificationCenter; a new payload is built on each press and not kept.
 */
using System;
using UnityEngine;

[Serializable]
public class CrossServerWar_Tip_Close_Btn : MonoBehaviour
{
    public CrossServerWar_Tip_Close_Btn()
    {
    }

    public virtual void on_release()
    {
        haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
        Reflect.setField(ev, "EventType", "click");
        Reflect.setField(ev, "EventNode", "CrossServerWar");
        Reflect.setField(ev, "EventFrom", "UICrossServerWar");
        Reflect.setField(ev, "EventThingsName", "Hide");
        Reflect.setField(ev, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "on_HeroInfoCheckShowClose", ev);
    }

    public virtual void Main()
    {
    }
}
