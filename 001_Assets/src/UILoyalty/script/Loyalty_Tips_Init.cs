/*
 * Shows a tip window. On a Show event it converts EventParam to a string, passes it to the
 * ColorTextMain on the named child, and plays Windows_Show.
 */
using UnityEngine;
using System;
using haxe.lang;

[Serializable]
public class Loyalty_Tips_Init : MonoBehaviour {
	public virtual void Awake() {
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxLoyaltyShowTip");
	}
	
	public virtual void on_HxLoyaltyShowTip(Notification e) {
		object _Ntype = Reflect.field(e.data, "EventThingsName");
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_Ntype, "Show")) {
			string _tips = Std.@string(Reflect.field(e.data, "EventParam"));
			ColorTextMain _des_Text = (ColorTextMain)transform.Find("Loyalty_Des_instruct_equip_drug_tips").GetComponent("ColorTextMain");
			_des_Text.change_text(_tips);
			animation.Play("Windows_Show");
		} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_Ntype, "Hide")) {
			// Hide plays no animation and keeps the object. It only sets ClickLayer.NowClickLayer
			// to 1.
			ClickLayer.NowClickLayer = 1;
		}
	}
	
	public virtual void Main() {}
}
