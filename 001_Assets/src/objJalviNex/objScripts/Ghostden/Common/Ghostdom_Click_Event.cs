/*
 * Turns a button release into events for the Ghostlands screen. on_release fills one shared event
 * object with the inspector-set EventThingsName, then the switch may adjust it, move panels aside,
 * set ClickLayer.NowClickLayer or stop early. Cases that fall through post the event on
 * main_on_event. Buttons also hand state to each other: EnterTip writes its passId into the
 * confirm button found under EnterTip_T, and set_index_up and set_index_down set the value that
 * TurnPage sends.
 */
using System;

[Serializable]
public class Ghostdom_Click_Event : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Created once in Awake and reused on every release; each field is rewritten at the start of
	/// on_release, so nothing carries over between clicks.
	/// </summary>
	private haxe.lang.DynamicObject ev;
	public string EventThingsName;
	public UnityEngine.Transform DragBackObj;
	public UnityEngine.Transform EnterTip_T;
	/// <summary>
	/// 0 after Awake, then 1 or -1 after the setters; sent as EventParam for TurnPage.
	/// </summary>
	private int index;
	public string passId;
	public bool isTip;
	public bool anOtherIsTip;
	private Slip BackSlip;
	public UnityEngine.Transform Ranking_cut_set_parent;
	public void Awake()
	{
		ev = new haxe.lang.DynamicObject();
		index = 0;
		isTip = false;
		anOtherIsTip = false;
	}
	
	private void delete_all_people_in_scene() {
		// The count is read once because each DestroyImmediate detaches a child at once, which
		// shrinks childCount and moves the next child to index 0.
		int num = Ranking_cut_set_parent.childCount;
		for (int i = 0; i < num; i++) {
			UnityEngine.Transform child = ((UnityEngine.Component)(Ranking_cut_set_parent)).transform.GetChild(0);
			UnityEngine.Object.DestroyImmediate(((UnityEngine.Transform)(child)).gameObject);
		}
	}
	
	public void set_index_up() => index = 1;
	public void set_index_down() => index = -1;
	public int get_index() => index;
	public void set_passId(string id) => passId = id;
	public string get_passId() => passId;
	public void on_release()
	{
		var re = true;
		var me = this;
		Reflect.setField(ev, "EventType", "click");
		Reflect.setField(ev, "EventNode", "Ghostlands");
		Reflect.setField(ev, "EventFrom", "UIGhostlands");
		Reflect.setField(ev, "EventThingsName", EventThingsName);
		// Cleared here so that a passId from an earlier Enter click is not sent again.
		Reflect.setField(ev, "EventParam", null);
		switch (EventThingsName)
		  {
		// Both explain cases post to ghost_tips instead and return before main_on_event.
		case "ExplainShow":  
			NotificationCenter.DefaultCenter().PostNotification(this, "ghost_tips", ev);
			return;
case "ExplainHide":  
			NotificationCenter.DefaultCenter().PostNotification(this, "ghost_tips", ev);
			return;
// Hiding moves the parent panel to a fixed far position instead of deactivating it, and returns
// input to click layer 1.
case "RewardListHide":  
			(((UnityEngine.Transform)(this.transform)).parent as UnityEngine.Transform).localPosition = new UnityEngine.Vector3(-100, -100, -100);
			ClickLayer.NowClickLayer = 1;
			break;
case "GhostdomRankHide":  
			(((UnityEngine.Transform)(this.transform)).parent as UnityEngine.Transform).localPosition = new UnityEngine.Vector3(-100, -100, -100);
			ClickLayer.NowClickLayer = 1;
			me.delete_all_people_in_scene();
			break;
case "TurnPage":  
			Reflect.setField(ev, "EventParam", index);
			break;
case "EnterTip":  
			// With no DragBackObj set, the case just posts EnterTip with a null parameter; if the
			// Slip refuses the click, nothing is posted.
			if (DragBackObj != null) {
				BackSlip = ((Slip)(DragBackObj).GetComponent("Slip"));
				if (BackSlip.is_btn_on_back_can_click()) {
					// The Ghostdom_init controller is looked up exactly six parents above this
					// button.
					var father = (this.transform.parent.parent.parent.parent.parent.parent as UnityEngine.Transform);
					var ctrl = ((Ghostdom_init)(father).GetComponent("Ghostdom_init"));
					var backSr = ((Ghostdom_Click_Event)((EnterTip_T.Find("Ghostlands_enter_tip_tip_sure") as UnityEngine.Transform)).GetComponent("Ghostdom_Click_Event"));
					backSr.set_passId(passId);
					// When isTip is set and enterNum is above 0, the confirm tip is shown at
					// (0,0,10) and layer 2 is set, but the event still posts as EnterTip.
					// Otherwise it is renamed Enter and carries passId directly.
					if (isTip == re && ctrl.enterNum > 0) {
						ClickLayer.NowClickLayer = 2;
						EnterTip_T.localPosition = new UnityEngine.Vector3(0, 0, 10);
					}
					else {
						Reflect.setField(ev, "EventThingsName", "Enter");
						Reflect.setField(ev, "EventParam", passId);
					}
				}
				else return;
			}
			break;
case "Enter":  
			Reflect.setField(ev, "EventParam", passId);
			break;
case "CannelEnter":  
			ClickLayer.NowClickLayer = 1;
			EnterTip_T.localPosition = new UnityEngine.Vector3(-1000, -1000, -1000);
			break;
// Renamed to ReceiveLayerReward when the controller reports isGetlayerReward equal to 1; any other
// value posts LayerRewardTips.
case "LayerRewardTips":  
			var pltx = ((Ghostdom_init)((this.transform.parent.parent as UnityEngine.Transform)).GetComponent("Ghostdom_init"));
			if (pltx.isGetlayerReward == 1) Reflect.setField(ev, "EventThingsName", "ReceiveLayerReward");
			break;
case "ReceiveStarReward":  
			Reflect.setField(ev, "EventParam", passId);
			break;
case "LayerRewardTipsHide":  
			(((UnityEngine.Transform)(this.transform)).parent as UnityEngine.Transform).localPosition = new UnityEngine.Vector3(100, -1000, 0);
			ClickLayer.NowClickLayer = 1;
			break;
		 case "Hide":  
			break;
		 case "BuyCount":  
			(((UnityEngine.Transform)(this.transform)).parent as UnityEngine.Transform).localPosition = new UnityEngine.Vector3(-100, -100, -100);
			ClickLayer.NowClickLayer = 1;
			break;
// BuyCount also hides its panel and then posts, but Cannel returns without posting.
case "Cannel":  
			(((UnityEngine.Transform)(this.transform)).parent as UnityEngine.Transform).localPosition = new UnityEngine.Vector3(-100, -100, -100);
			ClickLayer.NowClickLayer = 1;
			return;
		 default: 
			break;
		 }
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
	}
	
}
