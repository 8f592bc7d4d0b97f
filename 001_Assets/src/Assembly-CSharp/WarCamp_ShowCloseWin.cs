/*
 * Listens for on_HxWarCampShowClose notifications. EventThingsName "Show" sets the click layer to
 * 1, "Hide" resets it to 0 and destroys this GameObject immediately, and any other value is
 * ignored.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class WarCamp_ShowCloseWin : MonoBehaviour
{
	public WarCamp_ShowCloseWin()
	{
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxWarCampShowClose");
	}

	public virtual void on_HxWarCampShowClose(Notification e)
	{
		object a = Reflect.field(e.data, "EventThingsName");
		if (RuntimeServices.EqualityOperator(a, "Show"))
		{
			ClickLayer.NowClickLayer = 1;
		}
		else if (RuntimeServices.EqualityOperator(a, "Hide"))
		{
			ClickLayer.NowClickLayer = 0;
			UnityEngine.Object.DestroyImmediate(((Component)this).gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
