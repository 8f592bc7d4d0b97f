/*
 * Shows the buy-stamina panel only when the message's Result field is true. In that case it sets
 * the click layer to 2, fills the description and times-left labels, resets the never-show check
 * button and moves the panel onto ShowPos.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

public class Player_Detail_Info_Buy_Stamina_On_Msg_Come : MonoBehaviour
{
	public GameObject ShowPos=null;
	public GameObject DesText=null;
	public GameObject TimesLeft=null;
	
	[NonSerialized]
	public static bool BuyStaminaPageNeverShow=false;
	
	
	public void Awake(){
		NotificationCenter.DefaultCenter().AddObserver(this, "player_detail_info_buy_stamina_on_message_come");
		transform.position=new Vector3(-1000,-1000,0);
	}
	
	public void player_detail_info_buy_stamina_on_message_come(Notification e){
		
		DynamicObject _data = (DynamicObject)e.data;
		bool _isPostSuccessed = RuntimeServices.UnboxBoolean(Reflect.field(_data, "Result"));
		
		// When Result is false, the panel stays off-screen and the click layer is left unchanged.
		if(_isPostSuccessed){
			ClickLayer.NowClickLayer=2;
			
			((ColorTextMain)DesText.GetComponent("ColorTextMain")).change_text((string)RuntimeServices.Coerce(Reflect.field(_data, "Title"), typeof(string)));
			((TextMesh)TimesLeft.GetComponent("TextMesh")).text=Reflect.field(_data, "TimesLeft").ToString();
			NotificationCenter.DefaultCenter().PostNotification(this, "buy_stamina_page_check_state_init", null);
			transform.position=ShowPos.transform.position;
		}
	}
}
