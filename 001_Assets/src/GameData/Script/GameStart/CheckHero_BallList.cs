/*
 * Drives the five ball slots of the hero check screen through NotificationCenter messages rather
 * than direct calls. Awake registers four message names, and each one runs the method of the same
 * name. Those methods play per-slot tween-in or tween-out clips, hide each slot's selection
 * effect, or spawn a flash on the slots flagged in a posted array. ItemList and FlashPos are
 * matched by index, and every loop needs at least five entries in them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

[Serializable()]
public class CheckHero_BallList : MonoBehaviour
{
		public Transform[] ItemList;
		public Transform Effect;
		public Transform[] FlashPos;
		
		public virtual void  Awake ()
		{
		NotificationCenter.DefaultCenter().AddObserver(this, "BallAniTweenIn");
		NotificationCenter.DefaultCenter().AddObserver(this, "BallAniTweenOut");
		NotificationCenter.DefaultCenter().AddObserver(this, "BallEffectOnOff");
		NotificationCenter.DefaultCenter().AddObserver(this, "BallFlashEffectOn");
		}
		
		/// <summary>
		/// All five tween-in clips start together, and the inner ball items are hidden only 0.3
		/// seconds later. BallAniTweenOut does the reverse order: it re-enables the items before
		/// playing the tween-out clips.
		/// </summary>
		public virtual IEnumerator BallAniTweenIn ()
		{
		for (int i = 0; i < 5; i++) {
			Animation item_ani = (Animation)ItemList[i].GetComponent(typeof(Animation));
			item_ani.Play("BallsTweenIn" + (i + 1));
		}
		yield return new WaitForSeconds(0.3f);
		for (int i = 0; i < 5; i++) {
			Transform _item = ((ItemList[i]).Find("CheckHero_Ball_Item"));
			_item.gameObject.SetActive(false);
		}
	}
		
		public virtual void  BallAniTweenOut ()
		{
		for (int i = 0; i < 5; i++) {
			Transform _item = ((ItemList[i]).Find("CheckHero_Ball_Item"));
			_item.gameObject.SetActive(true);
		}
		for (int i = 0; i < 5; i++) {
			Animation item_ani = (Animation)ItemList[i].GetComponent(typeof(Animation));
			item_ani.Play("BallsTweenOut" + (i + 1));
		}
	}
		
		public virtual void  BallEffectOnOff ()
		{
		for (int i = 0; i < 5; i++) {
			Transform _effect = ((ItemList[i]).Find("CheckHero_Ball_Item/ChooseHero_icon_effect_1"));
			_effect.gameObject.SetActive(false);
		}
	}
		
		public virtual void  BallFlashEffectOn ( Notification e  )
		{
		object check_array = e.data;
		// The posted data is coerced to a script array if needed, and a slot flashes only when its
		// entry equals 1. For example, [0,1,0,0,1] spawns Effect copies at FlashPos[1] and
		// FlashPos[4].
		if (!(check_array is UnityScript.Lang.Array)) check_array = Boo.Lang.Runtime.RuntimeServices.Coerce(check_array, typeof(UnityScript.Lang.Array));
		UnityScript.Lang.Array __arr = (UnityScript.Lang.Array)check_array;
		for (int i = 0; i < 5; i++) {
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(__arr[i], 1)) {
				Transform go1 = (Transform) UnityEngine.Object.Instantiate(Effect);
				go1.position = FlashPos[i].position;
			}
		}
	}
		
}
