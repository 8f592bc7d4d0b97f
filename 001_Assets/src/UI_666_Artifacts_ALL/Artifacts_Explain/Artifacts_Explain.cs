/*
 * Shows and hides the artifact explanation window on "Artifacts_Explain_Show_Hide". ExplainShow
 * sets the click layer to 2 and plays the show animation. ExplainHide plays the hide animation,
 * waits for its clip to finish, then returns the click layer to 1. Other names change nothing.
 */
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable()]
public class Artifacts_Explain : MonoBehaviour
{
    public virtual void Awake() {
        NotificationCenter.DefaultCenter().AddObserver(this,"Artifacts_Explain_Show_Hide");
    }
    public virtual IEnumerator Artifacts_Explain_Show_Hide(Notification e) {
        var EventThingsName=Reflect.field(e.data,"EventThingsName");
        if (RuntimeServices.EqualityOperator(EventThingsName,"ExplainShow")) {
            ClickLayer.NowClickLayer=2;
            ((Component)this).animation.Play("Windows_Show");
        } else {
            if (RuntimeServices.EqualityOperator(EventThingsName,"ExplainHide")) {
                ((Component)this).animation.Play("Windows_Hide");
                // The click layer drops back to 1 only after the hide clip's full length has
                // elapsed.
                yield return new WaitForSeconds(((Component)this).animation["Windows_Hide"].clip.length);
                ClickLayer.NowClickLayer=1;
            }
        }
    }
    public virtual void Main() {}
}
