/*
 * Opens or closes the market window on on_HxMarketShowClose notifications. Show sets the click
 * layer to 1 and plays Windows_Show. Hide plays Windows_Hide, waits for that clip's length, then
 * resets the click layer to 0 and destroys the parent object.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;

[Serializable()]
public class Market_Show_Hide : MonoBehaviour
{
    public virtual void  Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxMarketShowClose");
    }
    public virtual IEnumerator  on_HxMarketShowClose(Notification  e)
    {
        if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Show"))
        {
            ClickLayer.NowClickLayer = 1;
            animation.Play("Windows_Show");
        }
        else if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Hide"))
        {
            animation.Play("Windows_Hide");
            yield return new WaitForSeconds(animation["Windows_Hide"].clip.length);
            ClickLayer.NowClickLayer = 0;
            DestroyImmediate(transform.parent.gameObject);
        }
    }
    public virtual void  Main ()
    {
    }
}
