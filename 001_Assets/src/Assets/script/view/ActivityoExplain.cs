/*
 * Registers for on_showActivity when created. On that notification it copies the Tip of the
 * activity passed as EventParam into the child TextWarp and formats it.
 */
using UnityEngine;
public class ActivityoExplain : MonoBehaviour{
	public virtual void Awake(){
		NotificationCenter.DefaultCenter().AddObserver(this,"on_showActivity");
	}
	public virtual void on_showActivity(Notification e){
		haxe.lang.DynamicObject ActivityInfo=(haxe.lang.DynamicObject)Reflect.field(e.data, "EventParam");
		TextWarp text_js=(TextWarp)transform.Find("ActivityoExplain_Text").GetComponent("TextWarp");
		text_js.or_text = (string)Reflect.field(ActivityInfo, "Tip");
		text_js.fomat_text();
	}
	public virtual void Main(){}
}
