/*
 * Builds a click event when the attached control is released and posts it as main_on_event once
 * for every flag set in the inspector. The flags choose which shop action is reported and what
 * goes into EventParam.
 */
using System;
using haxe.lang;
using UnityEngine;

[Serializable]
public class DiscountStores_Click_Event : MonoBehaviour {

	public string ItemId;

	public int ItemNums;

	public bool IsSend;

	public bool IsRecharge;

	public bool IsBuy;

	public bool IsBuyPage;

	public bool IsCheck;

	/// <summary>
	/// Created anew on each release and shared by every posting branch. Each branch sets EventNode,
	/// EventFrom, EventThingsName and EventParam again before it posts.
	/// </summary>
	private DynamicObject ev;

	public virtual void on_release() {
		ev = new DynamicObject();
		Reflect.setField(ev, "EventType", "click");
		if(IsSend) {
			Reflect.setField(ev, "EventNode", "DiscountShop");
			Reflect.setField(ev, "EventFrom", "UIDiscountShop");
			Reflect.setField(ev, "EventParam", null);
			Reflect.setField(ev, "EventThingsName", "hide");
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
		}
		if(IsBuyPage) {
			Reflect.setField(ev, "EventNode", "DiscountShop");
			Reflect.setField(ev, "EventFrom", "UIDiscountShop");
			Reflect.setField(ev, "EventThingsName", "buyPage");
			Reflect.setField(ev, "EventParam", ItemId);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
		}
		// Unlike the other branches, this one reports from UIDiscountInfo and sends the count in
		// ItemNums rather than the item id.
		if(IsBuy) {
			Reflect.setField(ev, "EventNode", "DiscountShop");
			Reflect.setField(ev, "EventFrom", "UIDiscountInfo");
			Reflect.setField(ev, "EventThingsName", "buy");
			Reflect.setField(ev, "EventParam", ItemNums);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
		}
		if(IsCheck) {
			Reflect.setField(ev, "EventNode", "DiscountShop");
			Reflect.setField(ev, "EventFrom", "UIDiscountShop");
			Reflect.setField(ev, "EventThingsName", "showTips");
			Reflect.setField(ev, "EventParam", ItemId);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
		}
		// Targets the Menu node instead of DiscountShop and asks the recharge view to show, with
		// no parameter.
		if(IsRecharge) {
			Reflect.setField(ev, "EventNode", "Menu");
			Reflect.setField(ev, "EventFrom", "UIRecharge");
			Reflect.setField(ev, "EventThingsName", "Show");
			Reflect.setField(ev, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
		}
	}

	public virtual void Main() {
	}
}
