/*
 * Plays a window animation when an On_HxGangEscortShowHide notification arrives, choosing by its
 * EventThingsName field: "Show" sets the click layer to 2, and "Hide" sets it to 0 and destroys
 * the object once the hide clip ends.
 */
using UnityEngine;
using System.Collections;
using System;
using haxe.lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class ChargeDart_Show_Hide : MonoBehaviour{
	public Transform Boats_T ;
	public ChargeDart_Show_Hide (){
	}
	
	public virtual void Awake (){
		NotificationCenter.DefaultCenter().AddObserver(this, "On_HxGangEscortShowHide");
	}
 
	public virtual IEnumerator On_HxGangEscortShowHide ( Notification e  ){
		object StringObj = Reflect.field(e.data, "EventThingsName");
		if (RuntimeServices.EqualityOperator(StringObj, "Show")) {
			ClickLayer.NowClickLayer = 2;
			animation.Play("Windows_Show");
		}else if (RuntimeServices.EqualityOperator(StringObj, "Hide")) {
			ClickLayer.NowClickLayer = 0;
			animation.Play("Windows_Hide");
			// Waiting the clip's full length lets the hide animation finish before the object is
			// removed.
			yield return new WaitForSeconds(animation["Windows_Hide"].clip.length);
			DestroyImmediate(transform.gameObject);
		};
	}
	public virtual void reset_show_position (){
		// Only x is zeroed, here and on Boats_T; y and z keep their current values.
		this.transform.localPosition = new Vector3(0, this.transform.localPosition.y, this.transform.localPosition.z);
		
		this.Boats_T.localPosition = new Vector3(0, this.Boats_T.localPosition.y, this.Boats_T.localPosition.z);
	}
	public virtual void Main (){
	}
}
