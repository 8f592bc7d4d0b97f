/*
 * On release, posts BuyHealth to main_on_event and then buy_health_page_remember_if_never_show.
 * Both posts run synchronously before the parent page moves off screen and the click layer drops
 * back to 1.
 */
using UnityEngine;
using haxe.lang;

//购买健康页的确定按钮：与购买体力页的相同（买一次，记下“不再提示”，关闭本页）
public class Player_Detail_Info_Buy_Health_Send_Msg : MonoBehaviour
{
	public void on_release(){
		DynamicObject obj = new DynamicObject();
		Reflect.setField(obj, "EventType", "click");
		Reflect.setField(obj, "EventNode", "SettingPage");
		Reflect.setField(obj, "EventFrom", "UIPersonInfo");
		Reflect.setField(obj, "EventThingsName", "BuyHealth");
		Reflect.setField(obj, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
		NotificationCenter.DefaultCenter().PostNotification(this, "buy_health_page_remember_if_never_show", null);
		transform.parent.position=new Vector3(-1000,-1000,-1000);
		ClickLayer.NowClickLayer=1;
	}
}
