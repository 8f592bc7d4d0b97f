/*
 * Shows and closes the answer window on "on_HxAnswerShowClose". Show raises the click layer to 2
 * and plays the show animation. Hide plays the hide animation only if the window sits at x 0 and
 * waits for that clip, then resets the click layer to 0 and destroys the parent object.
 */
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable()]
public class Answer_Show_Hide : MonoBehaviour
{
    public virtual void Awake() {
        NotificationCenter.DefaultCenter().AddObserver(this,"on_HxAnswerShowClose");
    }
    public virtual IEnumerator on_HxAnswerShowClose(Notification e) {
        var EventThingsName=Reflect.field(e.data,"EventThingsName");
        if (RuntimeServices.EqualityOperator(EventThingsName,"Show")) {
            ClickLayer.NowClickLayer=2;
            ((Component)this).animation.Play("Windows_Show");
        } else {
            if (RuntimeServices.EqualityOperator(EventThingsName,"Hide")) {
                // A window not at x 0 skips the animation and wait and is destroyed at once.
                if (((Component)this).transform.localPosition.x==0) {
                    ((Component)this).animation.Play("Windows_Hide");
                    yield return new WaitForSeconds(((Component)this).animation["Windows_Hide"].clip.length);
                }
                ClickLayer.NowClickLayer=0;
                Object.DestroyImmediate(((Component)((Component)this).transform.parent).gameObject);
            }
        }
    }
    public virtual void Main() {}
}
