/*
 * Plays the DanSoul window's show or hide animation on "on_HxDanSoulShowClose". Show sets the
 * click layer to 1. Hide waits the default clip's length, then sets the layer to 0 and destroys
 * this object.
 */
using UnityEngine;
using System.Collections;
using haxe.lang;
using System;

[Serializable]
public class DanSoul_ShowCloseWin : MonoBehaviour {
	public DanSoul_ShowCloseWin(){
	}
	
	public virtual void  Awake (){
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxDanSoulShowClose");
	}
	
	public virtual IEnumerator  on_HxDanSoulShowClose (Notification e){
		string _s1 = Runtime.toString(Reflect.field(e.data, "EventThingsName"));
		if (((string) _s1 ) == "Show") {
			ClickLayer.NowClickLayer = 1;
			((Component)this).animation.Play("Windows_Show");
		}
		else if (((string) _s1 ) == "Hide") {
			((Component)this).animation.Play("Windows_Hide");
			yield return (object) new WaitForSeconds(((float) (((double) (((double) (Convert.ToDouble(this.animation.clip.length) )) )) )));
			// The click layer is reset only after the wait, not when the hide animation starts.
			ClickLayer.NowClickLayer = 0;
			GameObject.Destroy(((Component)this).gameObject);
		}
	}
	
	public virtual void  Main (){
	}
	
} // end DanSoul_ShowCloseWin
