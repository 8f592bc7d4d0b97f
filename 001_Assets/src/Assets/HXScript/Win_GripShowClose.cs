/*
 * Plays this window's show or hide animation when an on_HxGripShowClose notification arrives,
 * choosing by its EventThingsName. Show sets ClickLayer.NowClickLayer to 1. Hide resets it to 0,
 * waits out the clip, then destroys the window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class Grip_ShowCloseWin : UnityEngine.MonoBehaviour
{
	public Grip_ShowCloseWin() {
	}
	public virtual void  Awake (){
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGripShowClose");
	}
	
	public virtual IEnumerator  on_HxGripShowClose ( Notification e  ){
		object _event = Reflect.field(e.data, "EventThingsName");
		if (RuntimeServices.EqualityOperator(_event, "Show")){
			ClickLayer.NowClickLayer = 1;
			animation.Play("Windows_Show");
		}
		else{
			if (RuntimeServices.EqualityOperator(_event, "Hide")){
				ClickLayer.NowClickLayer = 0;
				animation.Play("Windows_Hide");
				// The wait uses the length of the animation component's current clip, so the hide
				// animation can finish before the object goes.
				yield return new UnityEngine.WaitForSeconds(animation.clip.length);
				DestroyImmediate(gameObject);
			}
		}
	}
	
	public virtual void  Main (){}
}
