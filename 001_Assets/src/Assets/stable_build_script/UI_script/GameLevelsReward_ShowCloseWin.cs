/*
 * Shows or hides the reward window on notification. "Show" sets the global click layer to 1 and
 * plays the show animation. "Hide" sets it to 0, plays the hide animation, waits for the length of
 * the default animation clip and then destroys this object immediately.
 */
using System;
using System.Collections;
using haxe.lang;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class GameLevelsReward_ShowCloseWin : MonoBehaviour
{
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameLevelsRewardShowClose");
	}

	public IEnumerator  on_HxGameLevelsRewardShowClose(Notification e)
	{
		object eventName = Reflect.field(e.data, "EventThingsName");
		if (RuntimeServices.EqualityOperator(eventName, "Show"))
		{
			ClickLayer.NowClickLayer = 1;
			((Component) this).animation.Play("Windows_Show");
		}
		else if (RuntimeServices.EqualityOperator(eventName, "Hide"))
		{
			ClickLayer.NowClickLayer = 0;
			((Component) this).animation.Play("Windows_Hide");
			yield return new WaitForSeconds(((Component) this).animation.clip.length);
			UnityEngine.Object.DestroyImmediate(((Component) this).gameObject);
		}
	}
}
