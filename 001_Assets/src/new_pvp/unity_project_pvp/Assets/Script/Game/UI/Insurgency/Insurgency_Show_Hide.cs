/*
 * Plays the panel's show or hide animation on 'On_HxSuppressShowClose' posts. Show sets
 * ClickLayer.NowClickLayer to 1; Hide sets it to 0, waits for the Windows_Hide clip length and
 * then destroys the parent GameObject.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Insurgency_Show_Hide : MonoBehaviour
{
    public Insurgency_Show_Hide()
    {
    }

    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "On_HxSuppressShowClose");
    }

    public virtual IEnumerator On_HxSuppressShowClose(Notification e)
    {
        object EventThingsName = Reflect.field(e.data, "EventThingsName");
        if (RuntimeServices.EqualityOperator(EventThingsName, "Show"))
        {
            ClickLayer.NowClickLayer = 1;
            animation.Play("Windows_Show");
        }
        else if (RuntimeServices.EqualityOperator(EventThingsName, "Hide"))
        {
            ClickLayer.NowClickLayer = 0;
            animation.Play("Windows_Hide");
            // Waiting the full clip length lets the hide animation finish before the whole parent
            // object is removed.
            yield return new WaitForSeconds(animation["Windows_Hide"].clip.length);
            DestroyImmediate(transform.parent.gameObject);
        }
    }
}
