/*
 * Chooses which event the stamina button sends. Once BuyStaminaPageNeverShow is set, it posts
 * BuyStamina directly; otherwise it posts InitStamina, a name that Setting_Page_On_Message_Come1
 * routes to the buy-stamina panel.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

public class Player_Detail_Info_Init_Stamina_Page_Send_Msg : MonoBehaviour
{
	public void on_release(){
		
		// The static flag only becomes true in these classes, so after one remembered purchase
		// every later press takes this branch.
		if(Player_Detail_Info_Buy_Stamina_On_Msg_Come.BuyStaminaPageNeverShow){
			DynamicObject obj = new DynamicObject();
			Reflect.setField(obj, "EventType", "click");
			Reflect.setField(obj, "EventNode", "SettingPage");
			Reflect.setField(obj, "EventFrom", "UIPersonInfo");
			Reflect.setField(obj, "EventThingsName", "BuyStamina");
			Reflect.setField(obj, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
		}else{
			DynamicObject obj = new DynamicObject();
			Reflect.setField(obj, "EventType", "click");
			Reflect.setField(obj, "EventNode", "SettingPage");
			Reflect.setField(obj, "EventFrom", "UIPersonInfo");
			Reflect.setField(obj, "EventThingsName", "InitStamina");
			Reflect.setField(obj, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
		}
	}
}
