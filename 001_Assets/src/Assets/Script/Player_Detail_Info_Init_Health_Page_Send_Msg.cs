/*
 * Chooses which event the health button sends. Once BuyHealthPageNeverShow is set, it posts
 * BuyHealth directly; otherwise it posts InitHealth, a name that Setting_Page_On_Message_Come1
 * routes to the buy-health page message.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

public class Player_Detail_Info_Init_Health_Page_Send_Msg : MonoBehaviour
{
	public void on_release(){
		
		// The flag is static and none of these classes resets it, so once set it holds for the
		// rest of the run.
		if(Player_Detail_Info_Buy_Health_On_Msg_Come.BuyHealthPageNeverShow){
			DynamicObject obj = new DynamicObject();
			Reflect.setField(obj, "EventType", "click");
			Reflect.setField(obj, "EventNode", "SettingPage");
			Reflect.setField(obj, "EventFrom", "UIPersonInfo");
			Reflect.setField(obj, "EventThingsName", "BuyHealth");
			Reflect.setField(obj, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
		}else{
			DynamicObject obj = new DynamicObject();
			Reflect.setField(obj, "EventType", "click");
			Reflect.setField(obj, "EventNode", "SettingPage");
			Reflect.setField(obj, "EventFrom", "UIPersonInfo");
			Reflect.setField(obj, "EventThingsName", "InitHealth");
			Reflect.setField(obj, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
		}
	}
}
