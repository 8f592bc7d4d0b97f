/*
 * Drives the three buttons of the cool-down tip window, chosen by ButtonName. "Box" toggles the
 * tick mark's MeshRenderer. "Cancel" moves the window to (-50, -50) and drops ClickLayer to 1.
 * "Confirm" does the same and then posts a "SpeedUp" event whose parameter says whether the tick
 * is shown. Each button has its own component instance, so the tick renderer, not TickStatus,
 * carries the choice from the Box click to the Confirm click.
 */
using UnityEngine;

[System.Serializable]
public class BossBattle_CoolTipWin_Button : MonoBehaviour {
	
	public string ButtonName;
	private bool TickStatus;
	
	public virtual void on_release ()
	{
		// Looked up from the grandparent on every release. The window itself is this button's
		// parent, which is the transform moved below.
		Transform Parents = this.transform.parent.parent.Find("BossBattle_CoolTipWin/BossBattle_CoolTipWin_Tick");
		if (ButtonName == "Confirm"){
			ClickLayer.NowClickLayer = 1;
			// x and y are written in two read-modify-write steps. The window ends at (-50, -50)
			// with its z unchanged, away from the spot where BossBattle_Button places it.
			Vector3 confirmPosX = this.transform.parent.localPosition;
			confirmPosX.x = -50;
			this.transform.parent.localPosition = confirmPosX;
			Vector3 confirmPosY = this.transform.parent.localPosition;
			confirmPosY.y = -50;
			this.transform.parent.localPosition = confirmPosY;

			// The tick's renderer is read at confirm time, because the TickStatus set by the Box
			// button lives on a different instance.
			if (Parents.GetComponent(typeof(MeshRenderer)).renderer.enabled) 
				TickStatus = true;
			else 
				TickStatus = false;
			haxe.lang.DynamicObject m = new haxe.lang.DynamicObject();
			Reflect.setField(m, "EventType", "click");
			Reflect.setField(m, "EventNode", "BossBattle");
			Reflect.setField(m, "EventFrom", "UIBossBattle");
			Reflect.setField(m, "EventParam", TickStatus);
			Reflect.setField(m, "EventThingsName", "SpeedUp");
			
			NotificationCenter.DefaultCenter().PostNotification (this, "main_on_event",m);
		} else if (ButtonName == "Cancel"){
			ClickLayer.NowClickLayer = 1;
			Vector3 cancelPosX = this.transform.parent.localPosition;
			cancelPosX.x = -50;
			this.transform.parent.localPosition = cancelPosX;
			Vector3 cancelPosY = this.transform.parent.localPosition;
			cancelPosY.y = -50;
			this.transform.parent.localPosition = cancelPosY;
		} else if (ButtonName == "Box"){
			if (Parents.GetComponent(typeof(MeshRenderer)).renderer.enabled){
				Parents.GetComponent(typeof(MeshRenderer)).renderer.enabled = false;
				TickStatus = false;
			} else {
				Parents.GetComponent(typeof(MeshRenderer)).renderer.enabled = true;
				TickStatus = true;
			}
				
		}
	}
}
