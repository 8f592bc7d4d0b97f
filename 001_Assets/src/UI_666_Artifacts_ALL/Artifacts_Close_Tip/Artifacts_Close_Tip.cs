/*
 * Shows and hides the artifact close-confirmation tip on "Artifacts_Close_Tip_Show_Hide".
 * CloseShow sets the click layer to 2 and plays the show animation. CloseHide plays the hide
 * animation and restores layer 1 right away, without waiting for the clip. Other names are
 * ignored.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable()]
public class Artifacts_Close_Tip : MonoBehaviour
{
    public virtual void Awake() {
        NotificationCenter.DefaultCenter().AddObserver(this,"Artifacts_Close_Tip_Show_Hide");
    }
    public virtual void Artifacts_Close_Tip_Show_Hide(Notification e) {
        var EventThingsName = Reflect.field(e.data,"EventThingsName");
        if (RuntimeServices.EqualityOperator(EventThingsName,"CloseShow")) {
            ClickLayer.NowClickLayer = 2;
            ((Component)this).animation.Play("Windows_Show");
        } else {
            if (RuntimeServices.EqualityOperator(EventThingsName,"CloseHide")) {
                ((Component)this).animation.Play("Windows_Hide");
                ClickLayer.NowClickLayer = 1;
            }
        }
    }
    public virtual void Main() {}
}
