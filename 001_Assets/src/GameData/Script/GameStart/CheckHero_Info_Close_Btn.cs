/*
 * On release, posts a hero_Showtips event with EventThingsName Hide, which
 * CheckHero_Info_ShowClose_Win answers by playing its hide animation.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

[Serializable()]
public class CheckHero_Info_Close_Btn : MonoBehaviour
{
		private haxe.lang.DynamicObject ev;
		
		public virtual void  on_release ()
		{
		ev = new haxe.lang.DynamicObject();
		Reflect.setField(ev, "EventThingsName", "Hide");
		NotificationCenter.DefaultCenter().PostNotification(this, "hero_Showtips", ev);
	}
		
}
