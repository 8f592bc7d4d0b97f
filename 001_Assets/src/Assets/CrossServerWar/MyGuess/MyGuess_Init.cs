/*
 * Builds the list of the player's cross-server war guesses from a notification and shows it in an
 * animated window. MyGuess_Init reacts to a "MyGuest" click event. It reads the guess list, looks
 * up player data on the CrossServerWar_Data component and clears the old rows under AllList. It
 * then clones one row per qualifying guess, fills in its texts, sprites and click ids, sums the
 * profit, refreshes the scroll bounds and, on its first run, posts a "show" notification. The
 * ShowHideWin classes play the show or hide animation, switch ClickLayer.NowClickLayer and destroy
 * their window after hiding. MyRecord_Click_Close and MyRecord_Report_Id are button handlers that
 * post a hide notification or request a war record by id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class MyGuess_Init : UnityEngine.MonoBehaviour {
	//我竞猜列表初始化脚本
	public UnityEngine.Transform myGuessItem;
	public UnityEngine.Transform AllList;
	public UnityEngine.Material[] btnMaterial;
	public UnityEngine.Material[] textMaterial;
	private UnityEngine.Transform _myGuessItem;
	private UnityEngine.TextMesh tempTextMesh;
	private int userGender;
	private int userChips;
	private string userName;
	private int userBill;
	private The_2D_Tile_Sprite_MeshUV tempMeshUV;
	private haxe.lang.DynamicObject tempDO;
	private int giftStatus;
	private string race;
	private string gameType;
	private CrossServerWar_Data csw_data;
	private haxe.lang.DynamicObject ev;
	private bool isInited;
	private int totalMoney;
	/// <summary>
	/// Registers for the click notification and clears isInited, so the first fill that gets past
	/// every early return also opens the window.
	/// </summary>
	public virtual void Awake() {
		NotificationCenter.DefaultCenter().AddObserver(this, "send_CrossWar_Click_Event");
		this.isInited = false;
		this.totalMoney = 0;
	}

	public virtual void send_CrossWar_Click_Event(Notification e) {
		// Other click events share this notification name, so only those whose EventThingsName is
		// "MyGuest" are handled here.
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.@field(e.data, "EventThingsName"), "MyGuest")) {
			return;
		}
		object eventParam;
		eventParam = Reflect.@field(e.data, "EventParam");
		if (!(eventParam is haxe.lang.DynamicObject)) eventParam = Boo.Lang.Runtime.RuntimeServices.Coerce(eventParam, typeof(haxe.lang.DynamicObject));
		haxe.lang.DynamicObject param;
		param = ((haxe.lang.DynamicObject)(eventParam));
		object guessInfo;
		guessInfo = Reflect.@field(param, "guessinfo");
		// A missing guessinfo or a missing userInfo returns before anything is cleared, so the
		// rows already shown stay as they are.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(guessInfo, null)) {
			return;
		}
		this.csw_data = ((CrossServerWar_Data)(UnityEngine.GameObject.Find("CrossServerWar(Clone)").GetComponent(typeof(CrossServerWar_Data))));
		object users;
		users = this.csw_data.userInfo;
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(users, null)) {
			return;
		}
		int row;
		row = 0;
		// The total is reset here, so it covers only the guesses in this event.
		this.totalMoney = 0;
		object guessArray;
		guessArray = guessInfo;
		if (!(guessInfo is Array)) guessArray = Boo.Lang.Runtime.RuntimeServices.Coerce(guessArray, typeof(Array));
		int guessCount;
		guessCount = HxArray.getLength(((Array)(guessArray)));
		object userArray;
		userArray = users;
		if (!(users is Array)) userArray = Boo.Lang.Runtime.RuntimeServices.Coerce(userArray, typeof(Array));
		int userCount;
		userCount = HxArray.getLength(((Array)(userArray)));
		// An empty guess list turns on the default text, and this method never turns that text off
		// again.
		if (guessCount == 0) {
			this.tempTextMesh = ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find("MyGuess_Default_Text").GetComponent(typeof(UnityEngine.TextMesh))));
			this.tempTextMesh.renderer.enabled = true;
		}
		UnityEngine.Transform child;
		System.Collections.IEnumerator children;
		// Every row left from the previous event is destroyed before the new rows are built.
		children = global::UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.AllList);
		while (children.MoveNext()) {
			object current;
			current = children.Current;
			if (!(current is UnityEngine.Transform)) current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.Transform));
			child = ((UnityEngine.Transform)(current));
			UnityEngine.Object.Destroy(child.gameObject);
			global::UnityScript.Lang.UnityRuntimeServices.Update(children, child);
		}
		int index;
		for (index = 0; index < guessCount; ++index) {
			this.tempDO = ((haxe.lang.DynamicObject)(Boo.Lang.Runtime.RuntimeServices.Coerce(HxArray.getChildByIndex(((Array)(guessArray)), index), typeof(haxe.lang.DynamicObject))));
			object fightDataObj;
			fightDataObj = Reflect.@field(this.tempDO, "fightdata");
			if (!(fightDataObj is haxe.lang.DynamicObject)) fightDataObj = Boo.Lang.Runtime.RuntimeServices.Coerce(fightDataObj, typeof(haxe.lang.DynamicObject));
			haxe.lang.DynamicObject fightData;
			fightData = ((haxe.lang.DynamicObject)(fightDataObj));
			object ids;
			ids = Reflect.@field(fightData, "ids");
			object winners;
			winners = Reflect.@field(fightData, "winners");
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(winners, null)) {
				continue;
			}
			object winnerArray;
			winnerArray = winners;
			if (!(winners is Array)) winnerArray = Boo.Lang.Runtime.RuntimeServices.Coerce(winnerArray, typeof(Array));
			int winnerCount;
			winnerCount = HxArray.getLength(((Array)(winnerArray)));
			// Only guesses whose fight data holds exactly three winners get a row. Row advances
			// only for those, so skipped guesses leave no gap in the layout.
			if (winnerCount == 3) {
				this._myGuessItem = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(this.myGuessItem)));
				object guessWinner;
				guessWinner = Reflect.@field(this.tempDO, "guesswinner");
				object winner;
				winner = Reflect.@field(this.tempDO, "winner");
				bool isWin;
				isWin = default(bool);
				this.tempTextMesh = ((UnityEngine.TextMesh)(((UnityEngine.Component)(UnityEngine.Transform)(this._myGuessItem.Find("MyGuessItem_Item_Status_Text"))).GetComponent(typeof(UnityEngine.TextMesh))));
				// The bet counts as won when the guessed winner equals the actual winner, and that
				// result decides the status text and the profit formula below.
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(guessWinner, winner)) {
					this.tempTextMesh.text = "下注成功";
					isWin = true;
				}
				else  {
					this.tempTextMesh.text = "下注失败";
					isWin = false;
				}
				// Every player lookup in this row uses the guessed winner's uid. getUserInfo
				// returns null when no user has that uid.
				this.userGender = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(this.getUserInfo((string)Boo.Lang.Runtime.RuntimeServices.Coerce(guessWinner, typeof(string)), "gender", users, userCount));
				UnityEngine.Transform heroHead;
				heroHead = this._myGuessItem.Find("MyGuessItem_HeroHead");
				MyGuess_Click_Id headClick;
				headClick = ((MyGuess_Click_Id)(((UnityEngine.Component)(UnityEngine.Transform)(heroHead)).GetComponent("MyGuess_Click_Id")));
				headClick.info_id = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(guessWinner, typeof(string));
				this.tempMeshUV = ((The_2D_Tile_Sprite_MeshUV)(((UnityEngine.Component)(UnityEngine.Transform)(heroHead)).GetComponent(typeof(The_2D_Tile_Sprite_MeshUV))));
				// When the player has no soul, the head sprite keeps the prefab's coordinates. The
				// one exception is gender 1, stored either as the string "1" or the number 1,
				// which changes only SpriteX.
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.getUserInfo((string)Boo.Lang.Runtime.RuntimeServices.Coerce(guessWinner, typeof(string)), "soul", users, userCount), null) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.getUserInfo((string)Boo.Lang.Runtime.RuntimeServices.Coerce(guessWinner, typeof(string)), "soul", users, userCount), string.Empty)) {
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.getUserInfo((string)Boo.Lang.Runtime.RuntimeServices.Coerce(guessWinner, typeof(string)), "gender", users, userCount), "1") || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.getUserInfo((string)Boo.Lang.Runtime.RuntimeServices.Coerce(guessWinner, typeof(string)), "gender", users, userCount), 1)) {
						this.tempMeshUV.SpriteX = 83;
					}
				}
				else  {
					object soul;
					soul = this.getUserInfo((string)Boo.Lang.Runtime.RuntimeServices.Coerce(guessWinner, typeof(string)), "soul", users, userCount);
					// Each known soul value selects its own SpriteX with SpriteY 730. Any other
					// value leaves the prefab's coordinates, and set_mesh_uv then applies whatever
					// is set.
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(soul, "BAIHU")) {
						this.tempMeshUV.SpriteX = 1621;
						this.tempMeshUV.SpriteY = 730;
					}
					else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(soul, "QINGLONG")) {
						this.tempMeshUV.SpriteX = 1702;
						this.tempMeshUV.SpriteY = 730;
					}
					else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(soul, "XUANWU")) {
						this.tempMeshUV.SpriteX = 1459;
						this.tempMeshUV.SpriteY = 730;
					}
					else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(soul, "YANDI")) {
						this.tempMeshUV.SpriteX = 1783;
						this.tempMeshUV.SpriteY = 730;
					}
					else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(soul, "ZHUQUE")) {
						this.tempMeshUV.SpriteX = 1540;
						this.tempMeshUV.SpriteY = 730;
					}
				}
				this.tempMeshUV.set_mesh_uv();
				this.userChips = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.@field(this.tempDO, "chips"));
				this.tempTextMesh = ((UnityEngine.TextMesh)(((UnityEngine.Component)(UnityEngine.Transform)(this._myGuessItem.Find("MyGuessItem_Des_Money_Text"))).GetComponent(typeof(UnityEngine.TextMesh))));
				this.tempTextMesh.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("下注金额：", this.userChips);
				this.userName = ((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(this.getUserInfo((string)Boo.Lang.Runtime.RuntimeServices.Coerce(guessWinner, typeof(string)), "nickname", users, userCount), typeof(string))));
				this.tempTextMesh = ((UnityEngine.TextMesh)(((UnityEngine.Component)(UnityEngine.Transform)(this._myGuessItem.Find("MyGuessItem_Des_Player_Name_Text"))).GetComponent(typeof(UnityEngine.TextMesh))));
				this.tempTextMesh.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("下注对象: ", this.userName);
				// A win pays double and a loss pays half, using integer division. For example, 100
				// chips give 200 on a win and 50 on a loss, and 5 chips give 2 on a loss. Each
				// result is added to totalMoney.
				if (isWin) {
					this.userBill = this.userChips * 2;
				}
				else  {
					this.userBill = this.userChips / 2;
				}
				this.tempTextMesh = ((UnityEngine.TextMesh)(((UnityEngine.Component)(UnityEngine.Transform)(this._myGuessItem.Find("MyGuessItem_Des_Profit_Text"))).GetComponent(typeof(UnityEngine.TextMesh))));
				this.tempTextMesh.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("盈亏：", this.userBill);
				this.totalMoney += this.userBill;
				this.tempTextMesh = ((UnityEngine.TextMesh)(((UnityEngine.Component)(UnityEngine.Transform)(this._myGuessItem.Find("MyGuessItem_Fixed_Des_Text"))).GetComponent(typeof(UnityEngine.TextMesh))));
				// gameType is a field, and the total label after the loop reads it, so the label
				// follows the type of the last row built.
				this.gameType = ((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.@field(this.tempDO, "type"), typeof(string))));
				if (this.gameType == "A") {
					this.tempTextMesh.text = "大区赛";
				}
				else if (this.gameType == "M") {
					this.tempTextMesh.text = "全球赛";
				}
				this.tempTextMesh = ((UnityEngine.TextMesh)(((UnityEngine.Component)(UnityEngine.Transform)(this._myGuessItem.Find("MyGuessItem_Btn_Receive/MyGuessItem_Btn_Text"))).GetComponent(typeof(UnityEngine.TextMesh))));
				this.tempMeshUV = ((The_2D_Tile_Sprite_MeshUV)(((UnityEngine.Component)(UnityEngine.Transform)(this._myGuessItem.Find("MyGuessItem_Btn_Receive"))).GetComponent(typeof(The_2D_Tile_Sprite_MeshUV))));
				// A rewardtime of 0 means the reward can still be claimed (status 1). Any other
				// value shows the claimed look: it swaps the text material and disables the
				// button's collider so it can't be clicked again.
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.@field(this.tempDO, "rewardtime"), 0)) {
					this.giftStatus = 1;
				}
				else  {
					this.giftStatus = 0;
				}
				switch (this.giftStatus)
				{
				case 0:
					this.tempTextMesh.text = "已领取";
					this.tempMeshUV.SpriteX = 0;
					this.tempMeshUV.SpriteY = 110;
					((UnityEngine.MeshRenderer)(this.tempTextMesh.gameObject.GetComponent(typeof(UnityEngine.MeshRenderer)))).renderer.material = this.textMaterial[0];
					this.tempMeshUV.set_mesh_uv();
					this.tempMeshUV.gameObject.collider.enabled = false;
					break;
				case 1:
					this.tempMeshUV.SpriteX = 0;
					this.tempMeshUV.SpriteY = 455;
					this.tempMeshUV.set_mesh_uv();
					this.tempTextMesh.text = "领取奖励";
					break;
				}
				MyGuess_Click_Id receiveClick;
				receiveClick = ((MyGuess_Click_Id)(((UnityEngine.Component)(UnityEngine.Transform)(this._myGuessItem.Find("MyGuessItem_Btn_Receive"))).GetComponent(typeof(MyGuess_Click_Id))));
				// The receive button carries the guess id so its click handler can tell which
				// guess to claim.
				receiveClick.id = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.@field(this.tempDO, "id"));
				this.tempTextMesh = ((UnityEngine.TextMesh)(((UnityEngine.Component)(UnityEngine.Transform)(this._myGuessItem.Find("MyGuessItem_Title_Des_Text"))).GetComponent(typeof(UnityEngine.TextMesh))));
				this.race = ((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.@field(this.tempDO, "race"), typeof(string))));
				string fromRank;
				// The race string must hold at least three '-'-separated parts. For example,
				// "X-16-08" gives the fixed label for "16", while "X-32-16" falls to the else
				// branch and builds 32进16强 from both parts.
				fromRank = this.race.Split('-')[1];
				string toRank;
				toRank = this.race.Split('-')[2];
				string level;
				level = fromRank;
				if (level == "16") {
					this.tempTextMesh.text = "16进8强";
				}
				else if (level == "08") {
					this.tempTextMesh.text = "8进4强";
				}
				else if (level == "04") {
					this.tempTextMesh.text = "半决赛";
				}
				else if (level == "02") {
					this.tempTextMesh.text = "决赛";
				}
				else  {
					this.tempTextMesh.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(fromRank, "进"), toRank), "强");
				}
				int k;
				// Each winner gets a button named MyGuessItem_1_Btn, MyGuessItem_2_Btn and so on,
				// whose id comes from ids at the same index. ids therefore needs at least
				// winnerCount entries.
				for (k = 0; k < winnerCount; ++k) {
					MyGuess_Click_Id btnClick;
					btnClick = ((MyGuess_Click_Id)(((UnityEngine.Component)(UnityEngine.Transform)(this._myGuessItem.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("MyGuessItem_", k + 1), "_Btn")))).GetComponent(typeof(MyGuess_Click_Id))));
					btnClick.id = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(HxArray.getChildByIndex(((Array)(Boo.Lang.Runtime.RuntimeServices.Coerce(ids, typeof(Array)))), k));
				}
				this._myGuessItem.parent = this.AllList;
				// Rows are stacked 1.2854538 apart in local Y starting at -0.7224311. For example,
				// row 0 sits at about -0.722 and row 1 at about 0.563.
				this._myGuessItem.localPosition = new UnityEngine.Vector3(-1.480048f, (1.2854538f * row) - 0.7224311f, 0);
				++row;
			}
		}
		this.tempTextMesh = ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find("MyGuess_TotalMoney_Text").GetComponent(typeof(UnityEngine.TextMesh))));
		// If gameType is neither "A" nor "M", the total label keeps its previous text.
		if (this.gameType == "A") {
			this.tempTextMesh.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("大区赛总计领取贝里：", this.totalMoney);
		}
		else if (this.gameType == "M") {
			this.tempTextMesh.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("全球赛总计领取贝里：", this.totalMoney);
		}
		CaculateAllBound bound;
		bound = ((CaculateAllBound)(((UnityEngine.Component)(UnityEngine.Transform)(this.AllList)).GetComponent(typeof(CaculateAllBound))));
		// The list's bounds are recomputed before the drag box is reset, so the scroll end edge
		// uses the height of the list just built.
		bound.caculate();
		Slip slip;
		slip = ((Slip)(UnityEngine.GameObject.Find("MyGuess_DragBox").GetComponent(typeof(Slip))));
		slip.reset_page_pos();
		slip.set_end_edge_pos_dis(new UnityEngine.Vector3(0, ((CaculateAllBound)(bound)).Height, 0));
		// Only the first complete fill opens the window, and later events just refresh the rows in
		// place.
		if (!this.isInited) {
			this.showMyGuessWin();
		}
	}

	/// <summary>
	/// Runs a linear search over the first userNum users and returns the info field of the first
	/// one whose uid equals id under runtime equality. It returns null when nothing matches or when
	/// userNum is 0.
	/// </summary>
	public virtual object getUserInfo(string id, string info, object users, int userNum) {
		{
			object user;
			user = default(object);
			int k;
			for (k = 0; k < userNum; ++k) {
				object userArray;
				userArray = users;
				if (!(users is Array)) userArray = Boo.Lang.Runtime.RuntimeServices.Coerce(userArray, typeof(Array));
				user = HxArray.getChildByIndex(((Array)(userArray)), k);
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, Reflect.@field(user, "uid"))) {
					object value;
					value = Reflect.@field(user, info);
					return value;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Opens the guess window through its show notification, hides the loading indicator on the
	/// data component and marks the list as initialised.
	/// </summary>
	private void showMyGuessWin() {
		this.ev = new haxe.lang.DynamicObject();
		Reflect.setField(this.ev, "EventThingsName", "show");
		NotificationCenter.DefaultCenter().PostNotification(this, "on_CSWMyGuessShowHideWin", this.ev);
		this.csw_data.showHideLoading("Hide");
		this.isInited = true;
	}

}
/// <summary>
/// Drives the guess window's show and hide animations from the on_CSWMyGuessShowHideWin
/// notification.
/// </summary>
[System.Serializable]
public class MyGuess_ShowHideWin : UnityEngine.MonoBehaviour {
	public virtual void Awake() {
		NotificationCenter.DefaultCenter().AddObserver(this, "on_CSWMyGuessShowHideWin");
	}

	public virtual System.Collections.IEnumerator on_CSWMyGuessShowHideWin(Notification e) {
		object a;
		a = Reflect.@field(e.data, "EventThingsName");
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(a, "show")) {
			// While the window is shown, the click layer is raised to 2, and it only returns to 1
			// after a hide finishes.
			ClickLayer.NowClickLayer = 2;
			((UnityEngine.Component)(MyGuess_ShowHideWin)(this)).animation.Play("Windows_Show");
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(a, "hide")) {
			((UnityEngine.Component)(MyGuess_ShowHideWin)(this)).animation.Play("Windows_Hide");
			// Waits for the length of the animation's default clip before restoring the click
			// layer and destroying the window's GameObject.
			yield return new UnityEngine.WaitForSeconds(((UnityEngine.Component)(MyGuess_ShowHideWin)(this)).animation.clip.length);
			ClickLayer.NowClickLayer = 1;
			UnityEngine.Object.DestroyImmediate(((UnityEngine.Component)(MyGuess_ShowHideWin)(this)).transform.gameObject);
		}
	}

}
/// <summary>
/// Close button of the record window, which posts "hide" to MyRecord_ShowHideWin through the
/// notification center.
/// </summary>
[System.Serializable]
public class MyRecord_Click_Close : UnityEngine.MonoBehaviour {
	private haxe.lang.DynamicObject ev;
	public virtual void on_release() {
		this.ev = new haxe.lang.DynamicObject();
		Reflect.setField(this.ev, "EventThingsName", "hide");
		NotificationCenter.DefaultCenter().PostNotification(this, "on_CSWMyRecordShowHideWin", this.ev);
	}

}
/// <summary>
/// Report button of a record. On release it looks up the data component and requests the war info
/// for its Id.
/// </summary>
[System.Serializable]
public class MyRecord_Report_Id : UnityEngine.MonoBehaviour {
	public int Id;
	private CrossServerWar_Data CrossWar_js;
	public virtual void on_release() {
		this.CrossWar_js = ((CrossServerWar_Data)(UnityEngine.GameObject.Find("CrossServerWar(Clone)").GetComponent(typeof(CrossServerWar_Data))));
		this.CrossWar_js.RequestWarInfo(this.Id);
	}

}
/// <summary>
/// Drives the record window's show and hide animations in the same way as MyGuess_ShowHideWin, but
/// on its own notification name.
/// </summary>
[System.Serializable]
public class MyRecord_ShowHideWin : UnityEngine.MonoBehaviour {
	public virtual void Awake() {
		NotificationCenter.DefaultCenter().AddObserver(this, "on_CSWMyRecordShowHideWin");
	}

	public virtual System.Collections.IEnumerator on_CSWMyRecordShowHideWin(Notification e) {
		object a;
		a = Reflect.@field(e.data, "EventThingsName");
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(a, "show")) {
			ClickLayer.NowClickLayer = 2;
			((UnityEngine.Component)(MyRecord_ShowHideWin)(this)).animation.Play("Windows_Show");
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(a, "hide")) {
			((UnityEngine.Component)(MyRecord_ShowHideWin)(this)).animation.Play("Windows_Hide");
			// As in the guess window, the hide waits for the default clip's length before it
			// resets the click layer to 1 and destroys the window.
			yield return new UnityEngine.WaitForSeconds(((UnityEngine.Component)(MyRecord_ShowHideWin)(this)).animation.clip.length);
			ClickLayer.NowClickLayer = 1;
			UnityEngine.Object.DestroyImmediate(((UnityEngine.Component)(MyRecord_ShowHideWin)(this)).transform.gameObject);
		}
	}

}
