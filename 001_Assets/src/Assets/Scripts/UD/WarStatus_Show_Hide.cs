/*
 * Shows or hides the war status panel on on_WarStatus_Show_Hide. Show sets click layer 2 and plays
 * Windows_Show; hide plays Windows_Hide, waits animation.clip.length seconds, restores click layer
 * 1 and destroys this object.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class WarStatus_Show_Hide : MonoBehaviour
{
    public WarStatus_Show_Hide()
    {
    }

    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_WarStatus_Show_Hide");
    }

    /// <summary>
    /// This is an iterator, so its body runs only as the returned enumerator is advanced; any other
    /// EventThingsName does nothing.
    /// </summary>
    public virtual IEnumerator on_WarStatus_Show_Hide(Notification e)
    {

            object a = Reflect.field(e.data, "EventThingsName");

            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(a, "show"))
            {
                ClickLayer.NowClickLayer = 2;
                this.animation.Play("Windows_Show");
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(a, "hide"))
            {
                this.animation.Play("Windows_Hide");
                yield return new WaitForSeconds( this.animation.clip.length );
                ClickLayer.NowClickLayer = 1;
                UnityEngine.Object.DestroyImmediate(this.transform.gameObject);
            }
    }

    public virtual void Main()
    {
    }
}
