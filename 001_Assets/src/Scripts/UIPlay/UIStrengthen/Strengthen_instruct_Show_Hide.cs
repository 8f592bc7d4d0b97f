/*
 * Shows or hides the strengthen instruction pop-up when the on_HxStrengthenInstructShowClose
 * notification arrives, branching on the Type field of the event's EventParam object. Show types
 * raise the click layer to 2 and play Windows_Show; Coolingshow also sets the cooling text from
 * Des. Hide may play Windows_Hide and wait for its clip length, then restores click layer 1 and
 * destroys the instantiated pop-up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;



[Serializable]
public class Strengthen_instruct_Show_Hide : MonoBehaviour
{


	public Strengthen_instruct_Show_Hide() {
	}

	/// <summary>
	/// The observer is registered by method name, so renaming the handler stops delivery.
	/// </summary>
	public virtual void Awake() => NotificationCenter.DefaultCenter().AddObserver(this, "on_HxStrengthenInstructShowClose");

	public virtual IEnumerator on_HxStrengthenInstructShowClose(Notification e) { 
           object event_param = Reflect.field(e.data, "EventParam");
           // A non-DynamicObject parameter is coerced first, and the fields are then read from the
           // result.
           if (!(event_param is haxe.lang.DynamicObject)) event_param = RuntimeServices.Coerce(event_param, typeof(haxe.lang.DynamicObject));
           haxe.lang.DynamicObject event_data = (haxe.lang.DynamicObject)event_param;
           object temp = Reflect.field(event_data, "Type");
           if ((RuntimeServices.EqualityOperator(temp, "StrengthenShow") || RuntimeServices.EqualityOperator(temp, "CopperShow"))) { 
                    ClickLayer.NowClickLayer = 2;
                    animation.Play("Windows_Show");
           } else if(RuntimeServices.EqualityOperator(temp, "Coolingshow")) { 
                    ClickLayer.NowClickLayer = 2;
                    animation.Play("Windows_Show");
                    ColorTextMain ColorTextMain_p = (ColorTextMain)GameObject.Find("Strengthen_instruct_cooling_colorfont").GetComponent("ColorTextMain");
                    object des = Reflect.field(event_data, "Des");
                    if (!(des is string)) des = RuntimeServices.Coerce(des, typeof(string));
                    ColorTextMain_p.change_text((string)des);
           } else if(RuntimeServices.EqualityOperator(temp, "Hide")) { 
                    // A Play field that is false skips the animation and the wait and closes at
                    // once; a missing Play field always animates.
                    if(Reflect.hasField(event_data, "Play")) {
                       if(RuntimeServices.ToBool(Reflect.field(event_data, "Play"))) {
                          animation.Play("Windows_Hide");
                          yield return new WaitForSeconds(animation["Windows_Hide"].clip.length);
                       }
                    } else {
                       animation.Play("Windows_Hide");
                       yield return new WaitForSeconds(animation["Windows_Hide"].clip.length);
                    }
                    ClickLayer.NowClickLayer = 1;
                    // Destroys by the name Unity gives an instantiated clone, so only the first
                    // object found with that name is removed.
                    GameObject.DestroyImmediate(GameObject.Find("Strengthen_instruct(Clone)"));
           }
	}

	public virtual void Main() {
	}
}
