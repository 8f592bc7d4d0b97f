/*
 * Listens for on_HxBecomeStrong_Functionstate_Init and acts only when EventThingsName is
 * Functionstate, ignoring every other event name. It writes the EventParam, coerced to a string,
 * into the ColorTextMain on the FuncTrailer_ColorFont child.
 */
using System;
using haxe.lang;
using UnityEngine;

[Serializable]
public class BecomeStrong_Functionstate_Init : MonoBehaviour
{
	public BecomeStrong_Functionstate_Init()
	{
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBecomeStrong_Functionstate_Init");
	}

	public virtual void on_HxBecomeStrong_Functionstate_Init(Notification e)
	{
		object dyn1 = (object)Reflect.field(e.data, "EventThingsName");
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(dyn1, "Functionstate"))
		{
			return;
		}
		object dyn2 = (object)Reflect.field(e.data, "EventParam");
		ColorTextMain mainInit = (ColorTextMain)((Component) ((Component) this).transform.Find("FuncTrailer_ColorFont")).GetComponent("ColorTextMain");
		mainInit.change_text((string)Boo.Lang.Runtime.RuntimeServices.Coerce(dyn2, typeof(string)));
	}
}
