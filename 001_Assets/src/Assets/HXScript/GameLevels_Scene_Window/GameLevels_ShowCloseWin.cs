/*
 * Shows or hides the game-levels window on on_HxGameLevelsShowClose notifications by playing
 * Windows_Show or Windows_Hide. The shared click layer is 1 while the window is shown and drops to
 * 0 after it hides.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using haxe.lang;

[System.SerializableAttribute]
public class GameLevels_ShowCloseWin : UnityEngine.MonoBehaviour{
	public virtual void  Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxGameLevelsShowClose");
	}
	
	public virtual IEnumerator  on_HxGameLevelsShowClose(Notification e)
	{
		{
			object EventThingsName = Reflect.field(e.data,"EventThingsName");
			if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName,"Show"))
			{
				ClickLayer.NowClickLayer = 1;
				((UnityEngine.Animation) (((UnityEngine.Animation) (((UnityEngine.Component) (this)).animation)) )).Play("Windows_Show");
			}
			else
			{
				if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(EventThingsName,"Hide"))
				{
					((UnityEngine.Animation) (((UnityEngine.Animation) (((UnityEngine.Component) (this)).animation)) )).Play("Windows_Hide");
					// Waits for the Animation's clip length so the hide can play out. Unlike the
					// select window, this destroys its own object rather than its parent.
					yield return new UnityEngine.WaitForSeconds(((UnityEngine.Animation) (((UnityEngine.Animation) (((UnityEngine.Component) (this)).animation)) )).clip.length);
					ClickLayer.NowClickLayer = 0;
					UnityEngine.Object.DestroyImmediate(((UnityEngine.GameObject) (((UnityEngine.Component) (this)).gameObject)));
				}
			}
		}
	}
	
	public virtual void  Main()
	{
	}
	
	public GameLevels_ShowCloseWin()
	{
	}
}
