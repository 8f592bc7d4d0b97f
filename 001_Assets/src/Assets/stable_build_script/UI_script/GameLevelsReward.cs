/*
 * Builds a reward window with one entry per difficulty and reacts to notifications instead of
 * direct calls. Awake registers on_HxGameLevelsRewardt_Init. An "Init" event rebuilds the entries
 * from an array of dynamic objects. A "ReciveReward" event either spawns a hero-head effect or
 * posts a Hide event. GameLevelsReward_Button fills Index, headBoo, EffectPos and the effect
 * strings before posting its Receive click, and the effect built here reads that state. AllReward
 * keeps the spawned entries so that each rebuild can first remove the old ones.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using haxe.lang;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class GameLevelsReward : GatherHero_Hero_Info_Base
{
	/// <summary>
	/// Only element 2 is read here, for the claimable receive button, so the array needs at least
	/// three entries.
	/// </summary>
	public Material[] ButtonMaterial;
	/// <summary>
	/// Prefab cloned once per reward entry. It must carry a GateRewardItem component and the named
	/// children looked up in InitGameLevelReward.
	/// </summary>
	public Transform GateRewardItem;
	/// <summary>
	/// Prefab instantiated on receive. Its child "HeadEffect_SH" is the node that is configured and
	/// positioned.
	/// </summary>
	public Transform HeadEffect_fix;
	public Transform HeadEffect;
	/// <summary>
	/// Written by the Receive button before it posts its click. Index sets the effect's vertical
	/// slot, and headBoo decides between showing the effect and closing the window.
	/// </summary>
	public int Index = 0;
	public bool headBoo = false;
	
	/// <summary>
	/// Holds SpriteX and SpriteY copied from the clicked entry's hero head sprite. The receive
	/// effect reuses them.
	/// </summary>
	public DynamicObject EffectPos = new DynamicObject();
	public Material[] TextMaterials;
	
	/// <summary>
	/// Transforms of the spawned entries, destroyed and cleared by destoryRewardList.
	/// </summary>
	private ArrayList AllReward = new ArrayList();
	
	/// <summary>
	/// The "HeadEffect_SH" child of the latest spawned effect. It is destroyed before another
	/// effect is created.
	/// </summary>
	private Transform CreateHeadEffect;
	
	private string EffectName;
	
	private string EffectCostPoint;
	
	private string EffectQuality;
	
	private Common_Param_function Commo;
	
	/// <summary>
	/// Runs base setup first, then caches Commo for get_Materials_Grade_text. The observer is
	/// registered by method name, so the handler name must stay unchanged.
	/// </summary>
	public override void Awake()
	{
		base.Awake();
		Commo = Common_Param_function.Instance();
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameLevelsRewardt_Init");
	}
	
	/// <summary>
	/// Stores the hero name, cost and quality strings shown on the next receive effect, without
	/// validating them.
	/// </summary>
	public virtual void set_effect_info(string _name, string _point, string _quality)
	{
		EffectName = _name;
		EffectCostPoint = _point;
		EffectQuality = _quality;
	}

	/// <summary>
	/// Runs as a coroutine so the receive path can wait before posting PlayReceiveAnimation. Event
	/// names other than "Init" and "ReciveReward" are ignored, and the senders must use this exact
	/// spelling.
	/// </summary>
	public IEnumerator on_HxGameLevelsRewardt_Init(Notification e)
	{
		bool boo = false;
		
		object eventName = Reflect.field(e.data, "EventThingsName");
		if (RuntimeServices.EqualityOperator(eventName, "Init"))
		{
			InitGameLevelReward(e);
		}
		else
		{
			if (RuntimeServices.EqualityOperator(eventName, "ReciveReward"))
			{
				// EventParam is unboxed as a boolean. The effect is shown only when it is true and
				// the clicked entry has a head; otherwise a Hide event closes the window.
				boo = RuntimeServices.UnboxBoolean(Reflect.field(e.data, "EventParam"));
				if (boo && this.headBoo)
				{
					if (this.CreateHeadEffect)
					{
						UnityEngine.Object.DestroyObject(this.CreateHeadEffect.gameObject);
					}
					Transform headEffect_fix = (Transform) UnityEngine.Object.Instantiate(this.HeadEffect_fix);
					this.CreateHeadEffect = headEffect_fix.Find("HeadEffect_SH");
					The_2D_Tile_Sprite_MeshUV headEffectMeshUV = null;
					headEffectMeshUV = (The_2D_Tile_Sprite_MeshUV) this.CreateHeadEffect.gameObject.GetComponent("The_2D_Tile_Sprite_MeshUV");
					headEffectMeshUV.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(this.EffectPos, "SpriteX"));
					headEffectMeshUV.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(this.EffectPos, "SpriteY"));
					headEffectMeshUV.set_mesh_uv();
					Transform headEffectName_t = this.CreateHeadEffect.Find("HeadEffect_SH_Name");
					TextMesh headEffectName = (TextMesh) ((Component) headEffectName_t).GetComponent(typeof(TextMesh));
					headEffectName.text = this.EffectName;
					TextMesh headEffectPoint = (TextMesh) ((Component) this.CreateHeadEffect.Find("HeadEffect_SH_Need_Count_Text")).GetComponent(typeof(TextMesh));
					headEffectPoint.text = this.EffectCostPoint;
					// The quality sprite is set inside get_Materials_Grade_text, and the material
					// it returns is applied to the name text's renderer.
					Transform headEffectQuality_T = this.CreateHeadEffect.Find("HeadEffect_SH_Score");
					((Component) headEffectName_t).renderer.material = this.get_Materials_Grade_text(headEffectQuality_T, this.EffectQuality);
					// X is fixed, while Y stacks by Index: Index 0 gives 0.8714151 and Index 2
					// gives 0.8714151 + 2 × 1.3228478 = 3.5171107.
					float n = 5.045057f;
					var effectPosX = this.CreateHeadEffect.localPosition;
					effectPosX.x = n;
					this.CreateHeadEffect.localPosition = effectPosX;
					n = 0.8714151f + 1.3228478f * this.Index;
					var effectPosY = this.CreateHeadEffect.localPosition;
					effectPosY.y = n;
					this.CreateHeadEffect.localPosition = effectPosY;
					// The 0.3 s wait delays PlayReceiveAnimation until after the effect is placed.
					yield return new WaitForSeconds(0.3f);
					NotificationCenter.DefaultCenter().PostNotification(this, "PlayReceiveAnimation");
				}
				else
				{
					// Builds the same Hide click event that GameLevelsReward_Button_CloseWin
					// posts.
					DynamicObject _closeEv = new DynamicObject();
					Reflect.setField(_closeEv, "EventType", "click");
					Reflect.setField(_closeEv, "EventNode", "GameLevels");
					Reflect.setField(_closeEv, "EventFrom", "UIGameLevelsReward");
					Reflect.setField(_closeEv, "EventThingsName", "Hide");
					Reflect.setField(_closeEv, "EventParam", null);
					NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _closeEv);
				}
			}
		}
	}

	/// <summary>
	/// Expects EventParam to be an array of dynamic objects. Old entries are removed first so that
	/// repeated Init events do not stack clones; an empty array leaves no entries. Each entry gets
	/// its Index and EffectInfo stored on its GateRewardItem for the button script, then its
	/// background, progress text, receive state, equipment and head sprites, and finally its
	/// position at the matching itemPoint child.
	/// </summary>
	public virtual void InitGameLevelReward(Notification e)
	{
		object RewardInfo = Reflect.field(e.data, "EventParam");
		destoryRewardList();
		int RewardNum = HxArray.getLength((Array) RewardInfo);
		DynamicObject cur_obj = new DynamicObject();
		int CurrentGate = 0;
		int TotalGate = 0;
		TextMesh RewardItem_tf = null;
		The_2D_Tile_Sprite_MeshUV Reward_eq = null;
		The_2D_Tile_Sprite_MeshUV Reward_head = null;
		TextMesh Receive_Tf = null;
		The_2D_Tile_Sprite_MeshUV Reward_mesh_obj = null;
		GuiButton Rew_button = null;
		GateRewardItem gateItem = null;
		The_2D_Tile_Sprite_MeshUV BgMeshUV = null;
		for (int i = 0; i < RewardNum; i++)
		{
			cur_obj = ((DynamicObject) HxArray.getChildByIndex((Array) RewardInfo, i));
			Transform clone = (Transform) UnityEngine.Object.Instantiate(this.GateRewardItem);
			clone.parent = ((Component) this).gameObject.transform;
			gateItem = ((GateRewardItem) ((Component) clone).gameObject.GetComponent("GateRewardItem"));
			gateItem.Index = i;
			gateItem.EffectInfo = cur_obj;
			CurrentGate = RuntimeServices.UnboxInt32(Reflect.field(cur_obj, "CurrentGate"));
			TotalGate = RuntimeServices.UnboxInt32(Reflect.field(cur_obj, "TotalGate"));
			BgMeshUV = ((The_2D_Tile_Sprite_MeshUV) ((Component) clone.FindChild("Reward_Bg")).GetComponent("The_2D_Tile_Sprite_MeshUV"));
			// Only indices 0–2 get a difficulty label and a background offset, spaced 209 apart in
			// SpriteX (for example i = 1 gives 209, 400). Later entries keep the prefab's sprite
			// coordinates, though set_mesh_uv still runs.
			if (i == 0)
			{
				((Component) clone.FindChild("Reward_Tf_easy")).renderer.enabled = true;
				BgMeshUV.SpriteX = 0;
				BgMeshUV.SpriteY = 400;
			}
			else
			{
				if (i == 1)
				{
					((Component) clone.FindChild("Reward_Tf_normal")).renderer.enabled = true;
					BgMeshUV.SpriteX = 209;
					BgMeshUV.SpriteY = 400;
				}
				else
				{
					if (i == 2)
					{
						((Component) clone.FindChild("Reward_Tf_hard")).renderer.enabled = true;
						BgMeshUV.SpriteX = 418;
						BgMeshUV.SpriteY = 400;
					}
				}
			}
			BgMeshUV.set_mesh_uv();
			RewardItem_tf = (TextMesh) ((Component) clone.FindChild("RewardProgress_Text")).GetComponent(typeof(TextMesh));
			// Equal counts show the plain progress; otherwise a suffix is appended. The Receive ==
			// 1 branch below overwrites this text.
			if (CurrentGate == TotalGate)
			{
				RewardItem_tf.text = "故事通关进度：" + CurrentGate + "/" + TotalGate;
			}
			else
			{
				RewardItem_tf.text = "故事通关进度：" + CurrentGate + "/" + TotalGate + "（未通关）";
			}
			Receive_Tf = (TextMesh) ((Component) clone.FindChild("Reward_ButtonTf")).GetComponent(typeof(TextMesh));
			// Receive is checked for 0, 1 and 2 only. Any other value leaves the button text and
			// layout as in the prefab.
			if (RuntimeServices.EqualityOperator(Reflect.field(cur_obj, "Receive"), 0))
			{
				int z = 2;
				var lockPos = clone.FindChild("Black_kuang_lock").localPosition;
				lockPos.z = z;
				clone.FindChild("Black_kuang_lock").localPosition = lockPos;
				Receive_Tf.text = "未领取";
			}
			else if (RuntimeServices.EqualityOperator(Reflect.field(cur_obj, "Receive"), 1))
			{
				// The claimable state sets the button's click layer to 1, swaps in material 2,
				// re-cuts its sprite and rescales it.
				Rew_button = (GuiButton) ((Component) clone.FindChild("Reward_Button_Receive")).GetComponent("GuiButton");
				Rew_button.MyClickLayer = 1;
				((Component) (MeshRenderer) ((Component) clone.FindChild("Reward_Button_Receive")).GetComponent(typeof(MeshRenderer))).renderer.material = this.ButtonMaterial[2];
				Reward_mesh_obj = ((The_2D_Tile_Sprite_MeshUV) ((Component) clone.FindChild("Reward_Button_Receive")).GetComponent("The_2D_Tile_Sprite_MeshUV"));
				Reward_mesh_obj.SpriteX = 310;
				Reward_mesh_obj.SpriteY = 455;
				Reward_mesh_obj.SpriteWidth = 154;
				Reward_mesh_obj.SpriteHeight = 57;
				Reward_mesh_obj.set_mesh_uv();
				var buttonScaleX = ((Component) clone.FindChild("Reward_Button_Receive")).transform.localScale;
				buttonScaleX.x = 1.203125f;
				((Component) clone.FindChild("Reward_Button_Receive")).transform.localScale = buttonScaleX;
				var buttonScaleY = ((Component) clone.FindChild("Reward_Button_Receive")).transform.localScale;
				buttonScaleY.y = 0.4453125f;
				((Component) clone.FindChild("Reward_Button_Receive")).transform.localScale = buttonScaleY;
				Receive_Tf.text = "领 取";
				RewardItem_tf.text = "故事通关进度：" + CurrentGate + "/" + TotalGate + "（可领取）";
			}
			else if (RuntimeServices.EqualityOperator(Reflect.field(cur_obj, "Receive"), 2))
			{
				Receive_Tf.text = "已领取";
			}
			Reward_eq = ((The_2D_Tile_Sprite_MeshUV) ((Component) clone.FindChild("Reward_Equipment")).GetComponent("The_2D_Tile_Sprite_MeshUV"));
			Reward_eq.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(cur_obj, "Equip"), "X"));
			Reward_eq.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(cur_obj, "Equip"), "Y"));
			Reward_eq.set_mesh_uv();
			// A non-null Head marks the entry as isHead, which the Receive button later copies
			// into headBoo. Without a head, the image is moved to world x 100 rather than hidden.
			if (!RuntimeServices.EqualityOperator(Reflect.field(cur_obj, "Head"), null))
			{
				gateItem.isHead = true;
				Reward_head = ((The_2D_Tile_Sprite_MeshUV) ((Component) clone.FindChild("Reward_HeroHead")).GetComponent("The_2D_Tile_Sprite_MeshUV"));
				Reward_head.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(cur_obj, "Head"), "X"));
				Reward_head.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(cur_obj, "Head"), "Y"));
				Reward_head.set_mesh_uv();
			}
			else
			{
				Transform headImg = clone.FindChild("Reward_HeroHead");
				int qq = 100;
				var headPos = headImg.position;
				headPos.x = qq;
				headImg.position = headPos;
			}
			AllReward.Add(clone);
			// Requires children named itemPoint0, itemPoint1, … under this object. Only x and y
			// are copied, so the clone keeps its own z.
			Transform clonepoint = ((Component) ((Component) this).gameObject.transform.FindChild("itemPoint" + i)).transform;
			var clonePosX = clone.localPosition;
			clonePosX.x = clonepoint.localPosition.x;
			clone.localPosition = clonePosX;
			var clonePosY = clone.localPosition;
			clonePosY.y = clonepoint.localPosition.y;
			clone.localPosition = clonePosY;
		}
	}

	/// <summary>
	/// Destroys each stored entry immediately, then clears the list so indices restart at zero.
	/// </summary>
	public virtual void destoryRewardList()
	{
		for (int i = 0; i < this.AllReward.Count; i++)
		{
			Transform p = this.AllReward[i] as Transform;
			UnityEngine.Object.DestroyImmediate(p.gameObject);
		}
		this.AllReward.Clear();
	}

	/// <summary>
	/// The material always comes from Commo by colour name. The grade sprite is updated only when
	/// the transform and its component exist; for example, "3" gives sprite 126, 307 and "Purple".
	/// An unmatched grade keeps the old coordinates but still calls set_mesh_uv.
	/// </summary>
	public virtual Material get_Materials_Grade_text(Transform grade_obj, string _param)
	{
		The_2D_Tile_Sprite_MeshUV gradeMeshUV = null;
		Material gradeMaterial = Commo.get_text_color(setColorText(_param));
		if (grade_obj)
		{
			gradeMeshUV = ((The_2D_Tile_Sprite_MeshUV) grade_obj.GetComponent("The_2D_Tile_Sprite_MeshUV"));
			if (gradeMeshUV)
			{
				object grade = _param;
				if (RuntimeServices.EqualityOperator(grade, "1"))
				{
					gradeMeshUV.SpriteX = 4;
					gradeMeshUV.SpriteY = 307;
				}
				else if (RuntimeServices.EqualityOperator(grade, "2"))
				{
					gradeMeshUV.SpriteX = 66;
					gradeMeshUV.SpriteY = 307;
				}
				else if (RuntimeServices.EqualityOperator(grade, "3"))
				{
					gradeMeshUV.SpriteX = 126;
					gradeMeshUV.SpriteY = 307;
				}
				else if (RuntimeServices.EqualityOperator(grade, "4"))
				{
					gradeMeshUV.SpriteX = 187;
					gradeMeshUV.SpriteY = 307;
				}
				else if (RuntimeServices.EqualityOperator(grade, "5"))
				{
					gradeMeshUV.SpriteX = 249;
					gradeMeshUV.SpriteY = 307;
				}
				else if (RuntimeServices.EqualityOperator(grade, "6"))
				{
					gradeMeshUV.SpriteX = 310;
					gradeMeshUV.SpriteY = 307;
				}
				gradeMeshUV.set_mesh_uv();
			}
		}
		return gradeMaterial;
	}

	/// <summary>
	/// Maps "1" through "6" to colour names. Any other value, including null, returns null.
	/// </summary>
	public virtual string setColorText(string para)
	{
		string colorName = null;
		object grade = para;
		if (RuntimeServices.EqualityOperator(grade, "1"))
		{
			colorName = "Green";
		}
		else
		{
			if (RuntimeServices.EqualityOperator(grade, "2"))
			{
				colorName = "Blue";
			}
			else
			{
				if (RuntimeServices.EqualityOperator(grade, "3"))
				{
					colorName = "Purple";
				}
				else
				{
					if (RuntimeServices.EqualityOperator(grade, "4"))
					{
						colorName = "Orange";
					}
					else
					{
						if (RuntimeServices.EqualityOperator(grade, "5"))
						{
							colorName = "Red";
						}
						else
						{
							if (RuntimeServices.EqualityOperator(grade, "6"))
							{
								colorName = "Gold";
							}
						}
					}
				}
			}
		}
		return colorName;
	}
}
