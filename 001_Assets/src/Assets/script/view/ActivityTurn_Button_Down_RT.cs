/*
 * Posts a turntable click as a "main_on_event" notification when released, with ThingsName and, if
 * time is set, the time value as EventParam. When time is set it first moves the turn_now
 * transform of the ActivityTurn_Thing_Cut component on Tattoo_turn_thing_T to a fixed height.
 */
using UnityEngine;
public class ActivityTurn_Button_Down_RT : MonoBehaviour{
	public int time  = -1;
	public string ThingsName;
	public Transform Tattoo_turn_thing_T;
	public virtual void on_release(){
		haxe.lang.DynamicObject j_click = new haxe.lang.DynamicObject();
		Reflect.setField(j_click, "EventType"     , "click"    );
		Reflect.setField(j_click, "EventNode"     , "TurnTable" );
		Reflect.setField(j_click, "EventFrom"     , "UITurnTable" );
		Reflect.setField(j_click, "EventThingsName"   ,      ThingsName );
		// A time of -1 is the unset value and sends a null EventParam. Any other value needs
		// Tattoo_turn_thing_T to carry an ActivityTurn_Thing_Cut component.
		if(time!=-1){
			ActivityTurn_Thing_Cut get_cut_js = (ActivityTurn_Thing_Cut)Tattoo_turn_thing_T.GetComponent("ActivityTurn_Thing_Cut");
			Reflect.setField(j_click, "EventParam" ,        time );
			Vector3 turnPos = get_cut_js.turn_now.position;
			turnPos.y = 2.563953f;
			get_cut_js.turn_now.position = turnPos;
		}
		else
			Reflect.setField(j_click, "EventParam" ,        null );
		NotificationCenter.DefaultCenter().PostNotification( this, "main_on_event",j_click );
	}
	public virtual void Main(){}
}
