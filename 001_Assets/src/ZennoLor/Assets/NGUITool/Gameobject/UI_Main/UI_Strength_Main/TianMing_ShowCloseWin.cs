/*
 * Plays the panel's show or hide animation on an on_HxTianMing_ShowClose notification, setting
 * ClickLayer.NowClickLayer to 2 while the panel is shown and back to 1 after hiding. Hide waits
 * for the length of the default animation clip before restoring the layer and destroying this
 * GameObject.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TianMing_ShowCloseWin : MonoBehaviour
{
	public virtual void  Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxTianMing_ShowClose");
	}

	public virtual IEnumerator on_HxTianMing_ShowClose( Notification e  )
	{
		object _data = Reflect.field(e.data, "EventThingsName");
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_data, "Show"))
		{
			ClickLayer.NowClickLayer = 2;
			animation.Play("Windows_Show");
		}
		else
		{
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_data, "Hide"))
			{
				animation.Play("Windows_Hide");
				yield return new WaitForSeconds(animation.clip.length);
				ClickLayer.NowClickLayer = 1;
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}
	
	public new virtual void Main()
	{
	}
}
