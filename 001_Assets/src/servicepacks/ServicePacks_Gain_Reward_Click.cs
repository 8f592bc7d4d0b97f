/*
 * Posts a "GainReward"-style click event to main_on_event. The payload is this button's RewardId,
 * which Set_Item_Data sets from the reward row's Id.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class ServicePacks_Gain_Reward_Click : MonoBehaviour
{
	public object RewardId;
	public String EventThingsName;
	public Transform ServicePacks_Series_Cards_Nums_txt_T;

	public ServicePacks_Gain_Reward_Click ()
	{
		EventThingsName = "GainReward";
	}

	public virtual void on_release ()
	{
		// Only "GainCardReward" with a linked text transform overrides RewardId. In that case
		// RewardId becomes the current TextMesh string, so the posted parameter is text rather
		// than the stored Id.
		if (EventThingsName == "GainCardReward" && ServicePacks_Series_Cards_Nums_txt_T) {
			TextMesh TxtMeshJs = (TextMesh) ServicePacks_Series_Cards_Nums_txt_T.GetComponent (typeof(TextMesh));
			RewardId = TxtMeshJs.text;
		}
		DynamicObject EventData = new DynamicObject ();
		Reflect.setField (EventData, "EventType", "click");
		Reflect.setField (EventData, "EventNode", "ServicePacks");
		Reflect.setField (EventData, "EventFrom", "UIServicePacks");
		Reflect.setField (EventData, "EventParam", RewardId);
		Reflect.setField (EventData, "EventThingsName", EventThingsName);
		NotificationCenter.DefaultCenter ().PostNotification (this, "main_on_event", EventData);
	}

	public virtual void Main ()
	{
	}
}
