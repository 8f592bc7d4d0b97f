/*
 * Handles a release on a BossBattle button according to ButtonName. "Challenge" posts a challenge
 * click event. "Cooling" either opens the cool-down tip window, raising ClickLayer to 2 and moving
 * the window into place, or, when the BossBattle component's NotTipsAgain flag is set, posts a
 * "SpeedUp" event at once with that flag as its parameter. Any other name does nothing.
 */
using UnityEngine;

[System.Serializable]
public class BossBattle_Button : MonoBehaviour {
	
	public string ButtonName;
	
	public virtual void on_release ()
	{
		haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
		Reflect.setField(ev, "EventType", "click");
		Reflect.setField(ev, "EventNode", "BossBattle");
		Reflect.setField(ev, "EventFrom", "UIBossBattle");
		// The BossBattle component and the tip window are both looked up on the grandparent, so
		// this button must sit two levels below that root.
		Transform parents = this.transform.parent.parent;
		if (ButtonName == "Cooling") {
			BossBattle js = (BossBattle)parents.GetComponent("BossBattle");
			if (!js.NotTipsAgain)
			{
				ClickLayer.NowClickLayer = 2;
				// Only x and y change. The window keeps its current z.
				parents.Find ("BossBattle_CoolTipWin").transform.localPosition = new Vector3(2.027572F, 1.067934F, parents.Find ("BossBattle_CoolTipWin").transform.localPosition.z);
			} else {
				Reflect.setField(ev, "EventParam", js.NotTipsAgain);
				Reflect.setField(ev, "EventThingsName", "SpeedUp");
				NotificationCenter.DefaultCenter().PostNotification (this, "main_on_event", ev);
			}
			
		} else if (ButtonName == "Challenge"){
			Reflect.setField(ev, "EventParam", null);
			Reflect.setField(ev, "EventThingsName", "Challenge");
			NotificationCenter.DefaultCenter().PostNotification (this, "main_on_event", ev);
		}
	}
}
