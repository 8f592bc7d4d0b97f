/*
 * Listens for on_HxPeoplePropertyShowClose and, by the event's things name, either shows the
 * window and raises the click layer to 1, or hides it, resets the layer to 0 and removes it.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

public class People_Property_Show_Close : MonoBehaviour
{
    public virtual  void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPeoplePropertyShowClose");
    }

    public virtual  IEnumerator on_HxPeoplePropertyShowClose(Notification e)
    {
        var thingsname = Reflect.field(e.data, "EventThingsName");
        if (RuntimeServices.EqualityOperator(thingsname, "Show"))
        {
            ClickLayer.NowClickLayer = 1;
            animation.Play("Windows_Show");
        }else if (RuntimeServices.EqualityOperator(thingsname, "Hide"))
        {
            animation.Play("Windows_Hide");
            ClickLayer.NowClickLayer = 0;
            // Waiting the hide clip's length lets the animation finish before the parent, which
            // also holds this object, is destroyed.
            yield return new WaitForSeconds(animation["Windows_Hide"].clip.length);
            UnityEngine.Object.DestroyImmediate(transform.parent.gameObject);
        }
    }
}
