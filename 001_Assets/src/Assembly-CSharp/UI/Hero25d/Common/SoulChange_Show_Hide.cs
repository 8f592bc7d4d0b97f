/*
 * Plays the window show animation on a Show event. On a Hide event it plays the hide animation,
 * waits for it to finish, saves the wing box choice to file and destroys the whole window.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SoulChange_Show_Hide : MonoBehaviour {

    public virtual void Awake() {
        NotificationCenter.DefaultCenter().AddObserver(this, "On_HxSoulChangeShowHide");
    }

    public virtual IEnumerator On_HxSoulChangeShowHide( Notification e ) {
        var eventType = Reflect.field(e.data, "EventThingsName");
        if(object.Equals(eventType, "Show")) {
            ClickLayer.NowClickLayer = 1;
            animation.Play("Windows_Show");
        } else if(object.Equals(eventType, "Hide")) {    
            animation.Play("Windows_Hide");          
            // Waiting for the clip's full length lets the hide animation finish before the parent
            // object is destroyed below.
            yield return new WaitForSeconds(animation["Windows_Hide"].clip.length);
            ClickLayer.NowClickLayer = 0;
            // The wing choice is written here so that soulchange_wing_showHide.read_file can
            // restore it later.
            SoulChangeInit soulchangeinit = (SoulChangeInit)GetComponent("SoulChangeInit");
            var wing_status = soulchangeinit.ShowWingBox;
            if(wing_status) {
                soulchange_wing_showHide.write_file("show");
            } else {        
                soulchange_wing_showHide.write_file("hide");
            }
            // Destroying the parent takes this component and its siblings with it, so nothing may
            // use this object after this line.
            DestroyImmediate(transform.parent.gameObject);              
        }
    }

}
