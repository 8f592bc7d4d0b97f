/*
 * Fills the group-buy window from on_HxGroupBuyInit notifications, branching on EventThingsName.
 * RankInit destroys the previous rank rows and instantiates one GroupBuyRank row per entry in
 * EventParam. Each row is stacked upward from GroupBuyRankStart and tracked in RankList so the
 * next RankInit can remove it. PlayerInit writes the player's current and accumulated diamond
 * returns into two labels. It also switches the receive button's sprite depending on whether the
 * current amount is positive. Any other EventThingsName is ignored.
 */
using System;
using System.Collections;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class GroupBuy : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform GroupBuyRank;
	public UnityEngine.Transform GroupBuyRankStart;
	public UnityEngine.Material[] ButtonMaterial;
	/// <summary>
	/// Owns every rank row created by the last RankInit. The list is emptied only by
	/// destoryRankList.
	/// </summary>
	private ArrayList RankList;
	
	public GroupBuy (){
		this.RankList = new ArrayList();
	}
	
	public virtual void  Awake (){
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGroupBuyInit");
	}
	
	public virtual void  on_HxGroupBuyInit ( Notification e  ){
		if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "RankInit")){
			// Old rows must go first, or a second RankInit would stack new rows over the previous
			// ones.
			this.destoryRankList();
			object data = Reflect.field(e.data, "EventParam");
			// EventParam must be an array. An empty array clears the list and creates no rows.
			int length = HxArray.getLength(((Array)data));
			DynamicObject childItemObj = null;
			UnityEngine.TextMesh lastText = null;
			UnityEngine.TextMesh nameText = null;
			UnityEngine.TextMesh rewardText = null;
			for (int i = 0; i < length; i++) {
				childItemObj = ((DynamicObject)HxArray.getChildByIndex(((Array)data), i));
				UnityEngine.Vector3 rankPos = default(UnityEngine.Vector3);
				rankPos.x = this.GroupBuyRankStart.transform.position.x;
				// Rows rise by 0.25 per index, so with the start at y = 1.0 the third entry (i =
				// 2) lands at y = 1.5.
				rankPos.y = i * 0.25f + this.GroupBuyRankStart.transform.position.y;
				rankPos.z = this.GroupBuyRankStart.transform.position.z;
				UnityEngine.Transform GroupBuyRankItem = (UnityEngine.Transform)UnityEngine.Object.Instantiate(GroupBuyRank, rankPos, UnityEngine.Quaternion.identity);
				// Each row is parented to the start marker's parent, which makes it a sibling of
				// the marker.
				GroupBuyRankItem.parent = this.GroupBuyRankStart.transform.parent;
				lastText = ((UnityEngine.TextMesh)((UnityEngine.Component)GroupBuyRankItem.FindChild("GroupBuy_Text_Rank")).GetComponent(typeof(UnityEngine.TextMesh)));
				// The displayed rank is 1-based: the first entry shows "1".
				lastText.text = (i + 1).ToString();
				nameText = ((UnityEngine.TextMesh)((UnityEngine.Component)GroupBuyRankItem.FindChild("GroupBuy_Text_NickName")).GetComponent(typeof(UnityEngine.TextMesh)));
				nameText.text = (string)Reflect.field(childItemObj, "Name");
				rewardText = ((UnityEngine.TextMesh)((UnityEngine.Component)GroupBuyRankItem.FindChild("GroupBuy_Text_Reward")).GetComponent(typeof(UnityEngine.TextMesh)));
				// Reward is converted with ToString, so a missing Reward field throws here.
				rewardText.text = Reflect.field(childItemObj, "Reward").ToString();
				// Each row is recorded so destoryRankList can find it later.
				this.RankList.Add(GroupBuyRankItem);
			}
		}
		else{
			// EventParam is a single object here rather than an array.
			if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "PlayerInit")){
				 DynamicObject childItemObj = (DynamicObject)Reflect.field(e.data, "EventParam");
				UnityEngine.TextMesh lastText = null;
				UnityEngine.TextMesh accGoldText = null;
				// CurGold feeds both the "current diamonds returned" label and the button choice
				// below. AccGold feeds only the "accumulated diamonds returned" label.
				int _todayceng = RuntimeServices.UnboxInt32(Reflect.field(childItemObj, "CurGold"));
				int _accginseng = RuntimeServices.UnboxInt32(Reflect.field(childItemObj, "AccGold"));
				lastText = ((UnityEngine.TextMesh)((UnityEngine.Component)this.transform.Find("GroupBuy_Left_FixScreen/GroupBuy_Left/GroupBuy_Text1")).GetComponent(typeof(UnityEngine.TextMesh)));
				lastText.text = RuntimeServices.op_Addition("当前返还钻石：", _todayceng.ToString());
				accGoldText = ((UnityEngine.TextMesh)((UnityEngine.Component)this.transform.Find("GroupBuy_Left_FixScreen/GroupBuy_Left/GroupBuy_Text2")).GetComponent(typeof(UnityEngine.TextMesh)));
				accGoldText.text = RuntimeServices.op_Addition("累积返还钻石：", _accginseng.ToString());
				The_2D_Tile_Sprite_MeshUV buttonUI = ((The_2D_Tile_Sprite_MeshUV)((UnityEngine.Component)this.transform.Find("GroupBuy_Left_FixScreen/GroupBuy_Left/GroupBuy_Button_Receive")).GetComponent("The_2D_Tile_Sprite_MeshUV"));
					// A positive CurGold selects sprite cell (155, 455). Zero or a negative value
					// selects (0, 111).
					if (_todayceng > 0){
						buttonUI.SpriteX = 155;
						buttonUI.SpriteY = 455;
					}
					else{
						buttonUI.SpriteX = 0;
						buttonUI.SpriteY = 111;
					}
					// This call is reached in both branches, only after SpriteX and SpriteY are
					// both assigned.
					buttonUI.set_mesh_uv();
			}
		}
	}
	
	/// <summary>
	/// DestroyImmediate removes the rows within this call, before on_HxGroupBuyInit instantiates
	/// their replacements.
	/// </summary>
	public virtual void  destoryRankList (){
		for (int i = 0; i < this.RankList.Count; i++) {
			UnityEngine.Transform childItem = (RankList[i] as UnityEngine.Transform);
			UnityEngine.Object.DestroyImmediate(childItem.gameObject);
		}
		// Clearing drops references to the destroyed rows. A later call would otherwise reach
		// their gameObject again.
		this.RankList.Clear();
	}
	
	public virtual void  Main (){}
}
