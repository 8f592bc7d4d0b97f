/*
 * On release, either posts a BossBattle click event named "Challenge" with a null parameter to
 * main_on_event or, while isCooling is set, posts a system tip text instead and sends no event.
 */
using UnityEngine;

[System.Serializable]
public class BossBattle_BOSS_Cover_Btn : MonoBehaviour {
	
	/// <summary>
	/// Public and never set in this class; while true, a release shows only the tip text.
	/// </summary>
	public bool isCooling;
	
	public virtual void on_release ()
	{
		if (!isCooling) {
			haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
			Reflect.setField(ev, "EventType", "click");
			Reflect.setField(ev, "EventNode", "BossBattle");
			Reflect.setField(ev, "EventFrom", "UIBossBattle");
			Reflect.setField(ev, "EventParam", null);
			Reflect.setField(ev, "EventThingsName", "Challenge");
			
			NotificationCenter.DefaultCenter().PostNotification (this, "main_on_event", ev);
		} else {
			NotificationCenter.DefaultCenter().PostNotification (this, "system_tip_show_text", "<s:0.042><c:ffff00>冷却中。");
		}
	}
}
