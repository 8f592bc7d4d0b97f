/*
 * Shows or hides the hero info popup on hero_Showtips events named Show or Hide. It plays the
 * matching window animation and sets ClickLayer.NowClickLayer to 2 while shown and back to 1 when
 * hidden. Events with other names are ignored.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

[Serializable()]
public class CheckHero_Info_ShowClose_Win : MonoBehaviour
{
		public virtual void  Awake ()
		{
			NotificationCenter.DefaultCenter().AddObserver(this, "hero_Showtips");
		}
		
		public virtual void  hero_Showtips ( Notification e  )
		{
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Show")) {
				ClickLayer.NowClickLayer = 2;
				animation.Play("Windows_Show");
			} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Hide")) {
				animation.Play("Windows_Hide");
				ClickLayer.NowClickLayer = 1;
			}
		}
		
}
