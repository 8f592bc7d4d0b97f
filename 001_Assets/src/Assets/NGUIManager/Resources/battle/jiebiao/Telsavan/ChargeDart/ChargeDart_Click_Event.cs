/*
 * On release, posts a GangEscort click event named by EventThingsName to main_on_event, after
 * doing extra work for some names. "Fight" sends FightId as the parameter. "HitCar" spawns
 * HitCarEffect_T when ChargeDart_Init on ChargeDart_P has isEffect set. "Chat" tells the chat page
 * to return to the GangEscort window, switches the main camera, moves the escort page and boats to
 * x = -10000, and turns the event into a Chat_Page "Show". Any other name is posted as built, with
 * a null parameter.
 */
using UnityEngine;

[System.Serializable]
public class ChargeDart_Click_Event : MonoBehaviour {
	
	public string EventThingsName;
	public int FightId;
	
	public Transform HitCarEffect_T;
	public Transform ChargeDart_P;
	private ChargeDart_Init ChargeDart_js;
	
	public Transform Boats_T;
	public Transform Parents_T;
	
	public virtual void on_release ()
	{
		ChargeDart_Click_Event ev = this;
		haxe.lang.DynamicObject eventData = new haxe.lang.DynamicObject();
		Reflect.setField(eventData, "EventType", "click");
		Reflect.setField(eventData, "EventNode", "GangEscort");
		Reflect.setField(eventData, "EventFrom", "UIGangEscort");
		Reflect.setField(eventData, "EventThingsName", EventThingsName);
		Reflect.setField(eventData, "EventParam", null);
		
		if (EventThingsName == "Fight"){
			
			Reflect.setField(eventData, "EventParam",FightId);
		} else if (EventThingsName == "HitCar"){
			// The component is fetched on every HitCar click and must exist on ChargeDart_P.
			ChargeDart_js = (ChargeDart_Init)ChargeDart_P
				.GetComponent("ChargeDart_Init");
			if (ChargeDart_js.isEffect)
				Instantiate(HitCarEffect_T);
		} else if (EventThingsName == "Chat"){
			// Sent before the main event, as a separate notification that carries the window id as
			// its data.
			NotificationCenter.DefaultCenter().PostNotification (this,"chat_page_set_return_window_id",WIN_ID.GangEscort);
			// Overwriting these fields retargets the same event object from GangEscort to the chat
			// page's Show.
			Reflect.setField(eventData, "EventNode", "Chat_Page");
			Reflect.setField(eventData, "EventFrom", "UIChat_Page");
			Reflect.setField(eventData, "EventThingsName", "Show");
			ev.showMainCamera();
			// -10000 on x moves both transforms far aside without disabling them, and y and z keep
			// their values.
			Vector3 parentsPos = Parents_T.localPosition;
			parentsPos.x = -10000;
			Parents_T.localPosition = parentsPos;
			Vector3 boatsPos = Boats_T.localPosition;
			boatsPos.x = -10000;
			Boats_T.localPosition = boatsPos;
		}

		NotificationCenter.DefaultCenter().PostNotification (this, "main_on_event", eventData);
	}

	/// <summary>
	/// Requests a switch to the "SHmain" camera through on_event_out rather than main_on_event.
	/// </summary>
	private void showMainCamera ()
	{
		haxe.lang.DynamicObject cameraEvent = new haxe.lang.DynamicObject();
		Reflect.setField(cameraEvent, "EventFrom", "HxMainSenceCamera");
		Reflect.setField(cameraEvent, "EventNode", "MainSenceCamera");
		Reflect.setField(cameraEvent, "EventParam", "SHmain");
		Reflect.setField(cameraEvent, "EventType", "click");
		Reflect.setField(cameraEvent, "EventThingsName", "on_switch_cam");

		NotificationCenter.DefaultCenter().PostNotification (this, "on_event_out", cameraEvent);
	}
}
