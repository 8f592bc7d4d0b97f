/*
 * On release, builds a new payload with EventThingsName "hide" and posts it as
 * On_CrossServerWarMyRewardShowHide through the default NotificationCenter, replacing the one
 * stored by the previous press.
 */
using System;
using UnityEngine;

[Serializable]
public class CrossServerWar_Close_Click : MonoBehaviour
{
    private haxe.lang.DynamicObject ev ;

    public CrossServerWar_Close_Click()
    {
    }

    public virtual void on_release()
    {
        ev = new haxe.lang.DynamicObject();
        Reflect.setField(ev, "EventThingsName", "hide");
        NotificationCenter.DefaultCenter().PostNotification(this, "On_CrossServerWarMyRewardShowHide", ev);
    }

    public virtual void Main()
    {
    }
}
