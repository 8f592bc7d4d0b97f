/*
 * Confirm and Cancel buttons of the auto-join dialog. The activity Id arrives through the
 * get_huodong_id broadcast sent by Activity_Button. Confirm posts a "Join" main_on_event with that
 * Id, and both buttons set the click layer back to 1 and destroy the parent dialog.
 */
using UnityEngine;
public class AutoJoinActivity_Button : MonoBehaviour{
	public string ButtonName;
	private string HuoDong_Id;
	public virtual void on_release(){
		haxe.lang.DynamicObject j_click = new haxe.lang.DynamicObject();
		Reflect.setField(j_click, "EventType"     , "click"    );
		Reflect.setField(j_click, "EventNode"     , "Activity" );
		Reflect.setField(j_click, "EventFrom"     , "UIActivity" );
		if(ButtonName == "Confirm"){
			Reflect.setField(j_click, "EventThingsName" , "Join" );
			Reflect.setField(j_click, "EventParam" ,        HuoDong_Id );
			NotificationCenter.DefaultCenter().PostNotification( this, "main_on_event",j_click );
			ClickLayer.NowClickLayer = 1;
			Destroy( transform.parent.gameObject );
		}
		else if(ButtonName == "Cancel"){
			ClickLayer.NowClickLayer = 1;
			Destroy( transform.parent.gameObject );
		}

	}
	/// <summary>
	/// Without a prior broadcast, HuoDong_Id stays null and Confirm sends a null EventParam.
	/// </summary>
	public virtual void get_huodong_id(string _v){
		HuoDong_Id = _v;
	}
	public virtual void Main(){}
}
