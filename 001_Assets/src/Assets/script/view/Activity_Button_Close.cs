/*
 * Release handler for an activity close button. When EventThingsName is "hide" and
 * GameObjectParent is set, it only moves that parent off-screen. Otherwise, unless the Slip on
 * Slip_t is sliding, it posts a main_on_event click carrying EventThingsName.
 */
using UnityEngine;
public class Activity_Button_Close : MonoBehaviour{
	public string EventThingsName = "Hide";
	public GameObject GameObjectParent;
	public Transform  Slip_t;
	private Slip slip_js;
	public virtual void on_release(){

		// The Slip lookup runs first, so Slip_t must be set even on the hide path.
		slip_js = (Slip)Slip_t.GetComponent("Slip");
		// The match is case-sensitive, so the default value "Hide" does not take this branch and
		// posts the notification instead.
		if(EventThingsName == "hide" && GameObjectParent!=null){
			Vector3 parentPos = GameObjectParent.transform.localPosition;
			parentPos.y = -1000;
			GameObjectParent.transform.localPosition = parentPos;
		}
		else if(slip_js.IsSliping==false){
			haxe.lang.DynamicObject j_click = new haxe.lang.DynamicObject();
			Reflect.setField(j_click, "EventType"     , "click"    );
			Reflect.setField(j_click, "EventNode"     , "Activity" );
			Reflect.setField(j_click, "EventFrom"     , "UIActivity" );
			Reflect.setField(j_click, "EventThingsName" , EventThingsName );
			Reflect.setField(j_click, "EventParam" ,     null      );
			NotificationCenter.DefaultCenter().PostNotification( this, "main_on_event",j_click );
		}
	}
	public virtual void Main(){}
}
