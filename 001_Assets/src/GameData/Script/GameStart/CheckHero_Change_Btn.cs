/*
 * Handles release of the change button. It turns the five slots' isClick flags into a 0/1 array.
 * If any flag is set, it posts a ChangeHero click event with the flags as EventParam, then asks
 * the ball list to hide selection effects and flash the chosen slots. With nothing selected, it
 * posts a system tip text instead.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

[Serializable()]
public class CheckHero_Change_Btn : MonoBehaviour
{
		public Transform[] ItemList;
		
		public virtual void  on_release ()
		{
		UnityScript.Lang.Array change_array = new UnityScript.Lang.Array();
		CheckHero_BallItem _item = default(CheckHero_BallItem);
		bool isHave = false;
		for (int i = 0; i < 5; i++) {
			_item = (CheckHero_BallItem)(ItemList[i].GetComponent("CheckHero_BallItem"));
			change_array[i] = bool_to_num(_item.isClick);
			if (_item.isClick) {
				isHave = true;
			}
		}
		if (isHave) {
			haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
			Reflect.setField(ev, "EventThingsName", "ChangeHero");
			Reflect.setField(ev, "EventNode", "PointHero");
			Reflect.setField(ev, "EventType", "click");
			Reflect.setField(ev, "EventFrom", "UIPointHero");
			// The flags are joined with commas, so selecting the second and fifth slots sends
			// "0,1,0,0,1".
			Reflect.setField(ev, "EventParam", change_array.join(","));
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
			NotificationCenter.DefaultCenter().PostNotification(this, "BallEffectOnOff");
			NotificationCenter.DefaultCenter().PostNotification(this, "BallFlashEffectOn", change_array);
		} else {
			NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.048><c:ffff00>请选择需要更换的海贼标志。");
		}
	}
		
		public virtual int bool_to_num ( object _b  )
		{
		return Boo.Lang.Runtime.RuntimeServices.ToBool(_b)?1:0;
	}
		
}
