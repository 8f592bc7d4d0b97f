/*
 * Moves this panel in and out of view on the on_HxDeify_Show_Hide notification: Show centres it at
 * local x 0, y 0 and sets click layer 2, and Hide moves it to x -100 and restores layer 1.
 */
using System;
using UnityEngine;
[Serializable]
public class Strengthen_DeifyTip_Show_Hide : MonoBehaviour
{
	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxDeify_Show_Hide");
	}

	public virtual void on_HxDeify_Show_Hide(Notification e)
	{
		object thingsName = Reflect.field(e.data, "EventThingsName");
		Vector3 pos;
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "Show"))
		{
			ClickLayer.NowClickLayer = 2;
			pos = transform.localPosition;
			pos.x = 0;
			transform.localPosition = pos;
			pos = transform.localPosition;
			pos.y = 0;
			transform.localPosition = pos;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "Hide"))
		{
			// Local z is kept unchanged in both cases.
			pos = transform.localPosition;
			pos.x = - 100;
			transform.localPosition = pos;
			pos = transform.localPosition;
			pos.y = 0;
			transform.localPosition = pos;
			ClickLayer.NowClickLayer = 1;
		}
	}
}
