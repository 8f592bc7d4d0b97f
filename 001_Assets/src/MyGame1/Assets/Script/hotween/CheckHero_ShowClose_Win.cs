/*
 * Shows or hides the hero check window on on_HxCheckHeroShowCloseWin events named Show or Hide. It
 * sets ClickLayer.NowClickLayer to 1 when shown and to 0 when hidden, one level below the info
 * popup's 2 and 1.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

[Serializable()]
public class CheckHero_ShowClose_Win : MonoBehaviour
{
		public virtual void  Awake ()
		{
			NotificationCenter.DefaultCenter().AddObserver(this, "on_HxCheckHeroShowCloseWin");
		}
		
		public virtual void  on_HxCheckHeroShowCloseWin ( Notification e  )
		{
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Show")) {
				ClickLayer.NowClickLayer = 1;
				animation.Play("Windows_Show");
			} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Hide")) {
				animation.Play("Windows_Hide");
				ClickLayer.NowClickLayer = 0;
				// Object.Destroy removes the window object at the end of the current frame, after
				// this handler returns.
				UnityEngine.Object.Destroy(this.gameObject);
			}
		}
		
}
