/*
 * Opens and closes the pre-battle window on on_hx_before_battle_prepare_show_close. Show sets the
 * click layer to 1 and plays Windows_Show. Hide plays Windows_Hide, waits for the length of the
 * Animation's default clip, then resets the click layer to 0 and destroys the
 * Battle_Array_Before_Battle_Prepare(Clone) object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Before_Battle_Prepare_Show_Hide : MonoBehaviour
{
	private int CurPageLayer = 1;

	public Before_Battle_Prepare_Show_Hide()
	{
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_hx_before_battle_prepare_show_close");
	}

	public virtual System.Collections.IEnumerator on_hx_before_battle_prepare_show_close(Notification e)
	{
		object dyn = (object)Reflect.field(e.data, "EventThingsName");
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(dyn, "Show"))
		{
			ClickLayer.NowClickLayer = CurPageLayer;
			((Component) this).animation.Play("Windows_Show");
		}
		else
		{
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(dyn, "Hide"))
		{
			((Component) this).animation.Play("Windows_Hide");
			yield return new WaitForSeconds(((Component) this).animation.clip.length);
			ClickLayer.NowClickLayer = 0;
			UnityEngine.Object.DestroyImmediate(GameObject.Find("Battle_Array_Before_Battle_Prepare(Clone)"));
		}
		}
		yield break;
	}

	public virtual void Main()
	{
	}
}
