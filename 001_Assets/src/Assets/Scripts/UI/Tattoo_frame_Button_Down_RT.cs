/*
 * Sends the tattoo pack's button clicks as a "main_on_event" notification. Each event records
 * click type, node, form and thing name. The source form comes from FormName and the action from
 * ThingsName. "WearEquip" adds the accept window's id only when that id is 14. "Hide" also sets
 * the current click layer to 0.
 */
using System;
[Serializable]
public class Tattoo_frame_Button_Down_RT : UnityEngine.MonoBehaviour
{
	public Tattoo_frame_Button_Down_RT()
	{}
	
	/// <summary>
	/// Needs objects named "Tattoo_frame" in the scene, with a Tattoo_frame_accept component.
	/// </summary>
	public virtual void Awake()
	{
		this.My_Common = Common_Param_function.Instance();
		this.Tattoo_frame_accept_p = ((Tattoo_frame_accept)(UnityEngine.GameObject.Find("Tattoo_frame").GetComponent("Tattoo_frame_accept")));
	}
	
	public virtual void on_release()
	{
		Common_People_UI _cpu = (Common_People_UI)null;
		haxe.lang.DynamicObject _e_m = new haxe.lang.DynamicObject();
		Reflect.setField(_e_m, "EventType", "click");
		Reflect.setField(_e_m, "EventNode", "TattooPack");
		Reflect.setField(_e_m, "EventFrom", this.FormName);
		Reflect.setField(_e_m, "EventThingsName", this.ThingsName);
		
		if (this.ThingsName == "WearEquip")
		{
			
			if (this.Tattoo_frame_accept_p.windows_id == 14)
			{
				// Any windows_id other than 14 is sent as a null EventParam.
				Reflect.setField(_e_m, "EventParam", this.Tattoo_frame_accept_p.windows_id);
			}
			else
			{
				Reflect.setField(_e_m, "EventParam", null);
			}

			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _e_m);
			_cpu = ((Common_People_UI)(UnityEngine.GameObject.FindWithTag("Game_People_Common").GetComponent("Common_People_UI")));
		}
		else
		{
			Reflect.setField(_e_m, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _e_m);
			
			if (this.ThingsName == "Hide")
			{
				// This runs after the event is posted, so the layer is reset only once handlers
				// have been notified.
				ClickLayer.NowClickLayer = 0;
				_cpu = ((Common_People_UI)(UnityEngine.GameObject.FindWithTag("Game_People_Common").GetComponent("Common_People_UI")));
			}

		}

	}
	
	public string ThingsName;
	public string FormName;
	private Tattoo_frame_accept Tattoo_frame_accept_p;
	private Common_Param_function My_Common;
}
