/*
 * Builds a click event named BuyHp and posts it as main_on_event. Its EventParam carries the
 * selected PackageType and PackageNum, read from the shared statics.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

public class Player_Detail_Info_Buy_Hp_Send_Msg : MonoBehaviour
{
	public void on_release(){
		DynamicObject obj = new DynamicObject();
		// Inner object that becomes EventParam of the outer event.
		DynamicObject obj_ = new DynamicObject();
		Reflect.setField(obj_, "PackageType", Player_Detail_Info_Buy_Hp_On_Msg_Come.NowSelectType);
		Reflect.setField(obj_, "PackageNum", Player_Detail_Info_Buy_Hp_On_Msg_Come.NowNum);
		Reflect.setField(obj, "EventType", "click");
		Reflect.setField(obj, "EventNode", "SettingPage");
		Reflect.setField(obj, "EventFrom", "UIPersonInfo");
		Reflect.setField(obj, "EventThingsName", "BuyHp");
		Reflect.setField(obj, "EventParam", obj_);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
	}
}
