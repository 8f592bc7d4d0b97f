/*
 * Opens or closes the cross-server war window on an On_CrossServerWarShowHide notification, then
 * reports OpenPanel or ClosePanel to main_on_event with a ManageUI click payload. The handler is
 * an iterator, so its body runs only as the returned enumerator is advanced, such as by a
 * coroutine; that is what lets the hide branch wait for its animation.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class CrossServerWar_ShowHide : MonoBehaviour
{
    public CrossServerWar_ShowHide()
    {
    }

    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "On_CrossServerWarShowHide");
    }

    public virtual IEnumerator On_CrossServerWarShowHide(Notification e)
    {
 
            // ev1 is built before the branch, and only its EventThingsName differs between the two
            // posts.
            haxe.lang.DynamicObject ev1 = new haxe.lang.DynamicObject();
            Reflect.setField(ev1, "EventType", "click");
            Reflect.setField(ev1, "EventNode", "ManageUI");
            Reflect.setField(ev1, "EventFrom", "UIManage");
            Reflect.setField(ev1, "EventParam", null);

            object a = Reflect.field(e.data, "EventThingsName");

            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(a, "show"))
            {
                // Show sets click layer 1 and posts OpenPanel at once, without waiting for the
                // animation.
                ClickLayer.NowClickLayer = 1;
                this.animation.Play("Windows_Show");
                Reflect.setField(ev1, "EventThingsName", "OpenPanel");
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev1);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(a, "hide"))
            {
                // Hide sets click layer 0, waits animation.clip.length seconds, posts ClosePanel
                // and then destroys this whole object.
                ClickLayer.NowClickLayer = 0;
                this.animation.Play("Windows_Hide");
                yield return new WaitForSeconds(this.animation.clip.length);
                Reflect.setField(ev1, "EventThingsName", "ClosePanel");
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev1);
                UnityEngine.Object.DestroyImmediate(this.transform.gameObject);
            }
    }

    public virtual void Main()
    {
    }
}
