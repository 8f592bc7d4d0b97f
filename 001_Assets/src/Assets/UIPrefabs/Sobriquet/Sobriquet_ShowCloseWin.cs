/*
 * Animates the sobriquet window in response to on_HxSobriquet_ShowClose notifications. Show sets
 * the click layer to 1 and plays Windows_Show. Hide plays Windows_Hide, waits for the length of
 * the default clip, then clears the click layer to 0 and destroys the window.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Sobriquet_ShowCloseWin : MonoBehaviour
{
    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxSobriquet_ShowClose");
    }

    public virtual IEnumerator on_HxSobriquet_ShowClose(Notification e)
    {
        object data = Reflect.field(e.data, "EventThingsName");
        if (RuntimeServices.EqualityOperator(data, "Show"))
        {
            ClickLayer.NowClickLayer = 1;
            this.animation.Play("Windows_Show");
        }
        else if (RuntimeServices.EqualityOperator(data, "Hide"))
        {
            this.animation.Play("Windows_Hide");
            yield return new WaitForSeconds(this.animation.clip.length);
            ClickLayer.NowClickLayer = 0;
            GameObject.Destroy(this.gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
