/*
 * Slides this object to a new world height whenever a height-change notification is posted. Awake
 * subscribes to the notification, and the handler tweens the object there through its UnityTween
 * component.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript;
using UnityScript.Lang;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Menu_Down2_Reset_Height : MonoBehaviour
{
    public new virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "expand_system_line_height_change");
    }

    public virtual void expand_system_line_height_change(Notification e)
    {
        // The payload must be a boxed float. Only y takes the new value, so x and z stay
        // unchanged.
        float height = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(e.data);
        Vector3 mypos = ((Component) this).transform.position;
        mypos.y = height;
        TweenPositionObject mytween_isopen = new TweenPositionObject();
        mytween_isopen.tweenValue = mypos;
        mytween_isopen.totalTime = ((float) 0.3);
        UnityTween mytb_isopen = ((UnityTween) ((Component) this).gameObject.GetComponent("UnityTween"));
        mytb_isopen.TweenPosition(mytween_isopen);
    }
}
