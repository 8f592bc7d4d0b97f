/*
 * Builds the scrollable "my record" list of cross-server matches. Awake subscribes to click events
 * and reads the player's uid from the CrossServerWar_Data component. A "MyRecord" event carries
 * fight records and user info. For each round key present in a record, initBlock instantiates a
 * title row and one item row per match, stacking them down AllList through currentY. The set*
 * helpers write into the most recently instantiated _myRecordItem or _myRecordItemTitle, so they
 * only take effect on the row initBlock is building at that moment. When all rows are built, the
 * list bounds are measured, the scroll limit of Slip is set, a show notification is posted and the
 * loading display is hidden.
 */
using System;
[Serializable]
public class _MyRecord_Init : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform myRecordItem;
	public UnityEngine.Transform myRecordItemTitle;
	public UnityEngine.Transform AllList;
	/// <summary>
	/// Local y for the next row. Each title adds titleWidth and each item adds itemWidth. The
	/// handler does not reset it, so a second event continues below the rows already built.
	/// </summary>
	public float currentY;
	public float titleWidth;
	public float itemWidth;
	/// <summary>
	/// The row instances currently being filled; they are replaced on each Instantiate in
	/// initBlock.
	/// </summary>
	private UnityEngine.Transform _myRecordItem;
	private UnityEngine.Transform _myRecordItemTitle;
	private UnityEngine.TextMesh tempTextMesh;
	private The_2D_Tile_Sprite_MeshUV tempMeshUV;
	private MyRecord_Report_Id reportId;
	/// <summary>
	/// Round array and match record of the block being built. They are kept in fields because
	/// initBlock reads them instead of taking parameters.
	/// </summary>
	private object tempRoundArr;
	private int tempRoundNum;
	private string defender;
	private string attacker;
	private string MY_USER_ID;
	/// <summary>
	/// Key of the round currently being built; the handler must set it, together with tempDataArr,
	/// before calling initBlock.
	/// </summary>
	private string roundRace;
	private int data_num;
	/// <summary>
	/// Length of userInfo, used as the search bound by getUserInfo.
	/// </summary>
	private int user_num;
	/// <summary>
	/// Match counter for initBlock, kept as a field and reset at the start of each block.
	/// </summary>
	private int j;
	private object tempRoundItem;
	private object userInfo;
	private haxe.lang.DynamicObject tempDataArr;
	private CaculateAllBound getAllListBoundJS;
	private CrossServerWar_CheckHeroInfo_Click CHI_JS;
	private CrossServerWar_Data csw_data;
	public _MyRecord_Init ()
	{
	}
	public virtual void Awake ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "send_CrossWar_Click_Event");
		// GameObject.Find returns null when no active object has that name, so the CrossServerWar
		// clone must exist before Awake runs.
		csw_data = ((CrossServerWar_Data)(UnityEngine.GameObject.Find("CrossServerWar(Clone)").GetComponent(typeof(CrossServerWar_Data))));
		MY_USER_ID = csw_data.getMyUId();
	}
	public virtual void send_CrossWar_Click_Event (Notification e)
	{
		// Only events whose EventThingsName is "MyRecord" are handled; all others are ignored.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "MyRecord")) {
			object eventParam;
			eventParam = Reflect.field(e.data, "EventParam");
			if (!(eventParam is haxe.lang.DynamicObject)) eventParam = Boo.Lang.Runtime.RuntimeServices.Coerce(eventParam, typeof(haxe.lang.DynamicObject));
			haxe.lang.DynamicObject param = ((haxe.lang.DynamicObject)eventParam);
			object fightInfo;
			fightInfo = Reflect.field(param, "fightinfo");
			// Fetched again on each event, so the loading display is hidden on the current
			// instance.
			csw_data = ((CrossServerWar_Data)(UnityEngine.GameObject.Find("CrossServerWar(Clone)").GetComponent(typeof(CrossServerWar_Data))));
			userInfo = Reflect.field(param, "userinfo");
			object fightList;
			fightList = fightInfo;
			if (!(fightList is Array)) fightList = Boo.Lang.Runtime.RuntimeServices.Coerce(fightList, typeof(Array));
			this.data_num = HxArray.getLength(((Array)fightList));
			object userList;
			userList = userInfo;
			if (!(userList is Array)) userList = Boo.Lang.Runtime.RuntimeServices.Coerce(userList, typeof(Array));
			this.user_num = HxArray.getLength(((Array)userList));
			// With no fight records, the default text is enabled and no rows are built.
			if (this.data_num == 0) {
				tempTextMesh = ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find("MyRecord_Default_Text").GetComponent(typeof(UnityEngine.TextMesh))));
				tempTextMesh.renderer.enabled = true;
			}
			for (int index = 0; index < this.data_num; index++) {
				object fightItems;
				fightItems = fightInfo;
				if (!(fightItems is Array)) fightItems = Boo.Lang.Runtime.RuntimeServices.Coerce(fightItems, typeof(Array));
				object record;
				record = HxArray.getChildByIndex(((Array)fightItems), index);
				if (!(record is haxe.lang.DynamicObject)) record = Boo.Lang.Runtime.RuntimeServices.Coerce(record, typeof(haxe.lang.DynamicObject));
				tempDataArr = ((haxe.lang.DynamicObject)record);
				// The twelve round keys are checked one by one, six A keys followed by six G keys.
				// A record can produce several blocks, and they appear in this key order rather
				// than in the order of the data.
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(tempDataArr, "A-00-32"), null)) {
					roundRace = "A-00-32";
					initBlock();
				}
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(tempDataArr, "A-32-16"), null)) {
					roundRace = "A-32-16";
					initBlock();
				}
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(tempDataArr, "A-16-08"), null)) {
					roundRace = "A-16-08";
					initBlock();
				}
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(tempDataArr, "A-08-04"), null)) {
					roundRace = "A-08-04";
					initBlock();
				}
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(tempDataArr, "A-04-02"), null)) {
					roundRace = "A-04-02";
					initBlock();
				}
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(tempDataArr, "A-02-01"), null)) {
					roundRace = "A-02-01";
					initBlock();
				}
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(tempDataArr, "G-00-32"), null)) {
					roundRace = "G-00-32";
					initBlock();
				}
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(tempDataArr, "G-32-16"), null)) {
					roundRace = "G-32-16";
					initBlock();
				}
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(tempDataArr, "G-16-08"), null)) {
					roundRace = "G-16-08";
					initBlock();
				}
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(tempDataArr, "G-08-04"), null)) {
					roundRace = "G-08-04";
					initBlock();
				}
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(tempDataArr, "G-04-02"), null)) {
					roundRace = "G-04-02";
					initBlock();
				}
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(tempDataArr, "G-02-01"), null)) {
					roundRace = "G-02-01";
					initBlock();
				}
			}
			// The bounds are measured only after every block has been added under AllList.
			getAllListBoundJS = ((CaculateAllBound)(AllList.GetComponent(typeof(CaculateAllBound))));
			getAllListBoundJS.caculate();
			Slip slip = ((Slip)(UnityEngine.GameObject.Find("MyRecord_DragBox").GetComponent(typeof(Slip))));
			slip.reset_page_pos();
			// The scroll end edge is set to the measured height of the list, after the page
			// position has been reset.
			slip.set_end_edge_pos_dis(new UnityEngine.Vector3(0,getAllListBoundJS.Height,0));
			haxe.lang.DynamicObject showEvent;
			showEvent = new haxe.lang.DynamicObject();
			Reflect.setField(showEvent, "EventThingsName", "show");
			NotificationCenter.DefaultCenter().PostNotification(this, "on_CSWMyRecordShowHideWin", showEvent);
			csw_data.showHideLoading("Hide");
		}
	}
	/// <summary>
	/// Linear search of users for the first entry whose uid equals id, returning that entry's info
	/// field. Example: getUserInfo("7", "nickname", ...) returns the nickname of the first user
	/// with uid "7". It returns null when no uid matches or when userNum is 0.
	/// </summary>
	public virtual object getUserInfo (string id, string info, object users, int userNum)
	{
		object user;
		user = null;
		for (int index = 0; index < userNum; index++) {
			object userList;
			userList = users;
			if (!(userList is Array)) userList = Boo.Lang.Runtime.RuntimeServices.Coerce(userList, typeof(Array));
			user = global::HxArray.getChildByIndex(((Array)userList), index);
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, Reflect.field(user, "uid"))) {
				object value;
				value = Reflect.field(user, info);
				return value;
			}
		}
		return null;
	}
	/// <summary>
	/// With a null or empty soul, SpriteX becomes 83 only when gender is 1 or "1"; otherwise the
	/// prefab's sprite is kept. Each of the five soul names sets a fixed sprite cell, and any other
	/// value leaves the cell unchanged. The uid is then stored on the icon's click component.
	/// </summary>
	public virtual void setHeroIcon (string obj, object soul, object gender, object uid)
	{
		tempMeshUV = ((The_2D_Tile_Sprite_MeshUV)(((UnityEngine.Transform)_myRecordItem.Find(obj)).GetComponent(typeof(The_2D_Tile_Sprite_MeshUV))));
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(soul, null) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(soul, string.Empty)) {
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gender, 1) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gender, "1")) tempMeshUV.SpriteX = 83;
		} else {
			// A soul that is not a string becomes null here and matches no case.
			switch (soul as string) {
			case "BAIHU":
				tempMeshUV.SpriteX = 1621;
				tempMeshUV.SpriteY = 730;
				break;
			case "QINGLONG":
				tempMeshUV.SpriteX = 1702;
				tempMeshUV.SpriteY = 730;
				break;
			case "XUANWU":
				tempMeshUV.SpriteX = 1459;
				tempMeshUV.SpriteY = 730;
				break;
			case "YANDI":
				tempMeshUV.SpriteX = 1783;
				tempMeshUV.SpriteY = 730;
				break;
			case "ZHUQUE":
				tempMeshUV.SpriteX = 1540;
				tempMeshUV.SpriteY = 730;
				break;
			}
		}
		tempMeshUV.set_mesh_uv();
		CHI_JS = ((CrossServerWar_CheckHeroInfo_Click)(((UnityEngine.Transform)_myRecordItem.Find(obj)).GetComponent(typeof(CrossServerWar_CheckHeroInfo_Click))));
		CrossServerWar_CheckHeroInfo_Click checkHeroInfo;
		checkHeroInfo = CHI_JS;
		object uidValue;
		uidValue = uid;
		// The uid is coerced to a string because the click component stores it as a string.
		if (!(uidValue is string)) uidValue = Boo.Lang.Runtime.RuntimeServices.Coerce(uidValue, typeof(string));
		checkHeroInfo.uid = ((string)uidValue);
	}
	public virtual void setHeroName (string nameObj, object name)
	{
		tempTextMesh = ((UnityEngine.TextMesh)(((UnityEngine.Transform)_myRecordItem.Find(nameObj)).GetComponent(typeof(UnityEngine.TextMesh))));
		UnityEngine.TextMesh textMesh;
		textMesh = tempTextMesh;
		object nameValue;
		nameValue = name;
		if (!(nameValue is string)) nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
		textMesh.text = ((string)nameValue);
	}
	/// <summary>
	/// The first sprite cell is used only when winner equals myUserId, compared as strings; every
	/// other winner, including null, gets the second cell.
	/// </summary>
	public virtual void setVSStatus (string statusObj, string winner, string myUserId)
	{
		tempMeshUV = ((The_2D_Tile_Sprite_MeshUV)(((UnityEngine.Transform)_myRecordItem.Find(statusObj)).GetComponent(typeof(The_2D_Tile_Sprite_MeshUV))));
		if (winner == myUserId) {
			tempMeshUV.SpriteX = 295;
			tempMeshUV.SpriteY = 805;
		} else {
			tempMeshUV.SpriteX = 453;
			tempMeshUV.SpriteY = 929;
		}
		tempMeshUV.set_mesh_uv();
	}
	public virtual void setReportId (string reportObj, int id)
	{
		// The match's report id is stored on the item's button component.
		reportId = ((MyRecord_Report_Id)(((UnityEngine.Transform)_myRecordItem.Find(reportObj)).GetComponent(typeof(MyRecord_Report_Id))));
		reportId.Id = id;
	}
	public virtual void setBlockTitle (string blockTitleObj, string blockTitleName)
	{
		tempTextMesh = ((UnityEngine.TextMesh)(((UnityEngine.Transform)_myRecordItemTitle.Find(blockTitleObj)).GetComponent(typeof(UnityEngine.TextMesh))));
		string roundKey;
		// Takes the part after the first '-'; for example "G-32-16" gives "32". A name without '-'
		// would throw here. Keys other than the six tested leave the prefab's text unchanged.
		roundKey = blockTitleName.Split(new char[]{(char) "-"[0]})[1];
		if (roundKey == "00") tempTextMesh.text = "预选赛"; else if (roundKey == "32") tempTextMesh.text = "32进16强"; else if (roundKey == "16") tempTextMesh.text = "16进8强"; else if (roundKey == "08") tempTextMesh.text = "8进4强"; else if (roundKey == "04") tempTextMesh.text = "半决赛"; else if (roundKey == "02") tempTextMesh.text = "决赛";
	}
	public virtual void setRoundNum (string obj, int num)
	{
		tempTextMesh = ((UnityEngine.TextMesh)(((UnityEngine.Transform)_myRecordItem.Find(obj)).GetComponent(typeof(UnityEngine.TextMesh))));
		// num is zero-based, so match 0 is displayed as 1.
		tempTextMesh.text = "第" + (num + 1) + "局";
	}
	public virtual void setItemPosition (UnityEngine.Transform _obj, float _itemWidth, float _currentY)
	{
		_obj.parent = AllList.transform;
		_obj.localPosition = new UnityEngine.Vector3(0,_currentY,0);
		// Advances currentY by _itemWidth from the given y, not from the current currentY.
		currentY = _currentY + _itemWidth;
	}
	/// <summary>
	/// Reads the round array named by roundRace from tempDataArr, so both must be set first.
	/// Example: with currentY 0, titleWidth 1.5, itemWidth 2 and three matches, the title goes at
	/// 0, the items at 1.5, 3.5 and 5.5, and currentY ends at 7.5.
	/// </summary>
	public virtual void initBlock ()
	{
		tempRoundArr = Reflect.field(tempDataArr, roundRace);
		object roundArr;
		roundArr = tempRoundArr;
		if (!(roundArr is Array)) roundArr = Boo.Lang.Runtime.RuntimeServices.Coerce(roundArr, typeof(Array));
		this.tempRoundNum = HxArray.getLength(((Array)roundArr));
		// The title is instantiated before setBlockTitle, which looks for its child inside this
		// new instance.
		_myRecordItemTitle = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(myRecordItemTitle)));
		setBlockTitle("MyRecord_Sub_Title_Text", roundRace);
		_myRecordItemTitle.parent = AllList.transform;
		// Titles use a fixed x of 8.54765 and items use 8.410682.
		_myRecordItemTitle.localPosition = new UnityEngine.Vector3(8.54765f,currentY,0);
		currentY += titleWidth;
		j = 0;
		while (j < this.tempRoundNum) {
			object roundItems;
			roundItems = tempRoundArr;
			if (!(roundItems is Array)) roundItems = Boo.Lang.Runtime.RuntimeServices.Coerce(roundItems, typeof(Array));
			tempRoundItem = HxArray.getChildByIndex(((Array)roundItems), j);
			// Each match row is instantiated first, because every set* call below writes into
			// _myRecordItem.
			_myRecordItem = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(myRecordItem)));
			object attackerValue;
			attackerValue = Reflect.field(tempRoundItem, "attacker");
			if (!(attackerValue is string)) attackerValue = Boo.Lang.Runtime.RuntimeServices.Coerce(attackerValue, typeof(string));
			attacker = ((string)attackerValue);
			// The attacker fills the left side and the defender the right; each icon needs two
			// lookups in userInfo, for soul and for gender.
			setHeroIcon("MyRecordItem_HeroHead_Left", getUserInfo(attacker, "soul", userInfo, user_num), getUserInfo(attacker, "gender", userInfo, user_num), attacker);
			object defenderValue;
			defenderValue = Reflect.field(tempRoundItem, "defender");
			if (!(defenderValue is string)) defenderValue = Boo.Lang.Runtime.RuntimeServices.Coerce(defenderValue, typeof(string));
			defender = ((string)defenderValue);
			setHeroIcon("MyRecordItem_HeroHead_Right", getUserInfo(defender, "soul", userInfo, user_num), getUserInfo(defender, "gender", userInfo, user_num), defender);
			setHeroName("MyRecordItem_Name_Text_Left", getUserInfo(attacker, "nickname", userInfo, user_num));
			setHeroName("MyRecordItem_Name_Text_Right", getUserInfo(defender, "nickname", userInfo, user_num));
			object winnerValue;
			winnerValue = Reflect.field(tempRoundItem, "winner");
			if (!(winnerValue is string)) winnerValue = Boo.Lang.Runtime.RuntimeServices.Coerce(winnerValue, typeof(string));
			setVSStatus("MyRecordItem_VS_Status_Bg", ((string)winnerValue), MY_USER_ID);
			object reportIdValue;
			reportIdValue = Reflect.field(tempRoundItem, "id");
			// The report id is unboxed as an int before it is stored on the button.
			setReportId("MyRecordItem_Button_Receive", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(reportIdValue));
			setRoundNum("MyRecordItem_Round_Text", j);
			_myRecordItem.parent = AllList.transform;
			_myRecordItem.localPosition = new UnityEngine.Vector3(8.410682f,currentY,0);
			currentY += itemWidth;
			j++;
		}
	}
	// Main function is no-op for components
	public virtual void Main ()
	{
	}
}
