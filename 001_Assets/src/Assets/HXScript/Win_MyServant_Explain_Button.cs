/*
 * Handles a click on a button inside the confirmation popup, using the popup's WinName and this
 * button's ButtonName. Every click starts a click event from UIMyServant_Explain for the Grip
 * node. A Confirm for Release or Press posts send_Click_Event with the servant's playerId and
 * geste, and does not close the popup. A Confirm for GripServant posts the target player's name
 * and saves the tick state as Tip, then posts Hide. Any other combination only posts Hide.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class MyServant_Explain_Button : UnityEngine.MonoBehaviour
{
	public string ButtonName;
	private string WinName;
	private DynamicObject Info;
	
	public virtual void  on_release (){
		// This button must be a direct child of the object holding MyServant_Explain, or the cast
		// yields null and the next line throws.
		MyServant_Explain myServant_Explain = ((MyServant_Explain)this.transform.parent.GetComponent("MyServant_Explain"));
		this.WinName = myServant_Explain.WinName;
		DynamicObject data = new DynamicObject();
		DynamicObject eventdata = new DynamicObject();
		Reflect.setField(eventdata, "EventType", "click");
		Reflect.setField(eventdata, "EventNode", "Grip");
		Reflect.setField(eventdata, "EventFrom", "UIMyServant_Explain");
		// The Release and Press branches build identical payloads. Only EventThingsName, taken
		// from WinName, tells them apart.
		if ((RuntimeServices.EqualityOperator(this.ButtonName, "Confirm") && RuntimeServices.EqualityOperator(this.WinName, "Release"))){
			this.Info = myServant_Explain.Info;
			Reflect.setField(data, "playerId", Reflect.field(this.Info, "playerId"));
			Reflect.setField(data, "geste", Reflect.field(this.Info, "geste"));
			Reflect.setField(eventdata, "EventParam", data);
			Reflect.setField(eventdata, "EventThingsName", this.WinName);
			NotificationCenter.DefaultCenter().PostNotification(this, "send_Click_Event", eventdata);
		}
		else{
			if ((RuntimeServices.EqualityOperator(this.ButtonName, "Confirm") && RuntimeServices.EqualityOperator(this.WinName, "Press"))){
				this.Info = myServant_Explain.Info;
				Reflect.setField(data, "playerId", Reflect.field(this.Info, "playerId"));
				Reflect.setField(data, "geste", Reflect.field(this.Info, "geste"));
				Reflect.setField(eventdata, "EventParam", data);
				Reflect.setField(eventdata, "EventThingsName", this.WinName);
				NotificationCenter.DefaultCenter().PostNotification(this, "send_Click_Event", eventdata);
			}
			else{
				if ((RuntimeServices.EqualityOperator(this.ButtonName, "Confirm") && RuntimeServices.EqualityOperator(this.WinName, "GripServant"))){
					Reflect.setField(eventdata, "EventThingsName", this.WinName);
					Reflect.setField(eventdata, "EventParam", myServant_Explain.PlayerName);
					NotificationCenter.DefaultCenter().PostNotification(this, "send_Click_Event", eventdata);
					// The tick sits under the sibling select box. Its renderer's enabled flag is
					// toggled by MyServant_Explain_SelectBox.
					UnityEngine.Transform tick = this.transform.parent.Find("MyServant_Explain_SelectBox/MyServant_Explain_Tick");
					DynamicObject _data = new DynamicObject();
					Reflect.setField(_data, "Tip", ((UnityEngine.MeshRenderer)tick.GetComponent(typeof(UnityEngine.MeshRenderer))).renderer.enabled);
					// SearchServants_Button reads this saved Tip. When true, later grabs skip this
					// popup and send GripServant straight away.
					HxCreate.Save(WIN_ID.WIN_ID_MyServant_Explain, _data);
					// The same eventdata object, already posted above, is reused with
					// EventThingsName changed to Hide.
					Reflect.setField(eventdata, "EventThingsName", "Hide");
					NotificationCenter.DefaultCenter().PostNotification(this, "on_MyServant_ExplainShowClose", eventdata);
				}
				else{
					Reflect.setField(eventdata, "EventThingsName", "Hide");
					NotificationCenter.DefaultCenter().PostNotification(this, "on_MyServant_ExplainShowClose", eventdata);
				}
			}
		}
	}
	
	public virtual void  Main (){}
}
