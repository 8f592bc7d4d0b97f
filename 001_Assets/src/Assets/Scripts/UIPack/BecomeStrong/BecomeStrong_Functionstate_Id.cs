/*
 * Makes the function buttons behave like a group of radio options. Releasing one reports the
 * click, with its id, to main_on_event, then broadcasts the id on on_click_clicked. Every
 * registered instance then shows its FuncBtn_Cover child only when the broadcast id equals its
 * own.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class BecomeStrong_Functionstate_Id : MonoBehaviour
{
	public int id;

	public BecomeStrong_Functionstate_Id()
	{
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_click_clicked");
	}

	public virtual void on_release()
	{
		DynamicObject obj = new DynamicObject();
		Reflect.setField(obj, "EventType", "click");
		Reflect.setField(obj, "EventNode", "BecomeStrong");
		Reflect.setField(obj, "EventFrom", "UIBecomeStrong");
		Reflect.setField(obj, "EventThingsName", "Functionstate");
		Reflect.setField(obj, "EventParam", id);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
		NotificationCenter.DefaultCenter().PostNotification(this, "on_click_clicked", id);
	}

	public virtual void on_click_clicked(Notification e)
	{
		Transform temp = null;
		int Sign = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(e.data);
		temp = ((Component) this).gameObject.transform.Find("FuncBtn_Cover");
		// Example: a broadcast of 3 shows the cover on the instance whose id is 3 and hides it on
		// all the others. The FuncBtn_Cover child must exist, or temp is null.
		if (Sign == id)
		{
			((Component) temp).gameObject.SetActive(true);
		}
		else
		{
			((Component) temp).gameObject.SetActive(false);
		}
	}
}
