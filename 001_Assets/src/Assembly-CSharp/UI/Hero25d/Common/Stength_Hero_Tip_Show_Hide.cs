/*
 * Shows the strength fight tip window with its text taken from EventParam, and hides it on Fight
 * or Hide events, moving the click layer between 2 and 1.
 */
using UnityEngine;

[System.Serializable]
public class Stength_Hero_Tip_Show_Hide : MonoBehaviour {

    public Transform    StrengHeroTipContents;

    public virtual void Awake() {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_StrengthHero_Tip_Show_Hide");
    }

    public virtual void on_StrengthHero_Tip_Show_Hide(Notification e) {
        var eventType  = Reflect.field(e.data, "EventThingsName");
        if(object.Equals(eventType, "StrengthFightTip")) {
            ClickLayer.NowClickLayer = 2;
            // EventParam must be a string or null, because the cast throws for any other type.
            var EventParam = (string)Reflect.field(e.data, "EventParam");            
            ((ColorTextMain)StrengHeroTipContents.GetComponent("ColorTextMain")).change_text(EventParam);
            animation.Play("Windows_Show");
        } else if(object.Equals(eventType, "Fight") || object.Equals(eventType, "Hide")) {
            // Hiding sets layer 1 right away and does not wait for the animation to finish.
            animation.Play("Windows_Hide");
            ClickLayer.NowClickLayer = 1;
        }
    }  

}
