/*
 * Fills the hero check panel from notification data. on_HxCheckHero_Init reads Type and Residue
 * from EventParam. Type 1 leaves only the start button and blanks every reward text. Type 2 fills
 * the reward and cost texts, moves the selection box, retextures the balls and shows the reward
 * and change buttons. on_HxCheckHero_RewardInit writes one left-bar row per array element.
 * lastResidueTime and isFirst persist between Init events, so the arrival effect and the ball
 * tween-out replay only on the first Type 2 event or when Residue changes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

[Serializable()]
public class CheckHero_Init : MonoBehaviour
{
		public Transform RewardTab;
		public Transform TipsTab;
		public Transform LeftBar;
		public Transform[] ItemList;
		public Transform SelectBox;
		public Transform RewardBtn;
		public Transform StartBtn;
		public Transform ChangeBtn;
		public Transform Effect;
		public Transform EffectPos;
		public Transform RewardInfoHonorIcon;
		public Transform RewardInfoMoneyIcon;
		/// <summary>
		/// Residue from the previous Init event, compared in the Type 2 branch to decide whether to
		/// replay the arrival effect.
		/// </summary>
		private int lastResidueTime;
		/// <summary>
		/// Stays true until the first Type 2 event, so that event plays the effect even when
		/// Residue equals lastResidueTime's starting value of zero.
		/// </summary>
		private bool isFirst;
		
		public virtual void  Awake ()
		{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxCheckHero_Init");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxCheckHeroShowCloseWin");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxCheckHero_RewardInit");
		isFirst = true;
	}
		
		public virtual void  on_HxCheckHero_Init ( Notification e  )
		{
		// Events with any other EventThingsName return here without touching the panel or
		// lastResidueTime.
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Init")) {
			return ;
		}
		object EventParamObj = Reflect.field(e.data, "EventParam");
		object Type = Reflect.field(EventParamObj, "Type");
		object Residue = Reflect.field(EventParamObj, "Residue");
		TextMesh _tx1 = (TextMesh)((TipsTab.Find("CheckHero_righ_button_text_value")).GetComponent(typeof(TextMesh)));
		// Residue is shown for every Type, turned into text by concatenation.
		_tx1.text = Residue + "";
		object typeValue = Type;
		// Types other than 1 or 2 change only the residue text and lastResidueTime.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(typeValue, 1)) {
			StartBtn.gameObject.SetActive(true);
			RewardBtn.gameObject.SetActive(false);
			SelectBox.gameObject.SetActive(false);
			ChangeBtn.gameObject.SetActive(false);
			RewardInfoHonorIcon.gameObject.SetActive(false);
			RewardInfoMoneyIcon.gameObject.SetActive(false);
			_tx1 = (TextMesh)((TipsTab.Find("CheckHero_righ_cost_gold_value")).GetComponent(typeof(TextMesh)));
			_tx1.text = "";
			_tx1 = (TextMesh)((RewardTab.Find("CheckHero_reward_name")).GetComponent(typeof(TextMesh)));
			_tx1.text = "";
			_tx1 = (TextMesh)((RewardTab.Find("CheckHero_reward_des")).GetComponent(typeof(TextMesh)));
			_tx1.text = "";
			_tx1 = (TextMesh)((RewardTab.Find("CheckHero_reward_geste_value")).GetComponent(typeof(TextMesh)));
			_tx1.text = "";
			_tx1 = (TextMesh)((RewardTab.Find("CheckHero_reward_copper_value")).GetComponent(typeof(TextMesh)));
			_tx1.text = "";
		} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(typeValue, 2)) {
			object CostGold = Reflect.field(EventParamObj, "CostGold");
			object RewardName = Reflect.field(EventParamObj, "RewardName");
			object RewardDesc = Reflect.field(EventParamObj, "RewardDesc");
			object RewardCopper = Reflect.field(EventParamObj, "RewardCopper");
			object RewardGeste = Reflect.field(EventParamObj, "RewardGeste");
			object HeroArr = Reflect.field(EventParamObj, "HeroArr");
			object RewardIndex = Reflect.field(EventParamObj, "RewardIndex");
			RewardInfoHonorIcon.gameObject.SetActive(true);
			RewardInfoMoneyIcon.gameObject.SetActive(true);
			_tx1 = (TextMesh)((RewardTab.Find("CheckHero_reward_name")).GetComponent(typeof(TextMesh)));
			_tx1.text = (string) RewardName;
			TextMesh _tx4 = (TextMesh)((RewardTab.Find("CheckHero_reward_des")).GetComponent(typeof(TextMesh)));
			_tx4.text = (string) RewardDesc;
			TextMesh _tx3 = (TextMesh)((RewardTab.Find("CheckHero_reward_geste_value")).GetComponent(typeof(TextMesh)));
			_tx3.text = RewardGeste + "";
			TextMesh _tx2 = (TextMesh)((RewardTab.Find("CheckHero_reward_copper_value")).GetComponent(typeof(TextMesh)));
			_tx2.text = RewardCopper + "";
			_tx1 = (TextMesh)((TipsTab.Find("CheckHero_righ_cost_gold_value")).GetComponent(typeof(TextMesh)));
			_tx1.text = CostGold + "";
			SelectBox.gameObject.SetActive(true);
			// RewardIndex must unbox to an int, and values outside 0 to 6 leave SelectBox where it
			// was.
			SetGuidePosition(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(RewardIndex));
			SetBallUV(HeroArr);
			StartBtn.gameObject.SetActive(false);
			RewardBtn.gameObject.SetActive(true);
			ChangeBtn.gameObject.SetActive(true);
			// Example: with lastResidueTime 3, a later event with Residue 3 spawns nothing. If
			// Residue arrives as 2, the effect is instantiated at EffectPos and the balls tween
			// out.
			if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lastResidueTime, Residue) || isFirst) {
				Transform go1 = (Transform) UnityEngine.Object.Instantiate(Effect);
				go1.position = EffectPos.position;
				NotificationCenter.DefaultCenter().PostNotification(this, "BallAniTweenOut");
			}
			isFirst = false;
		}
		// This is recorded after Type 1 events too. So a Type 1 followed by a Type 2 with the same
		// Residue replays the effect only while isFirst is still true.
		lastResidueTime = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Residue);
	}
		
		/// <summary>
		/// Places the selection box over one of seven rows, numbered 0 to 6. Only y changes, rising
		/// with n, while x and z stay fixed.
		/// </summary>
		public virtual void  SetGuidePosition ( int n  )
		{
		if (n == 0) {
			SelectBox.localPosition = new Vector3(0.1102878f, -0.2735223f, 5f);
		} else if (n == 1) {
			SelectBox.localPosition = new Vector3(0.1102878f, 0.319747f, 5f);
		} else if (n == 2) {
			SelectBox.localPosition = new Vector3(0.1102878f, 0.9372311f, 5f);
		} else if (n == 3) {
			SelectBox.localPosition = new Vector3(0.1102878f, 1.518393f, 5f);
		} else if (n == 4) {
			SelectBox.localPosition = new Vector3(0.1102878f, 2.111662f, 5f);
		} else if (n == 5) {
			SelectBox.localPosition = new Vector3(0.1102878f, 2.717038f, 5f);
		} else if (n == 6) {
			SelectBox.localPosition = new Vector3(0.1102878f, 3.273985f, 5f);
		}
	}
		
		/// <summary>
		/// Expects an array of objects with X and Y fields, one per ball. Entry i sets
		/// ItemList[i]'s sprite coordinates, rebuilds its mesh UVs and clears its click flag, so
		/// earlier selections are dropped on every retexture. The loop is bounded by the array
		/// length, which must not exceed ItemList.
		/// </summary>
		public virtual void  SetBallUV ( object _a  )
		{
		The_2D_Tile_Sprite_MeshUV item_mesh = default(The_2D_Tile_Sprite_MeshUV);
		object arrayObj = _a;
		if (!(arrayObj is Array)) arrayObj = Boo.Lang.Runtime.RuntimeServices.Coerce(arrayObj, typeof(Array));
		Array ArrList = (Array)arrayObj;
		int len = HxArray.getLength(ArrList);
		CheckHero_BallItem _item = default(CheckHero_BallItem);
		for (int i = 0; i < len; i++) {
			object itemArrayObj = _a;
			if (!(itemArrayObj is Array)) itemArrayObj = Boo.Lang.Runtime.RuntimeServices.Coerce(itemArrayObj, typeof(Array));
			object aitem = HxArray.getChildByIndex((Array)itemArrayObj, i);
			object X = Reflect.field(aitem, "X");
			object Y = Reflect.field(aitem, "Y");
			item_mesh = (The_2D_Tile_Sprite_MeshUV)(ItemList[i].GetComponent("The_2D_Tile_Sprite_MeshUV"));
			item_mesh.SpriteX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(X);
			item_mesh.SpriteY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Y);
			item_mesh.set_mesh_uv();
			_item = (CheckHero_BallItem)(ItemList[i].GetComponent("CheckHero_BallItem"));
			_item.isClick = false;
		}
	}
		
		/// <summary>
		/// Element j fills the labels under CheckHero_Left_Reward_Item(j+1), so element 0 goes to
		/// Item1. The left bar therefore needs a child for every element.
		/// </summary>
		public virtual void  on_HxCheckHero_RewardInit ( Notification e  )
		{
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "RewardInit")) {
			return ;
		}
		object EventParamObj = Reflect.field(e.data, "EventParam");
		TextMesh _text = null;
		object rewardArrayObj = EventParamObj;
		if (!(rewardArrayObj is Array)) rewardArrayObj = Boo.Lang.Runtime.RuntimeServices.Coerce(rewardArrayObj, typeof(Array));
		int len2 = HxArray.getLength((Array)rewardArrayObj);
		for (int j = 0; j < len2; j++) {
			object rewardItemArrayObj = EventParamObj;
			if (!(rewardItemArrayObj is Array)) rewardItemArrayObj = Boo.Lang.Runtime.RuntimeServices.Coerce(rewardItemArrayObj, typeof(Array));
			object aitem = HxArray.getChildByIndex((Array)rewardItemArrayObj, j);
			object RewardGeste = Reflect.field(aitem, "RewardGeste");
			object RewardName = Reflect.field(aitem, "RewardName");
			object RewardCopper = Reflect.field(aitem, "RewardCopper");
			object RewardDesc = Reflect.field(aitem, "RewardDesc");
			_text = (TextMesh)((LeftBar.Find("CheckHero_Left_Reward_Item" + (j + 1) + "/checkhero_name")).GetComponent(typeof(TextMesh)));
			_text.text = (string) RewardName;
			_text = (TextMesh)((LeftBar.Find("CheckHero_Left_Reward_Item" + (j + 1) + "/copper_value")).GetComponent(typeof(TextMesh)));
			_text.text = RewardCopper + "";
			_text = (TextMesh)((LeftBar.Find("CheckHero_Left_Reward_Item" + (j + 1) + "/exploit_name")).GetComponent(typeof(TextMesh)));
			_text.text = (string) RewardDesc;
			_text = (TextMesh)((LeftBar.Find("CheckHero_Left_Reward_Item" + (j + 1) + "/feats_value")).GetComponent(typeof(TextMesh)));
			_text.text = RewardGeste + "";
		}
	}
		
}
