/*
 * Handles a release on a button inside one activity list row. It reads the row's data from the
 * Activity_Item component on the parent, and does nothing while the Slip on Slip_t reports it is
 * sliping. A "Head" button opens the explanation prefab and sends it the row's data by
 * notification. A "Button" button either spawns the auto-join confirmation prefab and hands it the
 * activity Id, or posts a "Join" main_on_event with that Id. Activity_CreateList fills in Slip_t
 * for each row.
 */
using UnityEngine;
using Boo.Lang.Runtime;
public class Activity_Button : MonoBehaviour{
	public string ButtonType;
	public GameObject ActivityoExplain;
	public Transform  AutoJoinActivity;
	public Transform  Slip_t;
	private Slip slip_js;
	private Transform autoJoinActivity;
	public virtual void on_release(){
		Transform ActivityItem_T = gameObject.transform.parent;
		Activity_Item ActivityItem_js = (Activity_Item)ActivityItem_T.gameObject.GetComponent("Activity_Item");
		haxe.lang.DynamicObject j_click = new haxe.lang.DynamicObject();
		Reflect.setField(j_click, "EventType"     , "click"    );
		Reflect.setField(j_click, "EventNode"     , "Activity" );
		Reflect.setField(j_click, "EventFrom"     , "UIActivity" );
		// Auto is read before the button type is checked, so it is read for Head clicks too.
		bool auto = RuntimeServices.UnboxBoolean(Reflect.field(ActivityItem_js.ActivityInfo, "Auto"));
		slip_js = (Slip)Slip_t.GetComponent("Slip");
		if(slip_js.IsSliping==false){
			if(ButtonType=="Head"){
				// A Tip of exactly one space means there is nothing to explain, so the head click
				// is ignored.
				if(RuntimeServices.EqualityOperator(Reflect.field(ActivityItem_js.ActivityInfo, "Tip"), " "))
					return;
				// Raises the click layer to 2 while the explanation is open;
				// ActivityoExplain_ClickBox sets it back to 1.
				ClickLayer.NowClickLayer = 2;
				Instantiate( ActivityoExplain);
				Reflect.setField(j_click, "EventThingsName" , "Explain" );
				Reflect.setField(j_click, "EventParam" ,      ActivityItem_js.ActivityInfo );
				// The prefab is instantiated first so its ActivityoExplain Awake has registered
				// for on_showActivity before this notification is posted.
				NotificationCenter.DefaultCenter().PostNotification( this, "on_showActivity",j_click );
				haxe.lang.DynamicObject j_Active_ess = new haxe.lang.DynamicObject();
					Reflect.setField(j_Active_ess, "EventType"     , "click"    );
					Reflect.setField(j_Active_ess, "EventNode"     , "Activity" );
					Reflect.setField(j_Active_ess, "EventFrom"     , "UIActivity" );
					Reflect.setField(j_Active_ess, "EventThingsName" , "Show" );
					Reflect.setField(j_Active_ess, "EventParam" ,     null );
				NotificationCenter.DefaultCenter().PostNotification( this, "on_HxActivityoExplainShowClose",j_Active_ess );
			}
			else if(ButtonType=="Button"){
				if(auto==true){
					// The activity Id reaches the new dialog's AutoJoinActivity_Button through the
					// get_huodong_id broadcast.
					autoJoinActivity =(Transform) Instantiate( AutoJoinActivity);
					ClickLayer.NowClickLayer = 2;
					autoJoinActivity.BroadcastMessage("get_huodong_id", Reflect.field(ActivityItem_js.ActivityInfo, "Id"));
				}
				else{
					// Any open "Daily(Clone)" window is destroyed before the join event is sent.
					if(GameObject.Find("Daily(Clone)")!=null)
						DestroyImmediate(GameObject.Find("Daily(Clone)"));
					Reflect.setField(j_click, "EventThingsName"   , "Join" );
					Reflect.setField(j_click, "EventParam" ,        Reflect.field(ActivityItem_js.ActivityInfo, "Id") );
					NotificationCenter.DefaultCenter().PostNotification( this, "main_on_event",j_click );
				}
			}

		}

	}










	public virtual void Main(){}
}
