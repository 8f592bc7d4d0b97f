/*
 * Handles on_HxGatherHeroShowClose. "Show" sets the click layer to 1. "Hide" sets it to 0 and
 * destroys the parent GameObject, which removes this object with it.
 */
using System;using System.Collections;using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;

[Serializable]
public class GatherHero_ShowCloseWin : MonoBehaviour{
	public GatherHero_ShowCloseWin() {}
	public virtual void Awake(){
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxGatherHeroShowClose");
	}
	
	public virtual void on_HxGatherHeroShowClose(Notification e){
		object obj =  Reflect.field(e.data, "EventThingsName");
		if(RuntimeServices.EqualityOperator(obj, "Show")){
			ClickLayer.NowClickLayer = 1;
		}else if(RuntimeServices.EqualityOperator(obj, "Hide")){
			ClickLayer.NowClickLayer = 0;
			// Object.Destroy takes effect at the end of the current frame, not immediately.
			UnityEngine.Object.Destroy(this.transform.parent.gameObject);
		}
	}
	
	public virtual void Main(){}

}
