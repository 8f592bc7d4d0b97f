/*
 * A UI button behaviour whose Index picks one of three actions when released. It reads the
 * MyServant component on its parent and posts notifications that carry a reused event object. With
 * Index 0 it spawns the explain panel, requests a press-count refresh, and waits for an
 * on_MyServant_ExplainInit notification so it can forward that count with the servant. Index 1
 * spawns the panel and posts straight away, and Index 2 posts a receive event.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class MyServant_Button : UnityEngine.MonoBehaviour
{
	public int Index;
	public UnityEngine.Transform MyServant_Explain;
	private MyServant myServant;
	/// <summary>
	/// Reused across calls, so fields set by an earlier release, such as EventParam, stay until
	/// they are overwritten.
	/// </summary>
	private DynamicObject ev = new DynamicObject();
	/// <summary>
	/// Set only by an Index 0 release, so the handler acts on just the first init notification
	/// after each such press.
	/// </summary>
	private bool awaitingPressCount;
	
	public virtual void  Awake (){
		NotificationCenter.DefaultCenter().AddObserver(this, "on_MyServant_ExplainInit");
	}
	
	public virtual void  on_MyServant_ExplainInit ( Notification e  ){
		if (!this.awaitingPressCount) return;
		this.awaitingPressCount = false;
		this.myServant = ((MyServant)this.gameObject.transform.parent.GetComponent("MyServant"));
		// The notification data must be a boxed int count.
		int count = RuntimeServices.UnboxInt32(e.data);
		DynamicObject eventParam = new DynamicObject();
		Reflect.setField(eventParam, "myServantObj", this.myServant.myServantObj);
		Reflect.setField(eventParam, "Count", count);
		Reflect.setField(this.ev, "EventFrom", "Press");
		Reflect.setField(this.ev, "EventParam", eventParam);
		// ev still carries EventType, EventNode and EventThingsName from the Index 0 on_release.
		NotificationCenter.DefaultCenter().PostNotification(this, "on_MyServant_ExplainShowClose", this.ev);
	}
	
	public virtual void  on_release (){
		this.myServant = ((MyServant)this.gameObject.transform.parent.GetComponent("MyServant"));
		Reflect.setField(this.ev, "EventType", "click");
		Reflect.setField(this.ev, "EventNode", "Grip");
		if (this.Index == 0){
			this.awaitingPressCount = true;
			UnityEngine.Object.Instantiate(this.MyServant_Explain);
			Reflect.setField(this.ev, "EventFrom", "Press");
			Reflect.setField(this.ev, "EventThingsName", "Show");
			DynamicObject data = new DynamicObject();
			Reflect.setField(data, "EventType", "click");
			Reflect.setField(data, "EventNode", "Grip");
			Reflect.setField(data, "EventFrom", "UIGrip");
			Reflect.setField(data, "EventThingsName", "RefreshPressCount");
			Reflect.setField(data, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "send_Click_Event", data);
		}
		else{
			if (this.Index == 1){
				Reflect.setField(this.ev, "EventFrom", "Release");
				Reflect.setField(this.ev, "EventThingsName", "Show");
				Reflect.setField(this.ev, "EventParam", this.myServant.myServantObj);
				UnityEngine.Object.Instantiate(this.MyServant_Explain);
				NotificationCenter.DefaultCenter().PostNotification(this, "on_MyServant_ExplainShowClose", this.ev);
			}
			else{
				// Any other Index only sets EventType and EventNode and posts nothing.
				if (this.Index == 2){
					Reflect.setField(this.ev, "EventFrom", "UIGrip");
					Reflect.setField(this.ev, "EventThingsName", "Receive");
					Reflect.setField(this.ev, "EventParam", this.myServant.myServantObj);
					NotificationCenter.DefaultCenter().PostNotification(this, "send_Click_Event", this.ev);
				}
			}
		}
	}
	
	public virtual void  Main (){}
}
