/*
 * Handles releases on the strengthen frame's right-side buttons and the instruction pop-up,
 * choosing a branch by the ThingsName set in the inspector. Gold and CoolingNext only flip a flag
 * and move a selection marker to a shown or a hidden height, and they post no event. Coolingtime
 * and the two instruct names instantiate the pop-up from instruct_T and post an Instruct event
 * naming what to show. Coolingtimesure reads the cooling marker's height back to report the
 * choice. That height, not a field, carries the cooling choice from CoolingNext to
 * Coolingtimesure.
 */
using System;
using UnityEngine;



[Serializable]
public class Strengthen_frame_right_Button_Down_RT : MonoBehaviour
{


	/// <summary>
	/// Selects the branch on_release takes; the Coolingtime branch rewrites it to Coolingtimesure
	/// on the pop-up's sure button.
	/// </summary>
	public string ThingsName;

	private Strengthen_frame_Accept my_Strengthen_frame_Accept;

	/// <summary>
	/// Element 0 is instantiated as the pop-up root and element 1 is parented under its
	/// Strengthen_instruct child, so both entries are required.
	/// </summary>
	public Transform[] instruct_T;

	/// <summary>
	/// Starts false in Awake, so the first CoolingNext press moves the marker to the selected
	/// height.
	/// </summary>
	private bool cooling_next;

	private GameObject Strengthen_frame_right_gold_select;

	private GameObject Strengthen_frame;

	public Strengthen_frame_right_Button_Down_RT() {
	}

	public virtual void Awake() { 
                cooling_next = false;
                // Both objects are found by name once, so they must exist when Awake runs.
                Strengthen_frame_right_gold_select = GameObject.Find("Strengthen_frame_right_gold_select");
                Strengthen_frame = GameObject.Find("Strengthen_frame");
                my_Strengthen_frame_Accept = (Strengthen_frame_Accept)Strengthen_frame.GetComponent("Strengthen_frame_Accept");
	}

	public virtual void on_release() { 
           dynamic obj = new haxe.lang.DynamicObject();
           Reflect.setField(obj, "EventType", "click");
           Reflect.setField(obj, "EventNode", "Strengthen");
           Reflect.setField(obj, "EventFrom", "UIStrengthenFrameRight");

           Transform thing_parent = null;
           Transform thing = null;
           if(ThingsName == "Gold") { 
                // Flips glod_flag on the frame's accept component, the value Strengthen_frame_Hide
                // later sends as its EventParam.
                my_Strengthen_frame_Accept.glod_flag = !my_Strengthen_frame_Accept.glod_flag;
                if(my_Strengthen_frame_Accept.glod_flag) { 
                       // Selected places the marker at y 3.362679 and shows it; unselected moves
                       // it to y -30 and disables its renderer.
                       float strengthen_bool_select_y =  3.362679f;
                       Vector3 CalleRo__vec3_ = Strengthen_frame_right_gold_select.transform.localPosition;
		       CalleRo__vec3_.y = strengthen_bool_select_y;
                       Strengthen_frame_right_gold_select.transform.localPosition = CalleRo__vec3_;
                       Strengthen_frame_right_gold_select.renderer.enabled = true;
                } else {
                       float strengthen_bool_select_y =  -30f;
                       Vector3 CalleRo__vec3_ = Strengthen_frame_right_gold_select.transform.localPosition;
		       CalleRo__vec3_.y = strengthen_bool_select_y;
                       Strengthen_frame_right_gold_select.transform.localPosition = CalleRo__vec3_;
                       Strengthen_frame_right_gold_select.renderer.enabled = false;
                }
           } else if(ThingsName == "Coolingtime") { 
                Reflect.setField(obj, "EventThingsName", "Instruct");

                thing_parent = (Transform)GameObject.Instantiate(instruct_T[0]);
                // The sure button is found right after the pop-up is instantiated, and it is
                // switched to Coolingtimesure so its next release confirms the cooling choice.
                Strengthen_frame_right_Button_Down_RT shandler = (Strengthen_frame_right_Button_Down_RT)GameObject.Find("Strengthen_instruct_sure_button").GetComponent("Strengthen_frame_right_Button_Down_RT");
                shandler.ThingsName = "Coolingtimesure";
                thing = (Transform)GameObject.Instantiate(instruct_T[1]);


                // Resets the cooling marker to -20, the unselected height that CoolingNext also
                // uses.
                float cooling_select_y = -20f;
                Vector3 CalleRo__vec3_ = GameObject.Find("Strengthen_instruct_cooling_select").transform.localPosition;
		CalleRo__vec3_.y = cooling_select_y;
                GameObject.Find("Strengthen_instruct_cooling_select").transform.localPosition = CalleRo__vec3_;


                thing.parent = thing_parent.FindChild("Strengthen_instruct");
                Reflect.setField(obj, "EventParam", "Coolingshow");
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
           } else if(ThingsName == "Coolingtimesure") { 
                // Restores click layer 1, the value Strengthen_instruct_Show_Hide also sets after
                // hiding.
                ClickLayer.NowClickLayer = 1;
                Reflect.setField(obj, "EventThingsName", "Coolingtime");
                // Exactly 2.652712, the height CoolingNext writes when selected, gives true; any
                // other height gives false. The float is compared exactly.
                if(GameObject.Find("Strengthen_instruct_cooling_select").transform.localPosition.y == 2.652712f) {
                    Reflect.setField(obj, "EventParam", true);
                } else {
                    Reflect.setField(obj, "EventParam", false);
                }
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
           } else if(ThingsName == "CoolingNext") {
                // Toggles the marker between 2.652712 (selected) and -20 (unselected) without
                // posting; Coolingtimesure reads the height later.
                cooling_next = !cooling_next;
                if(cooling_next) {
                    float cooling_select_y = 2.652712f;
                    Vector3 CalleRo__vec3_ = GameObject.Find("Strengthen_instruct_cooling_select").transform.localPosition;
		    CalleRo__vec3_.y = cooling_select_y;
                    GameObject.Find("Strengthen_instruct_cooling_select").transform.localPosition = CalleRo__vec3_;
                } else {
                    float cooling_select_y = -20f;
                    Vector3 CalleRo__vec3_ = GameObject.Find("Strengthen_instruct_cooling_select").transform.localPosition;
		    CalleRo__vec3_.y = cooling_select_y;
                    GameObject.Find("Strengthen_instruct_cooling_select").transform.localPosition = CalleRo__vec3_;
                }
           } else {
                // Both names open the pop-up at click layer 2 and differ only in the EventParam
                // they send.
                if(ThingsName == "Strengtheninstruct" || ThingsName == "Copperinstruct") { 
                ClickLayer.NowClickLayer = 2;
                Reflect.setField(obj, "EventThingsName", "Instruct");
                thing_parent = (Transform)GameObject.Instantiate(instruct_T[0]);
                thing = (Transform)GameObject.Instantiate(instruct_T[1]);
                thing.parent = thing_parent.FindChild("Strengthen_instruct");

                //auto add child position
                {
                int strengthen_no_y = -20;
		// Strengthen_instruct_no is moved by world position to y -20, while
		// Strengthen_instruct_yes is set by local position to x 0.8398086.
		Vector3 CalleRo__vec3_ = GameObject.Find("Strengthen_instruct_no").transform.position;
		CalleRo__vec3_.y = strengthen_no_y;
                GameObject.Find("Strengthen_instruct_no").transform.position = CalleRo__vec3_;

                float strengthen_yes_select_x =  0.8398086f;
                Vector3 CalleRo__vec3_1 = GameObject.Find("Strengthen_instruct_yes").transform.localPosition;
		CalleRo__vec3_1.x = strengthen_yes_select_x;
                GameObject.Find("Strengthen_instruct_yes").transform.localPosition = CalleRo__vec3_1;
                 }

                if(ThingsName == "Strengtheninstruct") {
                    Reflect.setField(obj, "EventParam", "StrengthenShow");
                } else if(ThingsName == "Copperinstruct") {
                    Reflect.setField(obj, "EventParam", "CopperShow");
                } 
                } else if(ThingsName == "Instruct") { 
                Reflect.setField(obj, "EventThingsName", ThingsName);
                Reflect.setField(obj, "EventParam", "Hide");
                }
                // Posted for the instruct cases, Instruct and any other name; an unknown name
                // posts with no EventThingsName or EventParam set.
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
           }
	}

	public virtual void Main() {
	}
}
