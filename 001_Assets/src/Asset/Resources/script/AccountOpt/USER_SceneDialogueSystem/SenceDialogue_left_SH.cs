/*
 * Drives the left speaker panel of the scene dialogue. On a "show" event it raises the click layer
 * to 3, plays the show animation, waits for its length, then has SenceDialogueAccept type text
 * slot 0 and marks Left. On "Hide" it plays the hide animation, restores the saved click layer,
 * posts a "Done" click event to main_on_event and destroys the whole dialogue object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/*
對話界面左邊的頭動畫播完後
Call client
*/
[Serializable]
public class SenceDialogue_left_SH : MonoBehaviour {
	private SenceDialogueAccept script_p;
	
	public virtual void Awake() {
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxSenceDialogueLeftShowClose");
		// The dialogue clone must already exist at Awake, or Find returns null and GetComponent
		// throws.
		script_p = (SenceDialogueAccept)GameObject.Find("SenceDialogue(Clone)").GetComponent("SenceDialogueAccept");
	}
	
	public virtual System.Collections.IEnumerator on_HxSenceDialogueLeftShowClose(Notification e) {
		object scene_pos = Reflect.field(e.data, "EventThingsName");
		
		// "show" is lowercase but "Hide" is capitalised; any other name does nothing.
		if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(scene_pos, "show")) {
			ClickLayer.NowClickLayer = 3;
			animation.Play("Left_Show");
			yield return new WaitForSeconds(animation["Left_Show"].clip.length);
			//Set Scene Text
			script_p.on_HxSenceDialogue_screen(0);
			script_p.Left = true;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(scene_pos, "Hide")) {
			animation.Play("Left_Hide");
			yield return new WaitForSeconds(animation["Left_Hide"].clip.length);
			ClickLayer.NowClickLayer = script_p.old_layer;
			//Call client
			haxe.lang.DynamicObject obj_left = new haxe.lang.DynamicObject();
			Reflect.setField(obj_left, "EventType", "click");
			Reflect.setField(obj_left, "EventNode", "SenceDialogue");
			Reflect.setField(obj_left, "EventFrom", "UISenceDialogue");
			Reflect.setField(obj_left, "EventThingsName", "Done");
			Reflect.setField(obj_left, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj_left);
			// This also destroys the object running this coroutine, so nothing can follow it.
			GameObject.DestroyImmediate(GameObject.Find("SenceDialogue(Clone)"));
		}
	}
	
}
