/*
 * Listens for RoleTipShowHide from Awake and, according to the payload's EventThingsName, plays
 * this object's show or hide animation and sets the global click layer.
 */
using System;
using UnityEngine;

[Serializable]
public class CrossServerWar_Role_Tip_ShowHide : MonoBehaviour
{
    public CrossServerWar_Role_Tip_ShowHide()
    {
    }

    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "RoleTipShowHide");
    }

    public virtual void RoleTipShowHide(Notification e)
    {

            object a = Reflect.field(e.data, "EventThingsName");

            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(a, "RoleTipShow"))
            {
                // Showing raises the click layer to 4 and hiding drops it to 1; any other
                // EventThingsName changes neither the layer nor the animation.
                ClickLayer.NowClickLayer = 4;
                this.animation.Play("Windows_Show");
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(a, "RoleTipHide"))
            {
                ClickLayer.NowClickLayer = 1;
                this.animation.Play("Windows_Hide");
            }
    }

    public virtual void Main()
    {
    }
}
