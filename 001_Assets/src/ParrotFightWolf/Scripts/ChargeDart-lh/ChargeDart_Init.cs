/*
 * Drives a Unity page that shows a player list, a ranking list, a ship status panel and a cooldown
 * timer, all fed by notifications. Awake registers three observers and creates the row pools.
 * on_HxGangEscort_Init then routes each message by its "EventThingsName" field. Player and rank
 * rows are cloned from prefabs on demand and kept in two ArrayLists that only grow; unused rows
 * are hidden by pushing them back on z. Rank values depend on identifyNum, which is only set by an
 * "Init" message, so an "Init" message should arrive before "Ranking".
 */
using UnityEngine;
using System;
using haxe.lang;
using Boo.Lang.Runtime;
using System.Collections;

[Serializable]
public class ChargeDart_Init : MonoBehaviour{
	/// <summary>
	/// Prefab cloned once per player row; each clone is parented under PlayerStartPoint's parent.
	/// </summary>
	public Transform playerSingle_T;
	public Transform ganeSingle_T;
	/// <summary>
	/// World position of row 0. Row n is placed playerY_start * n above it on y.
	/// </summary>
	public Transform PlayerStartPoint;
	public Transform PlayerSlipDrag_T;
	public Transform PlayerListBtn_T;
	public Transform GangListBtn_T;
	
	/// <summary>
	/// Prefab for rank rows, laid out from RankStartPoint in the same way with rankY_start spacing.
	/// </summary>
	public Transform rankSingle_T;
	public Transform RankStartPoint;
	public Transform RankSlipDrag_T;
	
	public Transform CarStatuSlipDrag_T;
	public Transform color_t;
	
	public Transform progress_t;
	public Transform usetocarBtn_T;
	public Transform cleanTimeBtn_T;
	
	public Transform identity_T;
	public Transform playerListTitle_T;
	public Transform rankTitle_T;
	public Transform NoCleanTime_T;
	public Transform CleanTip_T;
	
	public Transform usetocarPoints_T;
	public Transform usetocarPointsFixed_T;
	public Transform needPoints_T;
	public Transform needPointsFixed_T;
	
	public Transform progressText_T;
	public Transform carRunTimer_T;
	public Transform coolTimer_T;
	
	/// <summary>
	/// Set by initSet to whether myPointNum covers the per-use cost hurtPointNum.
	/// </summary>
	public bool isEffect;
	
	public Transform boatOwnName_T;
	
	/// <summary>
	/// Slid off to x -10000 when a fight page opens and back to x 0 when the result window closes;
	/// it is also handed to each attack button's click component.
	/// </summary>
	public Transform boats_T;
	/// <summary>
	/// Cost of one action, read from the "oneCost" field in initSet.
	/// </summary>
	private int hurtPointNum;
	
	private int myPointNum;
	
	private double _curPro;
	private double _maxPro;
	private TextMesh progressTextMesh;
	
	/// <summary>
	/// Side flag from the "identify" field: 1 selects the repair labels and time-based ranking; any
	/// other value selects the damage labels and score-based ranking.
	/// </summary>
	private int identifyNum;
	
	/// <summary>
	/// Row spacing in world units, also used for the scroll length: 10 rows give 10 * 0.44 = 4.4.
	/// </summary>
	private double playerY_start;
	private double rankY_start;
	private bool isSetSlip;
	/// <summary>
	/// These private fields are not serialized, so the defaults set here remain in effect at
	/// runtime.
	/// </summary>
	public ChargeDart_Init (){
		this.playerY_start = 0.44f;
		this.rankY_start = 0.2f;
		isSetSlip=false;
		this.totalNums = 2.931099f;
		this.progessWidth = 287;
	}
	
	private Slip RankSlipDrag_Slip;
	private Slip PlayerSlipDrag_Slip;
	private Slip CarStatuSlipDrag_Slip;
	
	//玩家列表
	private ArrayList PlayerListArray;
	private int playerListNums;
	
	//联盟列表
	private ArrayList RankArray;
	private int RankNums;
	
	private double totalNums;
	private double progessWidth;
	/// <summary>
	/// Observers are registered by method name, so each name must match a method below. The pools
	/// must exist before any list message can index them.
	/// </summary>
	public virtual void Awake (){
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGangEscort_Init");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_AniFight_WinFailWindows_close");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_Fight_page");
		
		RankSlipDrag_Slip = (Slip)RankSlipDrag_T.GetComponent(typeof(Slip));
		PlayerSlipDrag_Slip = (Slip)PlayerSlipDrag_T.GetComponent(typeof(Slip));
		CarStatuSlipDrag_Slip = (Slip)CarStatuSlipDrag_T.GetComponent(typeof(Slip));
		
		
		this.PlayerListArray = new ArrayList();
		this.RankArray = new ArrayList();
		this.set_gameobject_text_contents(coolTimer_T.gameObject,"00:00:00");
		isCleanTime(false);
	}
	
	/// <summary>
	/// Converts through the Boo runtime only when the value is not already an Array. Callers repeat
	/// this conversion for every element they read.
	/// </summary>
	private Array toArray ( object ev  ){
		if (!(ev is Array)) {
			ev = RuntimeServices.Coerce(ev, typeof(Array));
		};
		return (Array)ev;
	}
	
	/// <summary>
	/// Dispatches on the message's "EventThingsName"; any name not handled here is ignored.
	/// </summary>
	public virtual void on_HxGangEscort_Init ( Notification e  ){
		object StringObj = Reflect.field(e.data, "EventThingsName");
		if (RuntimeServices.EqualityOperator(StringObj, "PlayerList")){
			// Swaps the two tab sprites so the player tab shows the selected frame; the "GangList"
			// branch applies the opposite coordinates. Type 1 makes attack buttons visible.
			this.pic_position_set_more(PlayerListBtn_T.gameObject,4,455,148);
			this.pic_position_set_more(GangListBtn_T.gameObject,90,4,148);
			playerListInit(Reflect.field(e.data, "EventParam"),1);
			set_gameobject_text_contents(this.playerListTitle_T.gameObject,"身份          玩家名称          等级       战斗力");
		}else if (RuntimeServices.EqualityOperator(StringObj, "Ranking")){
			rankInit(Reflect.field(e.data, "EventParam"));
		}else if (RuntimeServices.EqualityOperator(StringObj, "Init")){
			object initData = e.data;
			if (!(initData is DynamicObject)) {
				initData = RuntimeServices.Coerce(initData, typeof(DynamicObject));
			};
			initSet((DynamicObject)initData);
		}else if (RuntimeServices.EqualityOperator(StringObj, "Countdown")){
			object countdown = Reflect.field(e.data, "EventParam");
			if (!(countdown is string)) {
				countdown = RuntimeServices.Coerce(countdown, typeof(string));
			};
			set_gameobject_text_contents(carRunTimer_T.gameObject,(string)countdown);
		}else if (RuntimeServices.EqualityOperator(StringObj, "CoolTime")){
			object coolTime = Reflect.field(e.data, "EventParam");
			if (!(coolTime is string)) {
				coolTime = RuntimeServices.Coerce(coolTime, typeof(string));
			};
			set_gameobject_text_contents(coolTimer_T.gameObject,(string)coolTime);
			// Reads the field again rather than using the coerced string. "00:00:00" hides the
			// clear button, and any other value shows it.
			if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventParam"), "00:00:00")){
				isCleanTime(false);
				set_gameobject_text_contents(coolTimer_T.gameObject,"00:00:00");
			}else {
				isCleanTime(true);
			};
		}else if (RuntimeServices.EqualityOperator(StringObj, "Clearup")){
			isCleanTime(false);
			set_gameobject_text_contents(coolTimer_T.gameObject,"00:00:00");
		}else if (RuntimeServices.EqualityOperator(StringObj, "GangList")){
			this.pic_position_set_more(PlayerListBtn_T.gameObject,90,4,148);
			this.pic_position_set_more(GangListBtn_T.gameObject,4,455,148);
			playerListInit(Reflect.field(e.data, "EventParam"),0);
			set_gameobject_text_contents(this.playerListTitle_T.gameObject,"                玩家名称          等级      战斗力");
		}else {
			
		};
	}
	
	/// <summary>
	/// Posts layer code 14 and brings the boats back to x 0.
	/// </summary>
	void on_AniFight_WinFailWindows_close(Notification e){
		NotificationCenter.DefaultCenter().PostNotification(this, "ChargeDart_Page_carStatu_cut_Text_layer_change_for_infocheck", 14);
		double limitPos = 0;
		this.boats_T.localPosition = new Vector3((float)limitPos,this.boats_T.localPosition.y,this.boats_T.localPosition.z);
		
	}
	
	/// <summary>
	/// Posts layer code 9 and moves the boats out of view along x.
	/// </summary>
	void on_Fight_page(Notification e){
		NotificationCenter.DefaultCenter().PostNotification(this, "ChargeDart_Page_carStatu_cut_Text_layer_change_for_infocheck", 9);
		//预设限制位置
		double limitPos = -10000;
		this.boats_T.localPosition = new Vector3((float)limitPos,this.boats_T.localPosition.y,this.boats_T.localPosition.z);
		
	}
	
	
	
	
	/// <summary>
	/// The pool grows only when more items arrive than rows exist. Create_PlayerIetm then shows the
	/// first N rows and hides the rest. With 5 items, the scroll length is 5 * 0.44 = 2.2.
	/// </summary>
	public virtual void playerListInit ( object ev , int type  ){
		int totalItemsToShow = HxArray.getLength(toArray(ev));
		if (totalItemsToShow > this.playerListNums) {
			this.Create_PlayerList_Ietm(totalItemsToShow, -10);
			this.Create_PlayerIetm(totalItemsToShow);
		}else {
			this.Create_PlayerIetm(totalItemsToShow);
		};
		for (int num = 0; num < totalItemsToShow; num++) {
			this.Set_playerList_Data(num, HxArray.getChildByIndex(toArray(ev), num), type);
		}
		setSlipLimit(PlayerSlipDrag_T, (float)((float)totalItemsToShow * this.playerY_start),false);
	}
	
	/// <summary>
	/// Each entry is an array: [0] fight id, [1] name, [2] level, [3] combat power, [4] flag. A
	/// flag of 1 selects sprite x 162, and any other value selects 108. num must be below
	/// PlayerListArray.Count, which playerListInit guarantees.
	/// </summary>
	public virtual void Set_playerList_Data ( int num , object ev , int type  ){
		Transform getChildT = this.PlayerListArray[num] as Transform;
		GameObject name_T = getChildT.FindChild("ChargeDart_Page_Name").gameObject;
		GameObject level_T = getChildT.FindChild("ChargeDart_Page_Level").gameObject;
		GameObject combat_T = getChildT.FindChild("ChargeDart_Page_Fighting_text").gameObject;
		GameObject btn_T = getChildT.FindChild("ChargeDart_Page_Attack_Btn").gameObject;
		GameObject btnText_T = getChildT.FindChild("ChargeDart_Page_Type").gameObject;
		if (RuntimeServices.EqualityOperator(HxArray.getChildByIndex(toArray(ev),4), 1)) {
			pic_position_set(btnText_T,162);
		}else {
			pic_position_set(btnText_T,108);
		};
		
		//防止在玩家列表呼出和隐藏按钮
		if (type == 1) {
			btn_T.transform.renderer.enabled = true;
			btn_T.transform.FindChild("ChargeDart_Page_Attack_Btn_text").renderer.enabled = true;
			btnText_T.transform.renderer.enabled = true;
			ChargeDart_Click_Event temp = ((ChargeDart_Click_Event)btn_T.GetComponent("ChargeDart_Click_Event"));
			temp.Boats_T = this.boats_T;
			temp.FightId = RuntimeServices.UnboxInt32(HxArray.getChildByIndex(toArray(ev),0));
		}else {
			btn_T.transform.renderer.enabled = false;
			btn_T.transform.FindChild("ChargeDart_Page_Attack_Btn_text").renderer.enabled=false;
			btnText_T.transform.renderer.enabled = false;
		};
		TextWarp name_TW = ((TextWarp)name_T.GetComponent("TextWarp"));
		name_TW.or_text = RuntimeServices.op_Addition(HxArray.getChildByIndex(toArray(ev),1), string.Empty);
		name_TW.fomat_text();
		this.set_gameobject_text_contents(level_T,RuntimeServices.op_Addition(HxArray.getChildByIndex(toArray(ev),2), string.Empty));
		this.set_gameobject_text_contents(combat_T,RuntimeServices.op_Addition(HxArray.getChildByIndex(toArray(ev),3), string.Empty));
	}
	
	/// <summary>
	/// Uses &gt;= where playerListInit uses &gt;. When the counts are equal, Create_Rank_Ietm's
	/// loop creates nothing.
	/// </summary>
	public virtual void rankInit ( object ev  ){
		int getEvLength = HxArray.getLength(toArray(ev));
		
		if (getEvLength >= this.RankNums) {
			this.Create_Rank_Ietm(getEvLength);
			this.Create_RankIetm(getEvLength);
		}else {
			this.Create_RankIetm(getEvLength);
		};
		for (int num = 0; num < getEvLength; num++) {
			// The identifyNum from the last "Init" message decides which column every row shows.
			this.Set_rank_Data((int)this.identifyNum, num, HxArray.getChildByIndex(toArray(ev), num));
		}
		setSlipLimit(RankSlipDrag_T, (float)((float)getEvLength * this.rankY_start),false);
	}
	
	/// <summary>
	/// The rank shown is the position in the incoming list plus one, so the sender's order defines
	/// the ranking. A tag of 1 shows element [2] as an hh:mm time; otherwise element [3] is shown
	/// as text.
	/// </summary>
	public virtual void Set_rank_Data ( int tag , int num , object ev  ){
		Transform getChildT = this.RankArray[num] as Transform;
		GameObject rank_T = getChildT.FindChild("ChargeDartList_Rank").gameObject;
		GameObject name_T = getChildT.FindChild("ChargeDartList_Name").gameObject;
		GameObject contents_T = getChildT.FindChild("ChargeDartList_Contents").gameObject;
		
		this.set_gameobject_text_contents(rank_T, RuntimeServices.op_Addition((object)(num + 1), string.Empty));
		TextWarp name_TW = ((TextWarp)name_T.GetComponent("TextWarp"));
		name_TW.or_text = RuntimeServices.op_Addition(HxArray.getChildByIndex(toArray(ev), 1), string.Empty); 
		name_TW.fomat_text(); 
		string values = null;
		if (tag == 1) {
			values = this.getTimeStr(RuntimeServices.UnboxDouble(HxArray.getChildByIndex(toArray(ev), 2)));
		}else {
			values = RuntimeServices.op_Addition(HxArray.getChildByIndex(toArray(ev), 3), string.Empty);
		};
		this.set_gameobject_text_contents(contents_T, values);
		
		
	}
  
	/// <summary>
	/// Uses the Hours and Minutes components, so whole days and seconds are dropped. For example,
	/// 5,400,000 ms gives "01:30", but 90,000,000 ms (25 h) gives "01:00".
	/// </summary>
	private string getTimeStr ( double t  ){
		int d = System.TimeSpan.FromMilliseconds((t)).Hours;
		int m = System.TimeSpan.FromMilliseconds((t)).Minutes;
		
		string dStr = null;
		string mStr = null;
		if (d < 10) {
			dStr = RuntimeServices.op_Addition("0", (object)d);
		}else {
			dStr = RuntimeServices.op_Addition(string.Empty, (object)d);
		}; 
		if (m < 10) {
			mStr = RuntimeServices.op_Addition("0", (object)m);
		}else {
			mStr = RuntimeServices.op_Addition(string.Empty, (object)m);
		};
		return RuntimeServices.op_Addition(RuntimeServices.op_Addition(dStr, ":"), mStr);
	}
	/// <summary>
	/// Reads the "EventParam" object: escortStatue, identify, repPoint or dumPoint, oneCost,
	/// escortName, curLasting and totalLasting. Labels, point counters, the ship name and health
	/// are all refreshed from this one message.
	/// </summary>
	public virtual void initSet ( haxe.lang.DynamicObject ev  ){
		string identity;
		string countPoint;
		
 	 	 object dataObj = Reflect.field(ev, "EventParam");
		ColorTextMain colorTextMain= ((ColorTextMain)this.color_t.GetComponent("ColorTextMain"));
	    
		// Only a truthy status text is applied. The scroll area is then sized to the text height
		// and snapped to the bottom.
		if (RuntimeServices.ToBool(Reflect.field(dataObj, "escortStatue"))) {
			colorTextMain.change_text(RuntimeServices.op_Addition(Reflect.field(dataObj, "escortStatue"), string.Empty));
			this.setSlipLimit(this.CarStatuSlipDrag_T, colorTextMain.FontTotalHeight , true);
		};
		
		this.identifyNum=RuntimeServices.UnboxInt32(Reflect.field(dataObj,"identify"));
		GameObject usetocarBtnText = usetocarBtn_T.Find("ChargeDart_Page_UserToCar_Btn_text").gameObject;
		// myPointNum is assigned only in the else branch. For identify 1, the isEffect check below
		// uses whatever value it already held (0 at first).
		if (this.identifyNum == 1) {
			identity = "护船方";
			countPoint = RuntimeServices.op_Addition(Reflect.field(dataObj,"repPoint"),string.Empty);
			this.set_gameobject_text_contents(usetocarPointsFixed_T.gameObject,"当前可用修理点数：");
			this.set_gameobject_text_contents(needPointsFixed_T.gameObject,"修理一次需要消耗：");
			this.set_gameobject_text_contents(usetocarBtnText,"修理");
			this.set_gameobject_text_contents(rankTitle_T.gameObject,"名次         联盟名称          总占领时间");
		}else {
			identity = "劫船方";
			this.myPointNum = RuntimeServices.UnboxInt32(Reflect.field(dataObj,"dumPoint"));
			countPoint = RuntimeServices.op_Addition((object)this.myPointNum,string.Empty);
			this.set_gameobject_text_contents(usetocarPointsFixed_T.gameObject,"当前可用破坏点数：");
			this.set_gameobject_text_contents(needPointsFixed_T.gameObject,"破坏一次需要消耗：");
			this.set_gameobject_text_contents(usetocarBtnText,"破坏");
			this.set_gameobject_text_contents(rankTitle_T.gameObject,"名次            联盟名称           劫船积分");
		};
		
		this.set_gameobject_text_contents(this.identity_T.gameObject,RuntimeServices.op_Addition("当前身份：",identity));
		this.set_gameobject_text_contents(this.usetocarPoints_T.gameObject, countPoint);
		this.set_gameobject_text_contents(this.needPoints_T.gameObject, RuntimeServices.op_Addition(Reflect.field(dataObj,"oneCost"),string.Empty));
		// The cost is parsed again as an int for the comparison, in addition to being displayed as
		// text.
		this.hurtPointNum = RuntimeServices.UnboxInt32(Reflect.field(dataObj, "oneCost"));
		
		// For example, dumPoint 30 and oneCost 10 give isEffect true, while dumPoint 5 gives
		// false.
		if (this.myPointNum >= this.hurtPointNum) {
			this.isEffect = true;
		}else {
			this.isEffect = false;
		};
		
		//拦截船名称
		TextMesh escortName_TM = ((TextMesh)this.boatOwnName_T.GetComponent (typeof(TextMesh)));
 		escortName_TM.text = RuntimeServices.op_Addition(string.Empty, Reflect.field(dataObj,"escortName"));
		
 		this._curPro = RuntimeServices.UnboxDouble(Reflect.field(dataObj,"curLasting"));
 		this._maxPro = RuntimeServices.UnboxDouble(Reflect.field(dataObj,"totalLasting"));
		
		this.progressTextMesh = ((TextMesh)this.progressText_T.GetComponent(typeof(TextMesh)));
		this.progressTextMesh.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("货船完好：",(object)this._curPro)," / "),(object)this._maxPro);
		
		// Sends the health percentage to this object and its children, for example 750 / 1000 *
		// 100 = 75. Because this is double division, a totalLasting of 0 yields Infinity or NaN
		// rather than an exception.
		this.BroadcastMessage("set_blood", this._curPro/this._maxPro*100);
	}
	
	/// <summary>
	/// Shows the clear button by placing it at local x 5.936175, or hides it by moving it to x
	/// -1000. The two tip renderers are toggled opposite to each other.
	/// </summary>
	public virtual void isCleanTime ( bool isClean  ){
		if(isClean){
			double newPosX = 5.936175f;
			this.cleanTimeBtn_T.transform.localPosition = new Vector3((float)newPosX,cleanTimeBtn_T.transform.localPosition.y,cleanTimeBtn_T.transform.localPosition.z);
			//Has
			this.NoCleanTime_T.renderer.enabled = false;
			this.CleanTip_T.renderer.enabled = true;
		}else {
			//No
			double newPosX = -1000;
			this.cleanTimeBtn_T.transform.localPosition = new Vector3((float)newPosX,cleanTimeBtn_T.transform.localPosition.y,cleanTimeBtn_T.transform.localPosition.z);
			this.CleanTip_T.renderer.enabled = false;
			this.NoCleanTime_T.renderer.enabled = true;
		};
	}
 	
	/// <summary>
	/// Creates only the indices from playerListNums up to ItemsNums - 1. For example, with 3 rows
	/// and 5 requested, rows 3 and 4 are added at start y + 1.32 and start y + 1.76. Setting parent
	/// after Instantiate keeps each row's world position.
	/// </summary>
	public virtual void Create_PlayerList_Ietm ( int ItemsNums , int type  ){
		int nums = this.playerListNums;
		int tempNums = ItemsNums;
		for (int num = nums; num < tempNums; num++) {
			Vector3 popTransform = new Vector3();
			popTransform.x = PlayerStartPoint.position.x;
			popTransform.y = (float)(((float)num * this.playerY_start) + this.PlayerStartPoint.transform.position.y);
			popTransform.z = this.PlayerStartPoint.transform.position.z;
			
			Transform popUx = null;
			popUx = UnityEngine.Object.Instantiate(playerSingle_T,popTransform, Quaternion.identity) as Transform;
			popUx.parent = this.PlayerStartPoint.parent;
			popUx.gameObject.name = RuntimeServices.op_Addition("playerInfo_",(object)num);
			this.PlayerListArray.Add(popUx);
		}
		
		this.playerListNums = this.PlayerListArray.Count;
	}
	/// <summary>
	/// Visibility is set through local z only. For example, with 8 pooled rows and 5 items, rows 5
	/// to 7 go to z -1000 and rows 0 to 4 return to z 0.
	/// </summary>
	public virtual void Create_PlayerIetm ( int ItemsNums  ){
		{
			for(int num=0;num<this.PlayerListArray.Count;num++)
			{
				Transform getU_PopT = this.PlayerListArray[num] as Transform;
				
				if (num >= ItemsNums) {
					double newPosZ = -1000;
					getU_PopT.transform.localPosition = new Vector3(getU_PopT.transform.localPosition.x,getU_PopT.transform.localPosition.y,(float)newPosZ);
				}else {
					double newPosZ = 0;
					getU_PopT.transform.localPosition = new Vector3(getU_PopT.transform.localPosition.x,getU_PopT.transform.localPosition.y,(float)newPosZ);
				};
			}
		}
		;
	}
	/// <summary>
	/// Same z-based show and hide as Create_PlayerIetm, applied to the rank pool.
	/// </summary>
	public virtual void Create_RankIetm ( int ItemsNums  ){
		{
			
			for(int num=0;num<this.RankArray.Count;num++)
			{
				Transform getU_PopT = this.RankArray[num] as Transform;
				
				if (num >= ItemsNums) {
					double newPosZ = -1000;
					getU_PopT.transform.localPosition = new Vector3(getU_PopT.transform.localPosition.x,getU_PopT.transform.localPosition.y,(float)newPosZ);
				}else {
					double newPosZ = 0;
					getU_PopT.transform.localPosition = new Vector3(getU_PopT.transform.localPosition.x,getU_PopT.transform.localPosition.y,(float)newPosZ);
				};
			}
		}
		;
	}
	
	
	/// <summary>
	/// Grows the rank pool from RankNums up to ItemsNums, naming each clone "rankInfo_" plus its
	/// index.
	/// </summary>
	public virtual void Create_Rank_Ietm ( int ItemsNums  ){
		int nums = this.RankNums;
		int tempNums = ItemsNums;
		for (int num = nums; num < tempNums; num++) {
			Vector3 popTransform = new Vector3();
			popTransform.x = RankStartPoint.position.x;
			popTransform.y = (float)(((float)num * this.rankY_start) + RankStartPoint.transform.position.y);
			popTransform.z = RankStartPoint.transform.position.z;
			
			Transform popUx = UnityEngine.Object.Instantiate(rankSingle_T,popTransform, Quaternion.identity) as Transform;
			popUx.parent = this.RankStartPoint.parent;
			popUx.gameObject.name = RuntimeServices.op_Addition("rankInfo_",(object)num);
			this.RankArray.Add(popUx);
		}
		this.RankNums = this.RankArray.Count;
	}
	
 	public virtual void set_progess ( double cur_num , double total_num  ){
		double countTime = cur_num/total_num;
	}
	
	
	/// <summary>
	/// The Slip is fetched again from the given transform. The end edge is placed HeightLimit up on
	/// y, then the view resets to the page start (flag false) or the bottom (flag true).
	/// </summary>
	public virtual void setSlipLimit ( Transform slipT , float HeightLimit , bool flag ) {
		Slip currentSlip = ((Slip)slipT.GetComponent(typeof(Slip)));
		currentSlip.set_end_edge_pos_dis(new Vector3(0, (float)HeightLimit, 0));
		if (!flag) {
			currentSlip.reset_page_pos();
		}else {
			currentSlip.reset_page_bottom();
		};
	}
	
	
	/// <summary>
	/// Requires a TextMesh on the object; GetComponent returns null otherwise, and the assignment
	/// would then throw.
	/// </summary>
	public virtual void set_gameobject_text_contents ( GameObject text_T , string text_s  ){
		TextMesh getTextMesh=null;
		getTextMesh=(TextMesh)text_T.GetComponent(typeof(TextMesh));
		getTextMesh.text=text_s;
	}
	
	/// <summary>
	/// Changes only the sprite's x offset and rebuilds the mesh UVs so the change takes effect.
	/// </summary>
	public virtual void pic_position_set ( GameObject obj , int x  ){
		The_2D_Tile_Sprite_MeshUV n = ((The_2D_Tile_Sprite_MeshUV)obj.GetComponent("The_2D_Tile_Sprite_MeshUV"))  ; 
		n.SpriteX=x;
		n.set_mesh_uv();
	}
	
	
	/// <summary>
	/// Sets the x, y and width of the sprite frame together before rebuilding the UVs. The two tabs
	/// trade (4, 455, 148) and (90, 4, 148).
	/// </summary>
	private void pic_position_set_more ( GameObject obj , int x , int y , int w  ){
		The_2D_Tile_Sprite_MeshUV n = ((The_2D_Tile_Sprite_MeshUV)obj.GetComponent("The_2D_Tile_Sprite_MeshUV"))  ; 
		n.SpriteX=x;
		n.SpriteY=y;
		n.SpriteWidth=w;
		n.set_mesh_uv();
	}
	
	public virtual void Main ( ){
	}
}
