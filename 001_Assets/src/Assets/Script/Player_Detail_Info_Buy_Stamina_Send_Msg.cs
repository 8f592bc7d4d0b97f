/*
 * Sends a BuyStamina click event and has the check button record the never-show choice. It then
 * hides the parent panel off-screen and restores click layer 1.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

public class Player_Detail_Info_Buy_Stamina_Send_Msg : MonoBehaviour
{
	public void on_release(){
		DynamicObject obj = new DynamicObject();
		DynamicObject obj_ = new DynamicObject();
		Reflect.setField(obj, "EventType", "click");
		Reflect.setField(obj, "EventNode", "SettingPage");
		Reflect.setField(obj, "EventFrom", "UIPersonInfo");
		Reflect.setField(obj, "EventThingsName", "BuyStamina");
		Reflect.setField(obj, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
		// The flag recorded here is read on the next init-stamina press, so it changes later
		// openings, not this purchase.
		NotificationCenter.DefaultCenter().PostNotification(this, "buy_stamina_page_remember_if_never_show", null);
		transform.parent.position=new Vector3(-1000,-1000,-1000);
		ClickLayer.NowClickLayer=1;
	}
}
