/*
 * Animates the level-select window in and out on on_HxGameLevelsSelectShowClose notifications. It
 * raises the shared click layer to 4 while the window is shown and returns it to 1 after hiding.
 * Any EventThingsName other than Show or Hide is ignored.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using haxe.lang;

[System.SerializableAttribute]
public class GameLevelsSelect_ShowCloseWin : UnityEngine.MonoBehaviour{
	public virtual void  Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxGameLevelsSelectShowClose");
	}
	
	public virtual IEnumerator  on_HxGameLevelsSelectShowClose(Notification e)
	{
		{
			object EventThingsName = Reflect.field(e.data,"EventThingsName");
			if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName,"Show"))
			{
				ClickLayer.NowClickLayer = 4;
				((UnityEngine.Animation) (((UnityEngine.Animation) (((UnityEngine.Component) (this)).animation)) )).Play("Windows_Show");
			}
			else
			{
				if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName,"Hide"))
				{
					((UnityEngine.Animation) (((UnityEngine.Animation) (((UnityEngine.Component) (this)).animation)) )).Play("Windows_Hide");
					// Waits as long as the Animation component's clip lasts, so the hide animation
					// can play before the parent object, and with it the whole window, is
					// destroyed.
					yield return new UnityEngine.WaitForSeconds(((UnityEngine.Animation) (((UnityEngine.Animation) (((UnityEngine.Component) (this)).animation)) )).clip.length);
					ClickLayer.NowClickLayer = 1;
					UnityEngine.Object.DestroyObject(((UnityEngine.GameObject) (((UnityEngine.Component) (this.transform.parent)).gameObject)));
				}
			}
		}
	}
	
	public virtual void  Main()
	{
	}
	
	public GameLevelsSelect_ShowCloseWin()
	{
	}
}
