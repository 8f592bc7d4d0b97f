/*
 * Sends a free enemy level-up request when released. A visible button posts "main_on_event" with
 * EventThingsName "EnemyLvUp" and a Type of "Free".
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Dojo_Enemy_Quality_Lv_Up_Free : UnityEngine.MonoBehaviour
{
    public virtual void on_release()
    {
        // When the button's renderer is off, release does nothing, which is how the free option is
        // blocked.
        if(((UnityEngine.Component)this.transform).renderer.enabled)
        {
            haxe.lang.DynamicObject _data = new haxe.lang.DynamicObject();
            haxe.lang.DynamicObject _params = new haxe.lang.DynamicObject();
            Reflect.setField(_params, "Type", "Free");
            Reflect.setField(_data, "EventType", "click");
            Reflect.setField(_data, "EventNode", "TongPanel");
            Reflect.setField(_data, "EventFrom", "UIDoJo");
            Reflect.setField(_data, "EventThingsName", "EnemyLvUp");
            Reflect.setField(_data, "EventParam", _params);
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
        }
    }
}
