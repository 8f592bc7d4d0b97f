/*
 * Plays the explain window's show or hide animation when on_HxGatherHeroExplainShowClose arrives
 * with EventThingsName "Show" or "Hide". On hide it waits out the clip, restores the click layer
 * and destroys its own GameObject.
 */
using System;using System.Collections;using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;

[Serializable]
public class GatherHero_ShowCloseExplainWin : MonoBehaviour{
	GatherHero_ShowHeroExplain gatherHeroExplain = null;
	public GatherHero_ShowCloseExplainWin() {}
	public virtual void Awake(){
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxGatherHeroExplainShowClose");
	}
	
	/// <summary>
	/// As an iterator this body runs only when the returned enumerator is iterated. Other
	/// EventThingsName values do nothing. On Hide the layer comes from the old_layer of a
	/// GatherHero_ShowHeroExplain clone if one exists, and otherwise becomes 1.
	/// </summary>
	public virtual IEnumerator on_HxGatherHeroExplainShowClose(Notification e){
		object obj =  Reflect.field(e.data, "EventThingsName");
		if(RuntimeServices.EqualityOperator(obj, "Show")){
			animation.Play("Battle_Array_Hero_Info_Page_Show");
		}else if(RuntimeServices.EqualityOperator(obj, "Hide")){
			animation.Play("Battle_Array_Hero_Info_Page_Hide");
			yield return new WaitForSeconds(animation.clip.length);
			if(GameObject.Find("GatherHero_HeroExplain(Clone)")){
				gatherHeroExplain = (GatherHero_ShowHeroExplain)GameObject.Find("GatherHero_HeroExplain(Clone)").GetComponent("GatherHero_ShowHeroExplain");
				ClickLayer.NowClickLayer = gatherHeroExplain.old_layer;
			}else{
				ClickLayer.NowClickLayer = 1;	
			}
			GameObject.DestroyImmediate(gameObject);
		}
	}
	
	public virtual void Main(){}

}
