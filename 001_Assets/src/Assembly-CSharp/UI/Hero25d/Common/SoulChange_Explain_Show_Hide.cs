/*
 * Listens for the SoulChangeExplain notification and plays the explain window's show or hide
 * animation, setting the click layer to 2 while it is open and back to 1 when it closes.
 */
using UnityEngine;

[System.Serializable]
public class SoulChange_Explain_Show_Hide : MonoBehaviour {

    public virtual void Awake() {
        NotificationCenter.DefaultCenter().AddObserver(this, "SoulChangeExplain");
    }

    public virtual void SoulChangeExplain(Notification e) {
        // Any other EventThingsName value leaves the click layer and the animation unchanged.
        var eventType = Reflect.field(e.data, "EventThingsName");
        if(object.Equals(eventType, "ExplainShow")) {
            ClickLayer.NowClickLayer = 2;
            animation.Play("Windows_Show");
        } else if(object.Equals(eventType, "ExplainHide")) {
            ClickLayer.NowClickLayer = 1;
            animation.Play("Windows_Hide");
        }
    }

}
