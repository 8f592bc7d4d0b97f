/*
 * On release, reads hookTag from the BlackShop_Gold_Sales_Hook_Btn on BarObject and posts a Sweep
 * click event from UISystemTip, with that flag as EventParam.
 */
using System;

[Serializable]
public class Sweep_System_Tip_Sure : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject BarObject;

	public string                 EventThingsName;

	/// <summary>
	/// This field is overwritten on every release, so its inspector value only lasts until the
	/// first click.
	/// </summary>
	public bool                   tagType;
	
	

	public virtual  void  on_release()
	{
		// BarObject must carry this component; otherwise the cast yields null and reading hookTag
		// throws.
		BlackShop_Gold_Sales_Hook_Btn js = (BlackShop_Gold_Sales_Hook_Btn)BarObject.GetComponent("BlackShop_Gold_Sales_Hook_Btn");
		tagType = js.hookTag;
		haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
		Reflect.setField(ev, "EventType", "click");
		Reflect.setField(ev, "EventNode", "Sweep");
		Reflect.setField(ev, "EventFrom", "UISystemTip");
		Reflect.setField(ev, "EventThingsName", this.EventThingsName);
		Reflect.setField(ev, "EventParam", tagType);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
		return;
	}

	public virtual  void  Main()
	{
		return;
	}
}
