/*
 * Posts an InitHp click event as main_on_event with no parameter. InitHp is also the event name
 * that Setting_Page_On_Message_Come1 forwards to the buy-HP panel.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

public class Player_Detail_Info_Init_Hp_Page_Send_Msg : MonoBehaviour
{
	public void on_release(){
		DynamicObject obj = new DynamicObject();
		DynamicObject obj_ = new DynamicObject();
		Reflect.setField(obj, "EventType", "click");
		Reflect.setField(obj, "EventNode", "SettingPage");
		Reflect.setField(obj, "EventFrom", "UIPersonInfo");
		Reflect.setField(obj, "EventThingsName", "InitHp");
		Reflect.setField(obj, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
	}
}
