/*
 * Handles the release of a button inside a reward entry, chosen by ButtonName. It reads the entry
 * index from the parent's GateRewardItem and posts a main_on_event click carrying it. "Hero" also
 * instantiates the explanation prefab. "Receive" first copies the entry's head sprite position,
 * head flag and hero details into the GameLevelsReward two levels up. Unmatched names post
 * nothing.
 */
using System;
using haxe.lang;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class GameLevelsReward_Button : MonoBehaviour
{
	public string ButtonName;
	
	public Transform Gamelevels_HeroExplain;
	
	private int Index = 0;
	
	public virtual void on_release()
	{
		// Assumes the button's direct parent is the entry carrying GateRewardItem.
		GateRewardItem gateItem = ((GateRewardItem) ((Component) ((Component) this).gameObject.transform.parent).GetComponent("GateRewardItem"));
		Index = gateItem.Index;
		DynamicObject _actEv = new DynamicObject();
		Reflect.setField(_actEv, "EventType", "click");
		Reflect.setField(_actEv, "EventNode", "GameLevels");
		Reflect.setField(_actEv, "EventFrom", "UIGameLevelsReward");
		Reflect.setField(_actEv, "EventParam", Index);
		object buttonName = ButtonName;
		if (RuntimeServices.EqualityOperator(buttonName, "Equip"))
		{
			Reflect.setField(_actEv, "EventThingsName", "Equip");
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _actEv);
		}
		else if (RuntimeServices.EqualityOperator(buttonName, "Hero"))
		{
			Reflect.setField(_actEv, "EventThingsName", "Hero");
			UnityEngine.Object.Instantiate(this.Gamelevels_HeroExplain);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _actEv);
		}
		else if (RuntimeServices.EqualityOperator(buttonName, "Receive"))
		{
			// Assumes the grandparent holds GameLevelsReward, so the button must stay nested
			// entry-under-window.
			GameLevelsReward gamelevelsreward = ((GameLevelsReward) ((Component) ((Component) this).transform.parent.parent).GetComponent("GameLevelsReward"));
			gamelevelsreward.Index = this.Index;
			gamelevelsreward.headBoo = gateItem.isHead;
			Transform currentItem = ((Component) this).gameObject.transform.parent;
			The_2D_Tile_Sprite_MeshUV itemMeshUV = ((The_2D_Tile_Sprite_MeshUV) ((Component) currentItem.FindChild("Reward_HeroHead")).GetComponent("The_2D_Tile_Sprite_MeshUV"));
			Reflect.setField(gamelevelsreward.EffectPos, "SpriteX", itemMeshUV.SpriteX);
			Reflect.setField(gamelevelsreward.EffectPos, "SpriteY", itemMeshUV.SpriteY);
			GateRewardItem gateRewardItem = ((GateRewardItem) ((Component) currentItem).GetComponent("GateRewardItem"));
			// Concatenating with string.Empty turns each field into a string, and a null field
			// becomes an empty string.
			gamelevelsreward.set_effect_info(Reflect.field(gateRewardItem.EffectInfo, "HeroName") + string.Empty, Reflect.field(gateRewardItem.EffectInfo, "Geste") + string.Empty, Reflect.field(gateRewardItem.EffectInfo, "Quality") + string.Empty);
			Reflect.setField(_actEv, "EventThingsName", "Receive");
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _actEv);
		}
	}
}
