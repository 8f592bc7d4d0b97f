/*
 * Handles a click on a hero head in the level-select window. It finds GameLevelsSelect two levels
 * up and picks the HeroInfo entry matching its ButtonName (EASY 0, NORMAL 1, HARD 2). It then
 * branches on Mark: Mark 1 clones an explain window and posts the entry to it, and Mark 2 posts an
 * Equip event carrying the index. GameLevelsSelect sets both ButtonName and Mark when it builds
 * the item.
 */
using System;
using haxe.lang;

[System.SerializableAttribute]
public class GameLevlsSelect_ClickHead : UnityEngine.MonoBehaviour{
	/// <summary>
	/// Prefab for the explain window; a fresh clone is made on each Mark 1 click.
	/// </summary>
	public UnityEngine.Transform GatherHero_HeroExplain;
	public string ButtonName;
	public int Mark;
	private haxe.lang.DynamicObject _v;
	/// <summary>
	/// The last clone made. It is destroyed before the next one is created, so repeated clicks
	/// leave at most one explain window from this head.
	/// </summary>
	private UnityEngine.Transform gatherHeroExplainTrans;
	public virtual void  on_release()
	{
		haxe.lang.DynamicObject item_v = new haxe.lang.DynamicObject();
		haxe.lang.DynamicObject newEvent = new haxe.lang.DynamicObject();
		int mark = default(int);
		Reflect.setField(newEvent, "EventType", "click");
		// The path assumes the head sits under an item clone, which is itself parented to the
		// GameLevelsSelect object.
		GameLevelsSelect s_p = ((GameLevelsSelect) (((UnityEngine.Component) (((UnityEngine.Component) (this.transform.parent.parent))) ).GetComponent("GameLevelsSelect")) );
		object AllHeroInfo = s_p.AllHeroInfo;
		// With any other ButtonName, item_v stays an empty object and mark stays 0.
		if (this.ButtonName == "EASY") {
			item_v = ((haxe.lang.DynamicObject) (global::Boo.Lang.Runtime.RuntimeServices.Coerce(HxArray.getChildByIndex((global::UnityScript.Lang.Array) (global::Boo.Lang.Runtime.RuntimeServices.Coerce(AllHeroInfo, typeof(global::UnityScript.Lang.Array))) , 0), typeof(haxe.lang.DynamicObject))) );
			mark = 0;
		}
		else if (this.ButtonName == "NORMAL") {
			item_v = ((haxe.lang.DynamicObject) (global::Boo.Lang.Runtime.RuntimeServices.Coerce(HxArray.getChildByIndex((global::UnityScript.Lang.Array) (global::Boo.Lang.Runtime.RuntimeServices.Coerce(AllHeroInfo, typeof(global::UnityScript.Lang.Array))) , 1), typeof(haxe.lang.DynamicObject))) );
			mark = 1;
		}
		else if (this.ButtonName == "HARD") {
			item_v = ((haxe.lang.DynamicObject) (global::Boo.Lang.Runtime.RuntimeServices.Coerce(HxArray.getChildByIndex((global::UnityScript.Lang.Array) (global::Boo.Lang.Runtime.RuntimeServices.Coerce(AllHeroInfo, typeof(global::UnityScript.Lang.Array))) , 2), typeof(haxe.lang.DynamicObject))) );
			mark = 2;
		}
		// Any Mark other than 1 or 2 posts nothing.
		if (this.Mark == 1) {
			Reflect.setField(newEvent, "EventNode", "GatherHero");
			Reflect.setField(newEvent, "EventFrom", "UIGatherHero");
			Reflect.setField(newEvent, "EventThingsName", "Explain");
			if (this.gatherHeroExplainTrans) {
				UnityEngine.Object.DestroyImmediate(((UnityEngine.GameObject) (((UnityEngine.Component) (this.gatherHeroExplainTrans)).gameObject)));
			}
			Reflect.setField(newEvent, "EventParam", item_v);
			// The clone is made before the notifications are posted, so it already exists to
			// receive on_HxGatherHeroExplain and then the Show request.
			this.gatherHeroExplainTrans = ((UnityEngine.Transform) (UnityEngine.Object.Instantiate(this.GatherHero_HeroExplain)) );
			NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGatherHeroExplain", newEvent);
			haxe.lang.DynamicObject newEvent1 = new haxe.lang.DynamicObject();
			Reflect.setField(newEvent1, "EventType", "click");
			Reflect.setField(newEvent1, "EventNode", "GatherHero");
			Reflect.setField(newEvent1, "EventFrom", "UIGatherHeroExplain");
			Reflect.setField(newEvent1, "EventThingsName", "Show");
			NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGatherHeroExplainShowClose", newEvent1);
		}
		else if (this.Mark == 2) {
			Reflect.setField(newEvent, "EventNode", "GameLevelsSelect");
			Reflect.setField(newEvent, "EventFrom", "UIGameLevelsSelect");
			Reflect.setField(newEvent, "EventThingsName", "Equip");
			// Sends the index (0 to 2), not the entry itself.
			Reflect.setField(newEvent, "EventParam", mark);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", newEvent);
		}
	}
	
	public virtual void  Main()
	{
	}
	
	public GameLevlsSelect_ClickHead()
	{
	}
}
