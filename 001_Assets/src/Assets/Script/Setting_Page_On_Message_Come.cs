/*
 * Routes settings-page messages by their EventThingsName. Init, Show, InitHp, InitStamina and
 * InitHealth are each reposted under the notification that the matching page observes, with
 * EventParam passed through except for Show. on_HxSettingPage takes the same payload wrapped in a
 * Notification.
 */
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using haxe.lang;


public class Setting_Page_On_Message_Come1 : MonoBehaviour
{
	public void Awake(){
		NotificationCenter.DefaultCenter().AddObserver(this, "setting_page_on_message_come1");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxSettingPage");
	}
	
	public void on_HxSettingPage(Notification e){ setting_page_on_message_come1((DynamicObject)e.data); } //逻辑层 HxSystemConfigure 的消息
	
	/// <summary>
	/// Names that match none of the cases are ignored.
	/// </summary>
	public void setting_page_on_message_come1(DynamicObject _v){
		object _temp = Reflect.field(_v, "EventThingsName");
	
		if(RuntimeServices.EqualityOperator(_temp, "Init")){
			NotificationCenter.DefaultCenter().PostNotification(this, "player_detail_info_page_init_msg_come", Reflect.field(_v, "EventParam"));
		}else if(RuntimeServices.EqualityOperator(_temp, "Show")){
			// Show sends the int 1 as data instead of EventParam.
			NotificationCenter.DefaultCenter().PostNotification(this, "setting_small_page_show", 1);
		}else if(RuntimeServices.EqualityOperator(_temp, "InitHp")){
			NotificationCenter.DefaultCenter().PostNotification(this, "player_detail_info_buy_hp_on_message_come", Reflect.field(_v, "EventParam"));
		}else if(RuntimeServices.EqualityOperator(_temp, "InitStamina")){
			NotificationCenter.DefaultCenter().PostNotification(this, "player_detail_info_buy_stamina_on_message_come", Reflect.field(_v, "EventParam"));
		}else if(RuntimeServices.EqualityOperator(_temp, "InitHealth")){
			NotificationCenter.DefaultCenter().PostNotification(this, "player_detail_info_buy_health_on_message_come", Reflect.field(_v, "EventParam"));
		}
	}
}
