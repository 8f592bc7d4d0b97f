/*
 * Plays the daily window's show or hide animation on "on_HxDailyShowHide". Show sets the click
 * layer to 1. Hide sets it to 0 at once, waits the hide clip's length, then destroys this object's
 * parent and any object named "Activity(Clone)".
 */
using UnityEngine;
using System.Collections;
using haxe.lang;
using System;

[Serializable]
public class Daily_Show_Hide : MonoBehaviour {
	public Daily_Show_Hide(){
	}
	
	public virtual void  Awake (){
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxDailyShowHide");
	}
	
	public virtual IEnumerator  on_HxDailyShowHide (Notification e){
		string _s1 = Runtime.toString(Reflect.field(e.data, "EventThingsName"));
		if (((string) _s1 ) == "Show") {
			ClickLayer.NowClickLayer = 1;
			((Component)this).animation.Play("Windows_Show");
		}
		else if (((string) _s1 ) == "Hide") {
			((Component)this).animation.Play("Windows_Hide");
			ClickLayer.NowClickLayer = 0;
			// Waiting for the Windows_Hide clip's own length lets the animation finish before the
			// objects are destroyed.
			yield return (object) new WaitForSeconds(((float) (((double) (((double) (Convert.ToDouble(((Component)this).animation["Windows_Hide"].clip.length) )) )) )));
			GameObject.DestroyImmediate(((Component)((Component)this).transform.parent).gameObject);
			if (GameObject.Find("Activity(Clone)") != null) {
				GameObject.DestroyImmediate(GameObject.Find("Activity(Clone)"));
			}
		}
	}
	
	public virtual void  Main (){
	}
	
} // end Daily_Show_Hide
