/*
 * Handles a left-side type button. It clears the reward rows and tabs, highlights this button
 * among the seven type buttons, then either shows the special-instructions prefab or posts the
 * button's ThingsName to main_on_event. ServicePacksObject must hold ServicePacks_Init, whose
 * public helpers do the resetting.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class ServicePacks_Row_Btns_Click : MonoBehaviour
{
	public Transform Special_Instructions;
	/// <summary>
	/// Index of this button among the type buttons (0 to 6) matched in on_release.
	/// </summary>
	public int SelectNum;
	public String ThingsName;
	/// <summary>
	/// Instance created by this component; it blocks a second instantiation while it exists.
	/// </summary>
	private Transform Special_Instructions_T;
	public GameObject ServicePacksObject;
	private ServicePacks_Init ServicePacksInitJs;

	public ServicePacks_Row_Btns_Click ()
	{
	}

	public virtual void Awake ()
	{
	}

	/** 按钮触发 */
	public virtual void on_release ()
	{
		ServicePacksInitJs = (ServicePacks_Init)ServicePacksObject.GetComponent ("ServicePacks_Init");
		ServicePacks_Rewards_Cut_Set rewardsJs = (ServicePacks_Rewards_Cut_Set)ServicePacksInitJs.ServicePacks_Drag_Part_Content_T.GetComponent ("ServicePacks_Rewards_Cut_Set");
		// The panel is reset before any new data arrives, so stale rows and tabs never stay in
		// view.
		rewardsJs.clean_item (0);
		// Exactly one of the seven buttons, the one whose index equals SelectNum, gets the
		// selected look; the other six get the unselected look.
		for (int j = 0; j < 7; j++) {
			if (j == SelectNum) {
				ServicePacksInitJs.HxServicePacks_Type_Button (j, true, 0, 455, 88, 0);
			} else {
				ServicePacksInitJs.HxServicePacks_Type_Button (j, false, 0, 455, 88, 0);
			}
		}
		ServicePacksInitJs.clean_select_item (0);
		ServicePacksInitJs.init_state ();
		ServicePacksInitJs.set_right_contents (string.Empty);
		if (ThingsName == "Special_Instructions") {
			// Only one special-instructions instance is created per component. A later release
			// does nothing here while Special_Instructions_T is still set.
			if (Special_Instructions_T == null) {
				set_Special_Instructions_contents ();
			}
		} else {
			// Unity names clones with a "(Clone)" suffix, so this removes a special-instructions
			// instance left by any button before the new event is posted.
			if (GameObject.Find ("ServicePacks_Special_Instructions(Clone)")) {
				DestroyImmediate (GameObject.Find ("ServicePacks_Special_Instructions(Clone)"));
			}
			DynamicObject EventData = new DynamicObject ();
			Reflect.setField (EventData, "EventType", "click");
			Reflect.setField (EventData, "EventNode", "ServicePacks");
			Reflect.setField (EventData, "EventFrom", "UIServicePacks");
			Reflect.setField (EventData, "EventThingsName", ThingsName);
			Reflect.setField (EventData, "EventParam", null);
			NotificationCenter.DefaultCenter ().PostNotification (this, "main_on_event", EventData);
		}
	}

	/** 实例化“特殊说明”预设 */
	public virtual void set_Special_Instructions_contents ()
	{
		Vector3 originV = new Vector3 (0, 0, 0);
		Special_Instructions_T = (Transform) Instantiate (Special_Instructions, originV, Quaternion.identity);
		// Parenting under the panel lets ServicePacks_Special_Vertical_Select reach it with the
		// "ServicePacks_Special_Instructions(Clone)/..." paths.
		Special_Instructions_T.parent = ServicePacksObject.transform;
	}

	public virtual void Main ()
	{
	}
}
