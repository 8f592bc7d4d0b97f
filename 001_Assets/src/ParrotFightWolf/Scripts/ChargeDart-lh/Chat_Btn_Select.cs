/*
 * Acts as one chat type tab. On release it posts its ChatType and asks the chat page for content
 * of that type. Every tab, this one included, receives on_chat_type_btn_clicked and restyles
 * itself. Awake must run first, because the handler uses the text mesh and helper cached there.
 */
using UnityEngine;
using System;
using haxe.lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class Chat_Btn_Select : MonoBehaviour{
	public int ChatType = 1 ;
	public GameObject BtnClicked ;
	public GameObject BtnText ;
	private TextMesh BtnTextMesh ;
	public bool BtnIsClicked ;
	
	private Common_Param_function Common_param_function ;
	public virtual void Awake (){
		this.BtnTextMesh = ((TextMesh)this.BtnText.GetComponent("TextMesh"));
		NotificationCenter.DefaultCenter().AddObserver(this, "on_chat_type_btn_clicked");
		this.Common_param_function = Common_Param_function.Instance();
	}
	
	
	public virtual void on_release (){
		// set_chat_type is posted before the highlight notification and before the content request
		// built below.
		NotificationCenter.DefaultCenter().PostNotification(this, "set_chat_type", ChatType);
		NotificationCenter.DefaultCenter().PostNotification(this, "on_chat_type_btn_clicked", ChatType);
		
		// The request wraps MsgType inside EventParam, alongside routing fields naming the chat
		// page as target.
		DynamicObject obj = new DynamicObject();
		DynamicObject data = new DynamicObject();
		Reflect.setField(data, "MsgType", ChatType);
		Reflect.setField(obj, "EventType", "click");
		Reflect.setField(obj, "EventNode", "Chat_Page");
		Reflect.setField(obj, "EventFrom", "UIChat_Page");
		Reflect.setField(obj, "EventThingsName", "Get_Chat_Content");
		Reflect.setField(obj, "EventParam", data);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
		
	}
 	
	public virtual void on_chat_type_btn_clicked (Notification e){
		int btn_type = RuntimeServices.UnboxInt32(e.data);
		// The tab whose ChatType matches the posted value gets yellow text, shows its clicked
		// sprite and hides its own renderer. Every other tab returns to white text and its normal
		// sprite.
		if (btn_type == this.ChatType){
			BtnTextMesh.renderer.material = Common_param_function.get_text_color("Yellow");
			BtnClicked.renderer.enabled = true;
			gameObject.renderer.enabled = false;
			BtnIsClicked = true;
		}else {
			BtnTextMesh.renderer.material = Common_param_function.get_text_color("White");
			BtnClicked.renderer.enabled = false;
			gameObject.renderer.enabled = true;
			BtnIsClicked = false;
		}
			
	}
 
	public virtual void Main (){}
}
