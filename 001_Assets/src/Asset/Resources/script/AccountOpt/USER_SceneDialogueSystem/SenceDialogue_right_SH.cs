/*
 * Drives the right speaker panel of the scene dialogue. On a "show" event it raises the click
 * layer to 3, plays the show animation and waits for it, then has SenceDialogueAccept type text
 * slot 1 and marks Right. On "Hide" it plays the hide animation, restores the saved click layer,
 * posts a "Done" click event to main_on_event and destroys the dialogue object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/*
對話界面右邊的頭動畫播完後
Call client
*/
[Serializable]
public class SenceDialogue_right_SH : MonoBehaviour {
	private SenceDialogueAccept script_p;
	
	public virtual void Awake() {
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxSenceDialogueRightShowClose");
		// The dialogue clone must exist at Awake, otherwise Find returns null and this line
		// throws.
		script_p = (SenceDialogueAccept)GameObject.Find("SenceDialogue(Clone)").GetComponent("SenceDialogueAccept");
	}
	
	public virtual System.Collections.IEnumerator on_HxSenceDialogueRightShowClose(Notification e) {
		object scene_pos = Reflect.field(e.data, "EventThingsName");
		
		// The names are compared exactly: "show" lowercase, "Hide" capitalised.
		if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(scene_pos, "show")) {
			ClickLayer.NowClickLayer = 3;
			animation.Play("Right_Show");
			yield return new WaitForSeconds(animation["Right_Show"].clip.length);
			//Set Scene Text
			script_p.on_HxSenceDialogue_screen(1);
			script_p.Right = true;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(scene_pos, "Hide")) {
			animation.Play("Right_Hide");
			yield return new WaitForSeconds(animation["Right_Hide"].clip.length);
			ClickLayer.NowClickLayer = script_p.old_layer;
			//Call client
			haxe.lang.DynamicObject obj_right = new haxe.lang.DynamicObject();
			Reflect.setField(obj_right, "EventType", "click");
			Reflect.setField(obj_right, "EventNode", "SenceDialogue");
			Reflect.setField(obj_right, "EventFrom", "UISenceDialogue");
			Reflect.setField(obj_right, "EventThingsName", "Done");
			Reflect.setField(obj_right, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj_right);
			// This also destroys the object running this coroutine.
			GameObject.DestroyImmediate(GameObject.Find("SenceDialogue(Clone)"));
		}
	}
	
}
