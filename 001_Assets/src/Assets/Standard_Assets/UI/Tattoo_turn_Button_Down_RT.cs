/*
 * Builds and posts a Tattoo click event from UITattooTurn whose parameter and side effects depend
 * on ThingsName. WearTattoo opens a tattoo frame holding a character copy and passes 14.
 * TattooShop opens the shop, passes the turn panel's transform and switches the main camera. Any
 * other name passes time, or null while time is -1. Both named cases move the turn panel, the
 * grandparent of Tattoo_turn_thing_T, to world y -20 and turn off its Tattoo_turn_fuwen_effect
 * renderer.
 */
using System;

[Serializable]
public class Tattoo_turn_Button_Down_RT : UnityEngine.MonoBehaviour
{

	public int 						time;
	public string 					ThingsName;
	public UnityEngine.Transform	Tattoo_frame;
	public UnityEngine.Transform	Game_people;
	public UnityEngine.Transform	Tattoo_Shop;
	public UnityEngine.Transform	Tattoo_turn_thing_T;
	
	public Tattoo_turn_Button_Down_RT()
	{
		// -1 means no time has been set; the default branch then sends a null parameter.
		time = -1;
	}

	public   virtual   void   on_release()
	{
		haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
		Reflect.setField(ev, "EventType", "click");
		Reflect.setField(ev, "EventNode", "Tattoo");
		Reflect.setField(ev, "EventFrom", "UITattooTurn");
		Reflect.setField(ev, "EventThingsName", this.ThingsName);
		// This is fetched for every name but used only in the default branch; Tattoo_turn_thing_T
		// must carry a Tattoo_turn_set.
		Tattoo_turn_set Tattoo_turn_thingJs = (Tattoo_turn_set)Tattoo_turn_thing_T.GetComponent("Tattoo_turn_set");
		UnityEngine.Transform Tattoo_turn_fuwen_effect = null;
		UnityEngine.Transform Tattoo_turn = null;
		UnityEngine.ParticleRenderer ret = null;
		switch (ThingsName)
		{
			case "WearTattoo":
			{
				int PressLayer = 14;
				Reflect.setField(ev, "EventParam", PressLayer);
				Und3WindowId.SetId(14, 15);
				UnityEngine.Transform	box = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Tattoo_frame); 
				UnityEngine.Transform 	pe = (UnityEngine.Transform)UnityEngine.Object.Instantiate(Game_people);
				// The character copy is parented under the new frame, so the two move and are
				// destroyed together.
				pe.parent = box;
				UnityEngine.Vector3 turnPos = this.Tattoo_turn_thing_T.parent.parent.transform.position;
				turnPos.y = -20;
				// Vector3 is a struct, so the changed copy must be written back to take effect.
				this.Tattoo_turn_thing_T.parent.parent.transform.position = turnPos;
				Tattoo_turn			= this.Tattoo_turn_thing_T.parent.parent.transform;
				// The path is searched below the grandparent; if the child is missing, the next
				// lines throw.
				Tattoo_turn_fuwen_effect = Tattoo_turn.Find("Tattoo_turn/Tattoo_turn_fuwen_effect");
				ret = (UnityEngine.ParticleRenderer)Tattoo_turn_fuwen_effect.GetComponent(typeof(UnityEngine.ParticleRenderer));
				ret.renderer.enabled = false;
			}
			break;
			case "TattooShop":
			{
				UnityEngine.Object.Instantiate(Tattoo_Shop);
				UnityEngine.Vector3 turnPos = this.Tattoo_turn_thing_T.parent.parent.transform.position;
				turnPos.y = -20;
				this.Tattoo_turn_thing_T.parent.parent.transform.position = turnPos;
				Tattoo_turn			= this.Tattoo_turn_thing_T.parent.parent.transform;
				Tattoo_turn_fuwen_effect = Tattoo_turn.Find("Tattoo_turn/Tattoo_turn_fuwen_effect");
				ret = (UnityEngine.ParticleRenderer)Tattoo_turn_fuwen_effect.GetComponent(typeof(UnityEngine.ParticleRenderer));
				ret.renderer.enabled = false;
				UnityEngine.Transform	box2 = this.Tattoo_turn_thing_T.parent.parent;
				Reflect.setField(ev, "EventParam", box2);
				// The camera switch goes out on on_event_out rather than main_on_event, with
				// SHmain as its parameter.
				showMainCamera();
			}
			break; 
			default:
			{
				if (time != -1)
				{
					Reflect.setField(ev, "EventParam", time);
					UnityEngine.Vector3 nowPos = Tattoo_turn_thingJs.turn_now.position;
					// When a time is sent, the turn_now marker is raised to a fixed world height.
					nowPos.y = 2.563953f;
					Tattoo_turn_thingJs.turn_now.position = nowPos;
				}
				else
				{
					Reflect.setField(ev, "EventParam", null);
				}
			}
			break;
		}
		// The event is posted after every branch, including the default case with a null
		// parameter.
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
	}
	
	private void showMainCamera()
	{
		haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
		Reflect.setField(ev, "EventFrom", "HxMainSenceCamera");
		Reflect.setField(ev, "EventNode", "MainSenceCamera");
		Reflect.setField(ev, "EventParam", "SHmain");
		Reflect.setField(ev, "EventType", "click");
		Reflect.setField(ev, "EventThingsName", "on_switch_cam");
		// Unlike the click events, this one is posted to on_event_out.
		NotificationCenter.DefaultCenter().PostNotification(this, "on_event_out", ev);
	}

	public virtual   void   Main()
	{
		return;
	}
}
