/*
 * Builds and fills a 32-player knockout bracket display. On Awake it copies inspector spacing into
 * shared static fields and clones the 32 name rows and the 16, 8 and 4 match markers under the
 * anchor's parent. It also hides the champion head and subscribes to send_CrossWar_Click_Event. An
 * "Init" notification stores matchinfo and sets guess flags on the sibling CrossServerWar_Data
 * component; pageInit then fills the header, timers and round tags, and useInfo32_set fills names,
 * sets every stage marker's status, colours names and draws the winners' path from the 16 stage up
 * to the champion. Most shared state, such as raceInfo, userInfo, final32Info and the guess flags,
 * lives on CrossServerWar_Data_js.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CrossServerWar_Init : MonoBehaviour
{
	/// <summary>
	/// Prefab cloned 32 times by creat_32; each clone must have PlayerNameItem_text,
	/// PlayerNameItem_ComeFrom and PlayerNameItem_Bg children, which are looked up by name.
	/// </summary>
	public Transform UserNameList_T;
	/// <summary>
	/// Prefabs cloned by creat_16, creat_8 and creat_4. Each clone needs the *_up, *_down and
	/// *_state children that the creat_, draw_ and useInfo methods find by name.
	/// </summary>
	public Transform ListGuestStatu16_T;
	public Transform ListGuestStatu8_T;
	public Transform ListGuestStatu4_T;
	/// <summary>
	/// Index 0 is the final holder, with Final_Guest_State and the left and right line children.
	/// Indexes 1 and 2 are the two semi-final holders, with Final_Second_State. At least three
	/// entries are read.
	/// </summary>
	public Transform[] final02_01_T;
	/// <summary>
	/// warTime and warTag are both read at indexes 0 to 2 by pageInit, one entry per round.
	/// </summary>
	public Transform[] warTime;
	public Transform[] warTag;
	public Transform currentText_T;
	public Transform Champion_T;
	public Transform Title_T;
	/// <summary>
	/// Anchor for all generated rows and markers. Every position is an offset from its world
	/// position, and every clone is parented to its parent.
	/// </summary>
	public Transform UserListStartPoint_T;
	public Transform sendUpBtn_T;
	public Transform isGuessTag_T;
	/// <summary>
	/// Inspector spacing values. Awake copies them over the static defaults below, so these values,
	/// not the initializers, decide the layout.
	/// </summary>
	public float testDatausename_V;
	public float testDatausename_H;
	public float testDatac16_V;
	public float testDatac16_H;
	public float testDatac8_V;
	public float testDatac8_H;
	public float testDatac4_V;
	public float testDatac4_H;
	[NonSerialized]
	private static float usename_V = 5.86673f;
	[NonSerialized]
	private static float usename_H = 0.25f;
	[NonSerialized]
	private static float c16_V = 4.07909f;
	[NonSerialized]
	private static float c16_H = 0.5412715f;
	[NonSerialized]
	private static float c8_V = 3.1312f;
	[NonSerialized]
	private static float c8_H = 1.2f;
	[NonSerialized]
	private static float c4_V = 2.75f;
	[NonSerialized]
	private static float c4_H = 2.4f;

	private TextMesh currentText;

	/// <summary>
	/// Filled by creat_32 in seat order. Row i shows seat i of final32Info, and its match marker in
	/// AllPlayerc16 is entry i / 2.
	/// </summary>
	public System.Collections.ArrayList AllPlayerItems32;

	/// <summary>
	/// Match markers for the 16 stage. Entry n holds seats 2n and 2n+1; AllPlayerc8 and AllPlayerc4
	/// pair their lower stage the same way.
	/// </summary>
	public System.Collections.ArrayList AllPlayerc16;

	public System.Collections.ArrayList AllPlayerc8;

	public System.Collections.ArrayList AllPlayerc4;

	public System.Collections.ArrayList AllPlayerc2;

	private CrossServerWar_Data CrossServerWar_Data_js;

	/// <summary>
	/// Dynamic object taken from each notification's EventParam and read for race, userstatus,
	/// round and roundtime1 to roundtime3.
	/// </summary>
	private object matchinfo;

	/// <summary>
	/// "A", "G" or null from war_type. It is prefixed to every race string sent to the state
	/// buttons.
	/// </summary>
	private string war_type_flag;

	/// <summary>
	/// Round count from matchinfo. It decides how many warTag entries are lit and whether the
	/// current stage's markers get status 2 or 1.
	/// </summary>
	private int roundNum;

	/// <summary>
	/// Stage winner lists copied from raceInfo by useInfo32_set. A falsy stage is skipped by the
	/// draw_ and colour methods, and it steers reSet_All_Status.
	/// </summary>
	private object mateArray32;

	private object mateArray16;

	private object mateArray8;

	private object mateArray4;

	private object mateArray2;

	private object mateArray1;

	/// <summary>
	/// Seat of the local player (CrossServerWar_Data_js.UId) in final32Info, or -1 when not found.
	/// set_all_text_color gives that row material 1.
	/// </summary>
	private int UserIndex = -1;

	public virtual void Main ()
	{
	}

	public virtual void Awake ()
	{
		// Must run before the creat_ calls below, which read these statics for column and row
		// spacing.
		usename_V = testDatausename_V;
		usename_H = testDatausename_H;
		c16_V = testDatac16_V;
		c16_H = testDatac16_H;
		c8_V = testDatac8_V;
		c8_H = testDatac8_H;
		c4_V = testDatac4_V;
		c4_H = testDatac4_H;

		// Builds a dynamic click event on MainSenceCamera with parameter NotFullBgScene and posts
		// it as on_event_out.
		object eventInfo = new haxe.lang.DynamicObject ();
		Reflect.setField (eventInfo, "EventFrom", "HxMainSenceCamera");
		Reflect.setField (eventInfo, "EventNode", "MainSenceCamera");
		Reflect.setField (eventInfo, "EventParam", "NotFullBgScene");
		Reflect.setField (eventInfo, "EventType", "click");
		Reflect.setField (eventInfo, "EventThingsName", "on_switch_cam");
    
		NotificationCenter.DefaultCenter ().PostNotification (this, "on_event_out", eventInfo);

		// Fetched before the creat_ calls, because creat_16, creat_8 and creat_4 call setMesh_UV
		// on it for their second column.
		CrossServerWar_Data_js = ((CrossServerWar_Data)((Component)((Component)this).transform).GetComponent ("CrossServerWar_Data"));

		creat_32();
		creat_16();
		creat_8();
		creat_4();

		currentText = (TextMesh)currentText_T.GetComponent (typeof(TextMesh));

		// Parks the champion head at local y -100. setChampion moves it to y 2 once a final winner
		// exists.
		int Temp = -100;
		Vector3 _position;
		_position = Champion_T.Find ("Champion_Head_Bmp").localPosition;
		_position.y = (float)Temp;
		Champion_T.Find ("Champion_Head_Bmp").localPosition = _position;

		//---------开始nofity监听 begin----------
		NotificationCenter.DefaultCenter ().AddObserver (this, "send_CrossWar_Click_Event");
		//---------开始nofity监听 end------------
	}

	/// <summary>
	/// Clones 32 name rows in two columns of 16. The column is i / 16 times usename_V on x and the
	/// row is i % 16 times usename_H on y, added to the anchor position. Example: i = 17 gives
	/// column 1, row 1, so x = anchor.x + usename_V and y = anchor.y + usename_H.
	/// </summary>
	private void creat_32 ()
	{
		this.AllPlayerItems32 = new System.Collections.ArrayList ();
		for (int i = 0; i < 32; i++) {
			Vector3 _V3_user;
			_V3_user.x = UserListStartPoint_T.position.x + (int)(i / 16) * usename_V;
			_V3_user.y = UserListStartPoint_T.position.y + (int)(i % 16) * usename_H;
			_V3_user.z = UserListStartPoint_T.position.z;
            
			Transform temp_0 = UnityEngine.Object.Instantiate(UserNameList_T, _V3_user, Quaternion.identity) as Transform;

			// Right-column rows get their three children moved to fixed local x values.
			if ((int)(i / 16) != 0) {
				Transform comeformtext_T = temp_0.FindChild ("PlayerNameItem_ComeFrom");
				Vector3 vct_0 = comeformtext_T.localPosition;
				vct_0.x = 1.176201f;
				comeformtext_T.localPosition = vct_0;

				Transform temp_0_text_T = temp_0.FindChild ("PlayerNameItem_text");
				Vector3 vct_1 = temp_0_text_T.localPosition;
				vct_1.x = 0.3990178f;
				temp_0_text_T.localPosition = vct_1;

				Transform temp_bg_T = temp_0.FindChild ("PlayerNameItem_Bg");
				Vector3 vct_2 = temp_bg_T.localPosition;
				vct_2.x = -0.05795574f;
				temp_bg_T.localPosition = vct_2;
			}

			temp_0.parent = UserListStartPoint_T.parent.transform;
			// Names come out as playerItem0 to playerItem31 through Boo string concatenation of
			// the prefix and the index.
			temp_0.gameObject.name = RuntimeServices.op_Addition ("playerItem", i);

			AllPlayerItems32.Add (temp_0);
		}
	}

	/// <summary>
	/// Clones 16 match markers in two columns of eight. The column is i / 8 times c16_V and the row
	/// is i % 8 times c16_H, plus fixed offsets from the anchor. Example: i = 9 is column 1, row 1.
	/// Second-column markers get their up and down children moved and passed to setMesh_UV with
	/// arguments that differ from the first column's.
	/// </summary>
	private void creat_16 ()
	{

		AllPlayerc16 = new System.Collections.ArrayList ();

		
		for (int i = 0; i < 16; i++) {
			Vector3 _V3_user;
			_V3_user.x = ((((this.UserListStartPoint_T.position.x - 0.25391f) + 0.1663452f) + ((int)(i / 8) * c16_V)));
			_V3_user.y = (((UserListStartPoint_T.position.y + 0.4078135f) + ((int)(i % 8) * c16_H)));
			_V3_user.z = (UserListStartPoint_T.position.z);
            
			Transform temp_0 = (UnityEngine.Object.Instantiate(ListGuestStatu16_T, _V3_user, Quaternion.identity)) as Transform;

			if ((int)(i / 8) != 0) {
				Transform rightbottom_T = temp_0.FindChild ("SixteenItem_down");
				Vector3 _pos;
				_pos = rightbottom_T.localPosition;
				_pos.x = 2.234178f;
				rightbottom_T.localPosition = _pos;
				CrossServerWar_Data_js.setMesh_UV (rightbottom_T, 875, 986);

				Transform righttop_T = temp_0.FindChild ("SixteenItem_up");
				_pos = righttop_T.localPosition;
				_pos.y = 0.1511875f;
				righttop_T.localPosition = _pos;
				_pos = righttop_T.localPosition;
				_pos.x = 1.60411f;
				righttop_T.localPosition = _pos;
				CrossServerWar_Data_js.setMesh_UV (righttop_T, 791, 986);
			}

			temp_0.parent = UserListStartPoint_T.parent.transform;
			temp_0.gameObject.name = RuntimeServices.op_Addition ("SixteenItem", i);

			AllPlayerc16.Add (temp_0);

		}
    
    
       
    }

	/// <summary>
	/// Same scheme for the eight markers in two columns of four. Example: i = 6 is column 1 (6 / 4)
	/// and row 2 (6 % 4), so y = anchor.y + 0.4466569 + 2 * c8_H.
	/// </summary>
	private void creat_8 ()
	{
		AllPlayerc8 = new System.Collections.ArrayList ();
		for (int i = 0; i < 8; i++) {
			Vector3 _V3_user;
			_V3_user.x = (UserListStartPoint_T.position.x - 0.2f + (int)(i / 4) * c8_V);
			_V3_user.y = (UserListStartPoint_T.position.y + 0.4466569f + (int)(i % 4) * c8_H);
			_V3_user.z = (UserListStartPoint_T.position.z);
            
			Transform temp_0 = (UnityEngine.Object.Instantiate(ListGuestStatu8_T, _V3_user, Quaternion.identity)) as Transform;

			if ((int)(i / 4) != 0) {
				Transform rightbottom_T = temp_0.FindChild ("EightItem_down");
				Vector3 _pos;
				_pos = rightbottom_T.localPosition;
				_pos.x = 2.589873f;
				rightbottom_T.localPosition = _pos;
				CrossServerWar_Data_js.setMesh_UV (rightbottom_T, 875, 872);

				Transform righttop_T = temp_0.FindChild ("EightItem_up");
				_pos = righttop_T.localPosition;
				_pos.x = 2.050637f;
				righttop_T.localPosition = _pos;
				CrossServerWar_Data_js.setMesh_UV (righttop_T, 875, 927);
			}

			temp_0.parent = UserListStartPoint_T.parent.transform;
			temp_0.gameObject.name = RuntimeServices.op_Addition ("EightItem", i);

			AllPlayerc8.Add (temp_0);
            
		}
	}

	/// <summary>
	/// Same scheme for the four markers in two columns of two. Example: i = 3 is column 1, row 1.
	/// </summary>
	private void creat_4 ()
	{
		AllPlayerc4 = new System.Collections.ArrayList ();
		for (int i = 0; i < 4; i++) {
			Vector3 _V3_user;
			_V3_user.x = (((UserListStartPoint_T.position.x - 0.26980895f) + ((int)(i / 2) * c4_V)));
			_V3_user.y = ((UserListStartPoint_T.position.y + 0.4310995f + ((int)(i % 2) * c4_H)));
			_V3_user.z = (UserListStartPoint_T.position.z);
            
			Transform temp_0 = (UnityEngine.Object.Instantiate(ListGuestStatu4_T, _V3_user, Quaternion.identity)) as Transform;

			if ((int)(i / 2) != 0) {

				Transform rightbottom_T = temp_0.FindChild ("FourItem_down");
				Vector3 _pos;
				_pos = rightbottom_T.localPosition;
				_pos.x = 2.678899f;
				rightbottom_T.localPosition = _pos;
				CrossServerWar_Data_js.setMesh_UV (rightbottom_T, 875, 769);

				Transform righttop_T = temp_0.FindChild ("FourItem_up");
				_pos = righttop_T.localPosition;
				_pos.x = 2.383044f;
				righttop_T.localPosition = _pos;
				CrossServerWar_Data_js.setMesh_UV (righttop_T, 914, 769);
			}

			temp_0.parent = UserListStartPoint_T.parent.transform;
			temp_0.gameObject.name = RuntimeServices.op_Addition ("FourItem", i);

			AllPlayerc4.Add (temp_0);
     
		}
	}

	/// <summary>
	/// Handles the subscribed notification. Only EventThingsName "Init" does work; "hide" matches
	/// an empty branch.
	/// </summary>
	private void send_CrossWar_Click_Event (Notification e)
	{
		// matchinfo is replaced on every notification before the name check, so a hide event
		// overwrites it too.
		object eventParam = Reflect.field (e.data, "EventParam");
		this.matchinfo = Reflect.field (eventParam, "matchinfo");

		object eventThingsName = Reflect.field (e.data, "EventThingsName");
        
		if (RuntimeServices.EqualityOperator (eventThingsName, "Init")) {
			// A null matchinfo stops the Init path before any flag or display is touched.
			if (RuntimeServices.EqualityOperator (matchinfo, null))
				return;
			// A truthy raceguess turns both guess flags on and stores its guesswinner, converted
			// to a string by concatenating an empty string. Otherwise both flags are cleared.
			if (RuntimeServices.ToBool (Reflect.field (eventParam, "raceguess"))) {
				CrossServerWar_Data_js.isGuess = true;
				CrossServerWar_Data_js.isGuessStatu = true;
				CrossServerWar_Data_js.GuessIdByMyself = RuntimeServices.op_Addition (Reflect.field (Reflect.field (eventParam, "raceguess"), "guesswinner"), "");
			} else {
				CrossServerWar_Data_js.isGuess = false;
				CrossServerWar_Data_js.isGuessStatu = false;
			}
			// pageInit must run first, because it sets war_type_flag, UserState and roundNum,
			// which useInfo32_set and set_all_status read.
			pageInit ();
			useInfo32_set ();
		} else if (RuntimeServices.EqualityOperator (eventThingsName, "hide")) {
		}
	}

	/// <summary>
	/// Fills the header from matchinfo: progress text, race flag, the player's own status and send
	/// button, the three round times, the guess marker, the title mesh and the round tags.
	/// </summary>
	private void pageInit ()
	{
		// The header shows a fixed prefix followed by whatever race_type returns for the race
		// code.
		currentText.text = RuntimeServices.op_Addition ("当前进度：", CrossServerWar_Data_js.race_type ((string)Reflect.field (matchinfo, "race")));
		war_type_flag = war_type (Reflect.field (matchinfo, "race"));
		CrossServerWar_Data_js.UserState = (string)Reflect.field (matchinfo, "userstatus");
		MySelfStatus (CrossServerWar_Data_js.UserState);
		System.Collections.ArrayList _temp_field = new System.Collections.ArrayList ();            
		_temp_field.Add (Reflect.field (matchinfo, "roundtime1"));
		_temp_field.Add (Reflect.field (matchinfo, "roundtime2"));
		_temp_field.Add (Reflect.field (matchinfo, "roundtime3"));
		// The three round times are also handed to the data component as timerArr, in round order.
		CrossServerWar_Data_js.timerArr = _temp_field;
        

		//竞猜的状态显示
		set_guess_tag ();
        
		// Any flag other than "A", including null from an unknown race code, takes the second
		// title mesh.
		if (war_type_flag == "A") {
			CrossServerWar_Data_js.setMesh_UV (Title_T, 953, 768);
		} else {
			CrossServerWar_Data_js.setMesh_UV (Title_T, 953, 894);
		}
        
		// Tag i - 1 gets the first mesh when i <= roundNum, otherwise the second. Example:
		// roundNum 2 gives tags 0 and 1 the first mesh and tag 2 the second. Each round time is
		// cast to string for its warTime text.
		roundNum = RuntimeServices.UnboxInt32 (Reflect.field (matchinfo, "round"));
		for (int i = 1; i<4; i++) {
			if (i <= roundNum) {
				CrossServerWar_Data_js.setMesh_UV (warTag [i - 1], 465, 239);
			} else {
				CrossServerWar_Data_js.setMesh_UV (warTag [i - 1], 443, 239);
			}
			set_text_content (warTime [i - 1], (string)_temp_field [i - 1]);
		}
     
	}

	/// <summary>
	/// Places the guess marker next to the row of the guessed player's seat, or parks it at (-100,
	/// -100, -100). A present final01 parks it regardless of the guess.
	/// </summary>
	public virtual void set_guess_tag ()
	{
		CrossServerWar_Init cat = this;
		if (CrossServerWar_Data_js.isGuess) {
			// The seat is looked up in final32Info, so it is also the index into AllPlayerItems32.
			int index = cat.get_userInfo_index (CrossServerWar_Data_js.GuessIdByMyself);
            
			Transform uidInAll = AllPlayerItems32 [index] as Transform;
            
			// Seats 0 to 15 sit in the left column, so the tag goes 1.032614 to their right.
			// Right-column seats place it 0.136388 to the left. Both raise it 0.41 and move it 1
			// forward on z.
			if (index < 16) {
				Vector3 _pos;
				_pos.x = uidInAll.position.x + 1.032614f;
				_pos.y = uidInAll.position.y + 0.41f;
				_pos.z = uidInAll.position.z + 1;
				isGuessTag_T.position = _pos;
			} else {
				Vector3 _pos;
				_pos.x = uidInAll.position.x - 0.136388f;
				_pos.y = uidInAll.position.y + 0.41f;
				_pos.z = uidInAll.position.z + 1;
				isGuessTag_T.position = _pos;
			}
		} else {
			isGuessTag_T.position = new Vector3 (-100, -100, -100);
		}

		// Reads raceInfo directly because mateArray1 is only filled later, in useInfo32_set.
		if (RuntimeServices.ToBool (Reflect.field (CrossServerWar_Data_js.raceInfo, "final01"))) {
			isGuessTag_T.position = new Vector3 (-100, -100, -100);
		}
	}

	private void set_text_content (Transform obj, string str)
	{
		TextMesh _mesh = (TextMesh)obj.GetComponent (typeof(TextMesh));
		_mesh.text = str;
	}

	/// <summary>
	/// Linear scan of the first 32 entries of final32Info, comparing each with id through
	/// RuntimeServices.EqualityOperator. Returns the first matching seat, or -1.
	/// </summary>
	private int get_userInfo_index (string id)
	{
		int _index = 0;
		while (_index < 32) {
			object _userList = CrossServerWar_Data_js.final32Info;

			object _user = HxArray.getChildByIndex ((Array)_userList, _index);
			if (RuntimeServices.EqualityOperator (_user, id)) {
				return _index;
			}
			_index = (int)(_index + 1);
		}
		return -1;
	}

	/// <summary>
	/// "apply" and "in" enable the send button (click layer 1, button state true). "out", "preout"
	/// and "unapply" disable it. Any other value leaves the button as it was.
	/// </summary>
	private void MySelfStatus (string type)
	{
		GuiButton _sendButton = (GuiButton)this.sendUpBtn_T.GetComponent (typeof(GuiButton));
		{
			string _switchValue_0 = type;
			if (_switchValue_0 == "apply" || _switchValue_0 == "in") {
				_sendButton.MyClickLayer = 1;
				CrossServerWar_Data_js.Item_Button_Statu (this.sendUpBtn_T, this.sendUpBtn_T.Find ("CrossServerWar_warSet_Text"), true);
			} else if (_switchValue_0 == "out"
				|| _switchValue_0 == "preout"
				|| _switchValue_0 == "unapply") {
				_sendButton.MyClickLayer = 0;
				CrossServerWar_Data_js.Item_Button_Statu (this.sendUpBtn_T, this.sendUpBtn_T.Find ("CrossServerWar_warSet_Text"), false);
			}
		}


	}

	/// <summary>
	/// Maps the six A- race codes to "A" and the six G- codes to "G". Any other value, including
	/// null, returns null.
	/// </summary>
	private string war_type (object type)
	{
		string _war_type = null;
		{
			object _switchValue_0 = type;
			if (RuntimeServices.EqualityOperator (_switchValue_0, "A-00-32")
				|| RuntimeServices.EqualityOperator (_switchValue_0, "A-32-16")
				|| RuntimeServices.EqualityOperator (_switchValue_0, "A-16-08")
				|| RuntimeServices.EqualityOperator (_switchValue_0, "A-08-04")
				|| RuntimeServices.EqualityOperator (_switchValue_0, "A-04-02")
				|| RuntimeServices.EqualityOperator (_switchValue_0, "A-02-01")) {
				_war_type = "A";
			} else if (RuntimeServices.EqualityOperator (_switchValue_0, "G-00-32")
				|| RuntimeServices.EqualityOperator (_switchValue_0, "G-32-16")
				|| RuntimeServices.EqualityOperator (_switchValue_0, "G-16-08")
				|| RuntimeServices.EqualityOperator (_switchValue_0, "G-08-04")
				|| RuntimeServices.EqualityOperator (_switchValue_0, "G-04-02")
				|| RuntimeServices.EqualityOperator (_switchValue_0, "G-02-01")) {
				_war_type = "G";
			}
		}

		return _war_type;
	}

	/// <summary>
	/// Loads every stage's winner list, fills the 32 rows, sets all marker statuses, colours the
	/// names and draws the winners' path. Both pageInit and the loaded raceInfo must be in place
	/// first.
	/// </summary>
	public virtual void useInfo32_set ()
	{
		CrossServerWar_Init ref_CrossServerWar_Init_ = this;
		mateArray32 = Reflect.field (CrossServerWar_Data_js.raceInfo, "final32");
		mateArray16 = Reflect.field (CrossServerWar_Data_js.raceInfo, "final16");
		mateArray8 = Reflect.field (CrossServerWar_Data_js.raceInfo, "final08");
		mateArray4 = Reflect.field (CrossServerWar_Data_js.raceInfo, "final04");
		mateArray2 = Reflect.field (CrossServerWar_Data_js.raceInfo, "final02");
		mateArray1 = Reflect.field (CrossServerWar_Data_js.raceInfo, "final01");

		
		// A present final01 forces isGuessStatu on, which makes set_all_status finish with
		// reSet_All_Status.
		if (RuntimeServices.ToBool (mateArray1)) {
			CrossServerWar_Data_js.isGuessStatu = true;
		}			
		// These early returns come after the isGuessStatu change, so that flag is set even when
		// nothing else is drawn.
		if (RuntimeServices.EqualityOperator (CrossServerWar_Data_js.userInfo, null))
			return;
		if (RuntimeServices.EqualityOperator (CrossServerWar_Data_js.final32Info, null))
			return;
		for (int i = 0; i< (int)32; i++) {
			// Status 1 is used only while no stage after the 32 stage has results; as soon as any
			// later stage exists, every row passes 2.
			if (!RuntimeServices.ToBool (mateArray16) && !RuntimeServices.ToBool (mateArray8) && !RuntimeServices.ToBool (mateArray4) && !RuntimeServices.ToBool (mateArray2) && !RuntimeServices.ToBool (mateArray1)) {
				this.AllPlayerItems32_set_info (i, (haxe.lang.DynamicObject)CrossServerWar_Data_js.getSingleUserInfo ((string)HxArray.getChildByIndex ((Array)CrossServerWar_Data_js.final32Info, i)), 1);
			} else {
				this.AllPlayerItems32_set_info (i, (haxe.lang.DynamicObject)CrossServerWar_Data_js.getSingleUserInfo ((string)HxArray.getChildByIndex ((Array)CrossServerWar_Data_js.final32Info, i)), 2);
			}

			// Recomputed inside the loop from the player's UId; the result is the same on every
			// pass.
			ref_CrossServerWar_Init_.UserIndex = ref_CrossServerWar_Init_.get_userInfo_index ((string)CrossServerWar_Data_js.UId);
		}
        
		// set_all_status runs after the rows so its marker statuses replace the ones set_16_button
		// wrote. The draw calls come last because they read the up and down ids that the rows just
		// set.
		ref_CrossServerWar_Init_.set_all_status ();
		ref_CrossServerWar_Init_.set_all_text_color ();
        
	
		this.set_road_to_champion ();
       
	}

	/// <summary>
	/// Colours each of the 32 names by how far that seat's player got. Each present stage compares
	/// the seat's player with the winner of the bracket that contains the seat, at index i / 2, i /
	/// 4, i / 8, i / 16 and i / 32. Later stages run after earlier ones, so the furthest stage
	/// decides: material 5 for a match, material 8 otherwise.
	/// </summary>
	private void set_all_text_color ()
	{
		CrossServerWar_Init ref_CrossServerWar_Init_ = this;

		int i;
		Transform item_T;
		Transform name_T;
		string guestId = null;
		for (i = 0; i< (int)32; i++) {
			item_T = AllPlayerItems32 [i] as Transform;
			name_T = item_T.Find ("PlayerNameItem_text");
			if (RuntimeServices.ToBool (mateArray32)) {
				guestId = (string)HxArray.getChildByIndex ((Array)mateArray32, i);
			}
			if (RuntimeServices.ToBool (mateArray16)) {
                    
				// Example: seat 5 is compared with final16[2], final08[1], final04[0], final02[0]
				// and final01[0].
				string usid_16 = (string)HxArray.getChildByIndex ((Array)mateArray16, i / 2);
				if (guestId == usid_16) {
					name_T.renderer.material = CrossServerWar_Data_js.Color_Material [5];
				} else {
					name_T.renderer.material = CrossServerWar_Data_js.Color_Material [8];
				}
			}
			if (RuntimeServices.ToBool (mateArray8)) {
                    
				string usid_8 = (string)HxArray.getChildByIndex ((Array)mateArray8, i / 4);
				if (guestId == usid_8) {
					name_T.renderer.material = CrossServerWar_Data_js.Color_Material [5];
				} else {
					name_T.renderer.material = CrossServerWar_Data_js.Color_Material [8];
				}
			}
			if (RuntimeServices.ToBool (mateArray4)) {
                    
				string usid_4 = (string)HxArray.getChildByIndex ((Array)mateArray4, i / 8);
				if (guestId == usid_4) {
					name_T.renderer.material = CrossServerWar_Data_js.Color_Material [5];
				} else {
					name_T.renderer.material = CrossServerWar_Data_js.Color_Material [8];
				}
			}
			if (RuntimeServices.ToBool (mateArray2)) {
                    
				string usid_2 = (string)HxArray.getChildByIndex ((Array)mateArray2, i / 16);
				if (guestId == usid_2) {
					name_T.renderer.material = CrossServerWar_Data_js.Color_Material [5];
				} else {
					name_T.renderer.material = CrossServerWar_Data_js.Color_Material [8];
				}
			}
			if (RuntimeServices.ToBool (mateArray1)) {
                    
				string usid_1 = (string)HxArray.getChildByIndex ((Array)mateArray1, i / 32);
				if (guestId == usid_1) {
					name_T.renderer.material = CrossServerWar_Data_js.Color_Material [5];
				} else {
					name_T.renderer.material = CrossServerWar_Data_js.Color_Material [8];
				}
				// When final01 exists, the champion panel is filled and the send button is
				// disabled.
				ref_CrossServerWar_Init_.setChampion ();
                    
				GuiButton _button = (GuiButton)sendUpBtn_T.GetComponent (typeof(GuiButton));
				_button.MyClickLayer = 0;
				CrossServerWar_Data_js.Item_Button_Statu (this.sendUpBtn_T, this.sendUpBtn_T.Find ("CrossServerWar_warSet_Text"), false);
			}
			// The player's own row gets material 1 last, overriding any stage colour.
			if (i == UserIndex) {					
				name_T.renderer.material = CrossServerWar_Data_js.Color_Material [1];
			}

		}
          
	}

	/// <summary>
	/// Sets every stage's marker status from the race code. Stages before the current one get 2,
	/// the current one gets 2 once roundNum &gt; 0 and 1 before that, and later stages get 0. The
	/// 00-32 and 32-16 codes take the same path. In 02-01, a present final01 gives the final 2
	/// whatever roundNum is. An unknown code changes nothing here.
	/// </summary>
	private void set_all_status ()
	{
		CrossServerWar_Init ref_CrossServerWar_Init_ = this;

		object _race = Reflect.field (matchinfo, "race");
		if (RuntimeServices.EqualityOperator (_race, "A-00-32")
			|| RuntimeServices.EqualityOperator (_race, "G-00-32")) {
			
			if (roundNum > (int)0) {
				ref_CrossServerWar_Init_.useInfo16_init (2);
			} else {
				ref_CrossServerWar_Init_.useInfo16_init (1);
			}
			ref_CrossServerWar_Init_.useInfo8_init (0);
			ref_CrossServerWar_Init_.useInfo4_init (0);
			ref_CrossServerWar_Init_.useInfo2_init (0);
			ref_CrossServerWar_Init_.useInfo1_init (0);
		}
		if (RuntimeServices.EqualityOperator (_race, "A-32-16")
			|| RuntimeServices.EqualityOperator (_race, "G-32-16")) {
			
			if (roundNum > (int)0) {
				ref_CrossServerWar_Init_.useInfo16_init (2);
			} else {
				ref_CrossServerWar_Init_.useInfo16_init (1);
			}
			ref_CrossServerWar_Init_.useInfo8_init (0);
			ref_CrossServerWar_Init_.useInfo4_init (0);
			ref_CrossServerWar_Init_.useInfo2_init (0);
			ref_CrossServerWar_Init_.useInfo1_init (0);
		}
		if (RuntimeServices.EqualityOperator (_race, "A-16-08")
			|| RuntimeServices.EqualityOperator (_race, "G-16-08")) {
			
			ref_CrossServerWar_Init_.useInfo16_init (2);
			if (roundNum > (int)0) {
				ref_CrossServerWar_Init_.useInfo8_init (2);
			} else {
				ref_CrossServerWar_Init_.useInfo8_init (1);
			}
			ref_CrossServerWar_Init_.useInfo4_init (0);
			ref_CrossServerWar_Init_.useInfo2_init (0);
			ref_CrossServerWar_Init_.useInfo1_init (0);
		}
		if (RuntimeServices.EqualityOperator (_race, "A-08-04")
			|| RuntimeServices.EqualityOperator (_race, "G-08-04")) {
			
			ref_CrossServerWar_Init_.useInfo16_init (2);
			ref_CrossServerWar_Init_.useInfo8_init (2);
			if (roundNum > (int)0) {
				ref_CrossServerWar_Init_.useInfo4_init (2);
			} else {
				ref_CrossServerWar_Init_.useInfo4_init (1);
			}
			ref_CrossServerWar_Init_.useInfo2_init (0);
			ref_CrossServerWar_Init_.useInfo1_init (0);
		}
		if (RuntimeServices.EqualityOperator (_race, "A-04-02")
			|| RuntimeServices.EqualityOperator (_race, "G-04-02")) {
            
			ref_CrossServerWar_Init_.useInfo16_init (2);
			ref_CrossServerWar_Init_.useInfo8_init (2);
			ref_CrossServerWar_Init_.useInfo4_init (2);
			if (roundNum > (int)0) {
				ref_CrossServerWar_Init_.useInfo2_init (2);
			} else {
				ref_CrossServerWar_Init_.useInfo2_init (1);
			}
			ref_CrossServerWar_Init_.useInfo1_init (0);
		}
		if (RuntimeServices.EqualityOperator (_race, "A-02-01")
			|| RuntimeServices.EqualityOperator (_race, "G-02-01")) {
            
			ref_CrossServerWar_Init_.useInfo16_init (2);
			ref_CrossServerWar_Init_.useInfo8_init (2);
			ref_CrossServerWar_Init_.useInfo4_init (2);
			ref_CrossServerWar_Init_.useInfo2_init (2);
			if (RuntimeServices.ToBool (mateArray1)) {
				ref_CrossServerWar_Init_.useInfo1_init (2);
			} else {
				if (roundNum > (int)0) {
					ref_CrossServerWar_Init_.useInfo1_init (2);
				} else {
					ref_CrossServerWar_Init_.useInfo1_init (1);
				}
			}
		}
		// When guess status is on, the per-race result above is replaced by one derived from which
		// stage lists exist.
		if (CrossServerWar_Data_js.isGuessStatu) {
			ref_CrossServerWar_Init_.reSet_All_Status ();
		}
       
	}

	/// <summary>
	/// Order matters: each draw_ step writes winner ids into the next stage's buttons, and that
	/// next step then compares against those ids.
	/// </summary>
	public virtual void set_road_to_champion ()
	{
		this.draw_16 ();
		this.draw_8 ();
		this.draw_4 ();
		this.draw_2 ();
		this.draw_1 ();
	}

	/// <summary>
	/// For each 16 match that has a winner list, highlights the side whose id equals the winner.
	/// The two up/down mesh choices swap between the left and right columns. The winner is then
	/// passed on as the up or down id of 8 match i / 2.
	/// </summary>
	private void draw_16 ()
	{
		CrossServerWar_Init ref_CrossServerWar_Init_ = this;
		if (RuntimeServices.ToBool (mateArray16)) {

			for (int i = 0; i< (int)16; i++) {
				Transform getObj_T = AllPlayerc16 [i] as Transform;
				Transform button_T = getObj_T.FindChild ("SixteenItem_state");
				CrossServerWar_Button_Down_RT button_comp = (CrossServerWar_Button_Down_RT)button_T.GetComponent ("CrossServerWar_Button_Down_RT");
				string SubjectUid = RuntimeServices.op_Addition (HxArray.getChildByIndex ((Array)mateArray16, i), "");
				Transform set_text_T = null;
				string flag = null;
				// The winner is converted to a string by concatenating an empty string, so ids
				// compare as strings. If neither side matches, nothing is highlighted and flag
				// stays null.
				if (SubjectUid == button_comp.get_id_up ()) {
					set_text_T = getObj_T.FindChild ("SixteenItem_up");
					if ((int)(i / 8) != 0) {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 629, 986);
					} else {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 713, 986);
					}
					flag = button_comp.get_id_up ();
				} else if (SubjectUid == button_comp.get_id_down ()) {
					set_text_T = getObj_T.FindChild ("SixteenItem_down");
					if ((int)(i / 8) != 0) {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 713, 986);
					} else {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 629, 986);
					}
					flag = button_comp.get_id_down ();
				}
                
				// Example: match 5 feeds 8 match 2 as its down entry (5 % 2 = 1).
				ref_CrossServerWar_Init_.set_8_button ((int)(i / 2), (int)(i % 2), flag);
                    
			}
		}

	}

	/// <summary>
	/// Same as draw_16 for the 8 stage. Its winner goes to 4 match i / 2, and the mesh choices swap
	/// between columns split at i / 4.
	/// </summary>
	private void draw_8 ()
	{
		CrossServerWar_Init ref_CrossServerWar_Init_ = this;
		if (RuntimeServices.ToBool (mateArray8)) {

			for (int i = 0; i< (int)8; i++) {
				Transform getObj_T = AllPlayerc8 [i] as Transform;
				Transform button_T = getObj_T.FindChild ("EightItem_state");
				CrossServerWar_Button_Down_RT button_comp = (CrossServerWar_Button_Down_RT)button_T.GetComponent ("CrossServerWar_Button_Down_RT");
				string SubjectUid = RuntimeServices.op_Addition (HxArray.getChildByIndex ((Array)mateArray8, i), "");
				Transform set_text_T = null;
				string flag = null;
				if (SubjectUid == button_comp.get_id_up ()) {
					set_text_T = getObj_T.FindChild ("EightItem_up");
					flag = button_comp.get_id_up ();
					if ((int)(i / 4 ) != 0) {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 713, 927);
					} else {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 713, 872);
					}
				} else if (SubjectUid == button_comp.get_id_down ()) {
					set_text_T = getObj_T.FindChild ("EightItem_down");
					flag = button_comp.get_id_down ();
					if ((int)(i / 4 ) != 0) {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 713, 872);
					} else {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 713, 927);
					}
				}
                
				ref_CrossServerWar_Init_.set_4_button ((int)(i / 2), (int)(i % 2), flag);
                    
			}
		}

        
	}

	/// <summary>
	/// Same for the 4 stage. The winner goes to semi-final i / 2. Example: i = 3 gives semi-final
	/// 1, down side.
	/// </summary>
	private void draw_4 ()
	{
		CrossServerWar_Init ref_CrossServerWar_Init_ = this;
		if (RuntimeServices.ToBool (mateArray4)) {
            
			for (int i = 0; i< (int)4; i++) {
				Transform getObj_T = AllPlayerc4 [i] as Transform;
				Transform button_T = getObj_T.FindChild ("FourItem_state");
				CrossServerWar_Button_Down_RT button_comp = (CrossServerWar_Button_Down_RT)button_T.GetComponent ("CrossServerWar_Button_Down_RT");
				string SubjectUid = RuntimeServices.op_Addition (HxArray.getChildByIndex ((Array)mateArray4, i), "");
				Transform set_text_T = null;
				string flag = null;
				if (SubjectUid == button_comp.get_id_up ()) {
					set_text_T = getObj_T.FindChild ("FourItem_up");
					flag = button_comp.get_id_up ();
					if ((int)(i / 2) != 0) {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 752, 768);
					} else {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 713, 768);
					}
				} else if (SubjectUid == button_comp.get_id_down ()) {
					set_text_T = getObj_T.FindChild ("FourItem_down");
					flag = button_comp.get_id_down ();
					if ((int)(i / 2) != 0) {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 713, 769);
					} else {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 752, 768);
					}
				}
                
				ref_CrossServerWar_Init_.set_2_button ((int)(i / 2), (int)(i % 2), flag);
                    
			}
		}        
	}

	/// <summary>
	/// Semi-final holders are final02_01_T[1] and [2]. Each winner's side gets one of two meshes,
	/// swapped between the first and second holder.
	/// </summary>
	private void draw_2 ()
	{
		CrossServerWar_Init ref_CrossServerWar_Init_ = this;
		if (RuntimeServices.ToBool (mateArray2)) {

			for (int i = 0; i< (int)2; i++) {
				Transform getObj_T = final02_01_T [i + 1];
				Transform button_T = getObj_T.FindChild ("Final_Second_State");
				CrossServerWar_Button_Down_RT button_comp = (CrossServerWar_Button_Down_RT)button_T.GetComponent ("CrossServerWar_Button_Down_RT");
				string SubjectUid = RuntimeServices.op_Addition (HxArray.getChildByIndex ((Array)mateArray2, i), "");
				Transform set_text_T = null;
				string flag = null;
				if (SubjectUid == button_comp.get_id_up ()) {
					set_text_T = getObj_T.FindChild ("Final_Second_Guest_up");
					flag = button_comp.get_id_up ();
					if (i == 0) {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 629, 768);
					} else {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 671, 768);
					}
				} else if (SubjectUid == button_comp.get_id_down ()) {
					set_text_T = getObj_T.FindChild ("Final_Second_Guest_down");
					flag = button_comp.get_id_down ();
					if (i == 0) {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 671, 768);
					} else {
						CrossServerWar_Data_js.setMesh_UV (set_text_T, 629, 768);
					}
				}
                
				// For i = 0 and 1, i / 2 is 0, so both winners go to the final holder, up for i =
				// 0 and down for i = 1.
				ref_CrossServerWar_Init_.set_1_button ((int)(i / 2), (int)(i % 2), flag);
                    
			}
		}
        
	}

	/// <summary>
	/// Compares the champion with the final's up and down ids, and applies setMesh_UV to the left
	/// or right line and its lower child.
	/// </summary>
	private void draw_1 ()
	{
		if (RuntimeServices.ToBool (mateArray1)) {
			Transform getObj_T = final02_01_T [0].FindChild ("Final_Guest_State");
			CrossServerWar_Button_Down_RT button_comp = (CrossServerWar_Button_Down_RT)getObj_T.GetComponent ("CrossServerWar_Button_Down_RT");
			string SubjectUid = RuntimeServices.op_Addition (HxArray.getChildByIndex ((Array)mateArray1, 0), "");
            
			if (SubjectUid == button_comp.get_id_up ()) {
				Transform set_text_T = final02_01_T [0].FindChild ("Final_Guest_line_left");
				CrossServerWar_Data_js.setMesh_UV (set_text_T, 713, 769);
				set_text_T = final02_01_T [0].FindChild ("Final_Guest_left_down");
				CrossServerWar_Data_js.setMesh_UV (set_text_T, 637, 950);
			} else if (SubjectUid == button_comp.get_id_down ()) {
				Transform set_text_T = final02_01_T [0].FindChild ("Final_Guest_line_right");
				CrossServerWar_Data_js.setMesh_UV (set_text_T, 752, 768);
				set_text_T = final02_01_T [0].FindChild ("Final_Guest_right_down");
				CrossServerWar_Data_js.setMesh_UV (set_text_T, 637, 950);
			}
		}
	}

	/// <summary>
	/// Derives statuses from which stage lists are missing. Blocks run from final01 down to final16
	/// and each resets all stages, so the earliest missing stage wins. Example: final16 and final08
	/// present, final04 missing leaves 16, 8 and 4 at 2 and the semi-final and final at 0. When all
	/// lists exist, nothing changes.
	/// </summary>
	public virtual void reSet_All_Status ()
	{
		CrossServerWar_Init ref_CrossServerWar_Init_ = this;
		if (!RuntimeServices.ToBool (mateArray1)) {
			ref_CrossServerWar_Init_.useInfo16_init (2);
			ref_CrossServerWar_Init_.useInfo8_init (2);
			ref_CrossServerWar_Init_.useInfo4_init (2);
			ref_CrossServerWar_Init_.useInfo2_init (2);
			ref_CrossServerWar_Init_.useInfo1_init (2);
		}
		if (!RuntimeServices.ToBool (mateArray2)) {
			ref_CrossServerWar_Init_.useInfo16_init (2);
			ref_CrossServerWar_Init_.useInfo8_init (2);
			ref_CrossServerWar_Init_.useInfo4_init (2);
			ref_CrossServerWar_Init_.useInfo2_init (2);
			ref_CrossServerWar_Init_.useInfo1_init (0);
		}	
		if (!RuntimeServices.ToBool (mateArray4)) {
			ref_CrossServerWar_Init_.useInfo16_init (2);
			ref_CrossServerWar_Init_.useInfo8_init (2);
			ref_CrossServerWar_Init_.useInfo4_init (2);
			ref_CrossServerWar_Init_.useInfo2_init (0);
			ref_CrossServerWar_Init_.useInfo1_init (0);
		}	
		if (!RuntimeServices.ToBool (mateArray8)) {
			ref_CrossServerWar_Init_.useInfo16_init (2);
			ref_CrossServerWar_Init_.useInfo8_init (2);
			ref_CrossServerWar_Init_.useInfo4_init (0);
			ref_CrossServerWar_Init_.useInfo2_init (0);
			ref_CrossServerWar_Init_.useInfo1_init (0);
		}	
		if (!RuntimeServices.ToBool (mateArray16)) {
			ref_CrossServerWar_Init_.useInfo16_init (2);
			ref_CrossServerWar_Init_.useInfo8_init (0);
			ref_CrossServerWar_Init_.useInfo4_init (0);
			ref_CrossServerWar_Init_.useInfo2_init (0);
			ref_CrossServerWar_Init_.useInfo1_init (0);
		}	
	}

	/// <summary>
	/// Shows the champion panel: moves the head to y 2, then sets the head mesh from the champion's
	/// soul, the name material from quality, the nickname and the click uid.
	/// </summary>
	private void setChampion ()
	{
		Transform imgHead_T = Champion_T.Find ("Champion_Head_Bmp");
		Transform nameHead_T = Champion_T.Find ("Champion_Name");
        
		Vector3 _position;
		_position = Champion_T.Find ("Champion_Head_Bmp").localPosition;
		_position.y = 2;
		Champion_T.Find ("Champion_Head_Bmp").localPosition = _position;
        
		CrossServerWar_Click_Event champion_Event = (CrossServerWar_Click_Event)imgHead_T.GetComponent ("CrossServerWar_Click_Event");
		TextMesh nameText = (TextMesh)nameHead_T.GetComponent (typeof(TextMesh));
        

		// The champion is final01[0], looked up in userInfo by uid.
		object user = this.getSingleUserInfo ((string)HxArray.getChildByIndex ((Array)mateArray1, 0));
		string str = RuntimeServices.op_Addition (Reflect.field (user, "soul"), "");
		int[] souluv = CrossServerWar_Data_js.set_soul_pic (str);
        
		// When set_soul_pic's pair equals a fresh two-element zero array by
		// RuntimeServices.op_Equality, gender decides the fallback: gender 0 gives {0, 0},
		// anything else {83, 0}.
		if (RuntimeServices.op_Equality(souluv, new int[2])) {
			if (RuntimeServices.EqualityOperator (Reflect.field (user, "gender"), (object)0)) {
				souluv = new int[2];
			} else {
				souluv = new int[]{83, 0};
			}
            
		}
        
		nameText.renderer.material = CrossServerWar_Data_js.get_text_color (RuntimeServices.UnboxInt32 (Reflect.field (user, "quality")));
        
		CrossServerWar_Data_js.setMesh_UV (imgHead_T, souluv [0], souluv [1]);
        
		nameText.text = RuntimeServices.op_Addition (Reflect.field (user, "nickname"), "");
		champion_Event.uid = (string)Reflect.field (user, "uid");
	}

	/// <summary>
	/// Writes one seat's nickname, area name and click uid into its row, then registers the uid on
	/// its 16 match. Example: num 7 goes to 16 match 3, down side.
	/// </summary>
	public virtual void AllPlayerItems32_set_info (int num, haxe.lang.DynamicObject ev, int status)
	{

		Transform user_T = AllPlayerItems32 [num] as Transform;        
		Transform someButtonText_T = user_T.FindChild ("PlayerNameItem_text");
		TextMesh textIfo = (TextMesh)someButtonText_T.GetComponent (typeof(TextMesh));
        
		textIfo.text = (string)Reflect.field (ev, "nickname");
            

		Transform someButtonFromText_T = user_T.FindChild ("PlayerNameItem_ComeFrom");
		TextMesh comefromTxt = (TextMesh)someButtonFromText_T.GetComponent (typeof(TextMesh));
		comefromTxt.text = (string)Reflect.field (ev, "areaname");
        

		Transform someButtonBg_T = user_T.FindChild ("PlayerNameItem_Bg");
		CrossServerWar_Click_Event itemBgListener = (CrossServerWar_Click_Event)someButtonBg_T.GetComponent ("CrossServerWar_Click_Event");
		itemBgListener.uid = (string)Reflect.field (ev, "uid");
        
		set_16_button ((int)(num / 2), (int)(num % 2), (string)Reflect.field (ev, "uid"), status);
            
	}

	/// <summary>
	/// Positions the 16 match's state child by flag (2 or other) and records race, index and the
	/// player id on the up side (toward 0) or the down side.
	/// </summary>
	private void set_16_button (int num, int toward, string uid, int flag)
	{
		Transform someButton_T = AllPlayerc16 [num] as Transform;
		Transform state_T = someButton_T.FindChild ("SixteenItem_state");
            
		if (flag == 2) {
			Vector3 vct_t = state_T.localPosition;
			vct_t.x = 1.586265f;
			state_T.localPosition = vct_t;
                
            
			vct_t.y = 0.1f;
			state_T.localPosition = vct_t;

		} else {
			Vector3 vct_t = state_T.localPosition;
			vct_t.x = 1.497475f;
			state_T.localPosition = vct_t;
            
			vct_t.y = 0.1913834f;
			state_T.localPosition = vct_t;
                
		}
		CrossServerWar_Button_Down_RT button_comp = (CrossServerWar_Button_Down_RT)state_T.GetComponent ("CrossServerWar_Button_Down_RT");
		button_comp.set_race (RuntimeServices.op_Addition (war_type_flag, "-32-16"));
		button_comp.set_index (num);
		if (toward == 0) {
			button_comp.set_id_up (uid); 
		} else {
			button_comp.set_id_down (uid);
			// Status is set only with the down entry, so it is written once per match, after its
			// odd seat.
			button_comp.set_status ((float)flag);
		}	
	}

	/// <summary>
	/// Records a stage winner as the up (toward 0) or down id of an 8 match; it does not change
	/// position or status.
	/// </summary>
	private void set_8_button (int num, int toward, string uid)
	{
		Transform someButton_T = AllPlayerc8 [num] as Transform;
		Transform state_T = someButton_T.FindChild ("EightItem_state");
         
		CrossServerWar_Button_Down_RT button_comp = (CrossServerWar_Button_Down_RT)state_T.GetComponent ("CrossServerWar_Button_Down_RT");
		if (toward == 0) {
			button_comp.set_id_up (uid); 
		} else {
			button_comp.set_id_down (uid);
		}	
	}

	/// <summary>
	/// Same for a 4 match.
	/// </summary>
	private void set_4_button (int num, int toward, string uid)
	{
		Transform someButton_T = AllPlayerc4 [num] as Transform;
		Transform state_T = someButton_T.FindChild ("FourItem_state");
            
		CrossServerWar_Button_Down_RT button_comp = (CrossServerWar_Button_Down_RT)state_T.GetComponent ("CrossServerWar_Button_Down_RT");
		if (toward == 0) {
			button_comp.set_id_up (uid); 
		} else {
			button_comp.set_id_down (uid);
		}	
	}

	/// <summary>
	/// Same for semi-final holder num + 1 in final02_01_T.
	/// </summary>
	private void set_2_button (int num, int toward, string uid)
	{
		Transform someButton_T = final02_01_T [num + 1];
		Transform state_T = someButton_T.FindChild ("Final_Second_State");
            
		CrossServerWar_Button_Down_RT button_comp = (CrossServerWar_Button_Down_RT)state_T.GetComponent ("CrossServerWar_Button_Down_RT");
		if (toward == 0) {
			button_comp.set_id_up (uid); 
		} else {
			button_comp.set_id_down (uid);
		}	
	}

	/// <summary>
	/// Same for the final holder final02_01_T[0]; num is ignored.
	/// </summary>
	private void set_1_button (int num, int toward, string uid)
	{
		Transform someButton_T = final02_01_T [0];
		Transform state_T = someButton_T.FindChild ("Final_Guest_State");
            
		CrossServerWar_Button_Down_RT button_comp = (CrossServerWar_Button_Down_RT)state_T.GetComponent ("CrossServerWar_Button_Down_RT");
		if (toward == 0) {
			button_comp.set_id_up (uid); 
		} else {
			button_comp.set_id_down (uid);
		}	
	}

	/// <summary>
	/// Sets status, index and the -32-16 race on all 16 markers. Only flag 2 moves the state child;
	/// other flags leave its position as it was.
	/// </summary>
	private void useInfo16_init (int flag)
	{
		int indexIng = 0;
		while (indexIng < 16) {
			Transform someButton_T = AllPlayerc16 [indexIng] as Transform;
			Transform state_T = someButton_T.FindChild ("SixteenItem_state");
            
			if (flag == 2) {
				Vector3 vct_t = state_T.localPosition;
				vct_t.x = 1.59f;
				state_T.localPosition = vct_t;                
				vct_t.y = 0.1f;
				state_T.localPosition = vct_t;
			} 
			CrossServerWar_Button_Down_RT button_comp = (CrossServerWar_Button_Down_RT)state_T.GetComponent ("CrossServerWar_Button_Down_RT");
			button_comp.set_index (indexIng);
			button_comp.set_race (RuntimeServices.op_Addition (war_type_flag, "-32-16"));
			button_comp.set_status ((float)flag);
			indexIng = (int)(indexIng + 1);
		}
	}

	/// <summary>
	/// As useInfo16_init for the eight markers with race -16-08, but every flag moves the state
	/// child: flag 2 to one fixed spot, others to another.
	/// </summary>
	private void useInfo8_init (int flag)
	{
		int indexIng = 0;
		while (indexIng < 8) {
			Transform someButton_T = AllPlayerc8 [indexIng] as Transform;
			Transform state_T = someButton_T.FindChild ("EightItem_state");
            
			if (flag == 2) {
				Vector3 vct_t = state_T.localPosition;
				vct_t.x = 1.97f;
				state_T.localPosition = vct_t;
                
            
				vct_t.y = 0.3265588f;
				state_T.localPosition = vct_t;

			} else {
				Vector3 vct_t = state_T.localPosition;
				vct_t.x = 1.865479f;
				state_T.localPosition = vct_t;
            
				vct_t.y = 0.4150007f;
				state_T.localPosition = vct_t;
                
			}
			CrossServerWar_Button_Down_RT button_comp = (CrossServerWar_Button_Down_RT)state_T.GetComponent ("CrossServerWar_Button_Down_RT");
			button_comp.set_index (indexIng);
			button_comp.set_race (RuntimeServices.op_Addition (war_type_flag, "-16-08"));
			button_comp.set_status ((float)flag);
			indexIng = (int)(indexIng + 1);
		}
	}

	/// <summary>
	/// Same for the four markers with race -08-04.
	/// </summary>
	private void useInfo4_init (int flag)
	{
		int indexIng = 0;
		while (indexIng < 4) {
			Transform someButton_T = AllPlayerc4 [indexIng] as Transform;
			Transform state_T = someButton_T.FindChild ("FourItem_state");
            
			if (flag == 2) {
				Vector3 vct_t = state_T.localPosition;
				vct_t.x = 2.23f;
				state_T.localPosition = vct_t;
                
            
				vct_t.y = 0.79f;
				state_T.localPosition = vct_t;

			} else {
				Vector3 vct_t = state_T.localPosition;
				vct_t.x = 2.172786f;
				state_T.localPosition = vct_t;
            
				vct_t.y = 0.8980713f;
				state_T.localPosition = vct_t;
                
			}
			CrossServerWar_Button_Down_RT button_comp = (CrossServerWar_Button_Down_RT)state_T.GetComponent ("CrossServerWar_Button_Down_RT");
			button_comp.set_index (indexIng);
			button_comp.set_race (RuntimeServices.op_Addition (war_type_flag, "-08-04"));
			button_comp.set_status ((float)flag);
			indexIng = (int)(indexIng + 1);
		}
	}

	/// <summary>
	/// Semi-final markers live on final02_01_T[1] and [2]. Each index has its own x, flag 2 selects
	/// a different x and y from other flags, and the race is -04-02.
	/// </summary>
	private void useInfo2_init (int flag)
	{    
		int indexIng = 0;
		while (indexIng < 2) {
			Transform someButton_T = final02_01_T [indexIng + 1];
			Transform state_T = someButton_T.FindChild ("Final_Second_State");
			CrossServerWar_Button_Down_RT button_comp = (CrossServerWar_Button_Down_RT)state_T.GetComponent ("CrossServerWar_Button_Down_RT");
			button_comp.set_index (indexIng);
			button_comp.set_status ((float)flag);
			button_comp.set_race (RuntimeServices.op_Addition (war_type_flag, "-04-02"));
                
			if (flag == 2) {
				if (indexIng == (int)0) {
					Vector3 vct_t = state_T.localPosition;
					vct_t.x = 2.5f;
					state_T.localPosition = vct_t;
                    
				} else {
					Vector3 vct_t = state_T.localPosition;
					vct_t.x = 4.78f;
					state_T.localPosition = vct_t;
                    
				}
                
				Vector3 _localPos;
				_localPos = state_T.localPosition;
				_localPos.y = 2.2f;
				state_T.localPosition = _localPos;

			} else {
				if (indexIng == (int)0) {
					Vector3 vct_t = state_T.localPosition;
					vct_t.x = 2.37f;
					state_T.localPosition = vct_t;
                    
				} else {
					Vector3 vct_t = state_T.localPosition;
					vct_t.x = 4.7f;
					state_T.localPosition = vct_t;
                    
				}
                
				Vector3 _localPos;
				_localPos = state_T.localPosition;
				_localPos.y = 2.31f;
				state_T.localPosition = _localPos;
                
			}
			indexIng = (int)(indexIng + 1);
		}
			
	}

	/// <summary>
	/// Single final marker on final02_01_T[0]: position by flag, then status, race -02-01 and index
	/// 0.
	/// </summary>
	private void useInfo1_init (int flag)
	{
	
		Transform someButton_T = final02_01_T [0];
		Transform state_T = someButton_T.FindChild ("Final_Guest_State");
            
		if (flag == 2) {
			Vector3 vct_t = state_T.localPosition;
			vct_t.x = 3.68f;
			state_T.localPosition = vct_t;
                
            
			vct_t.y = 2.8f;
			state_T.localPosition = vct_t;
			
			
		} else {
			Vector3 vct_t = state_T.localPosition;
			vct_t.x = 3.563858f;
			state_T.localPosition = vct_t;
                
            
			vct_t.y = 2.9f;
			state_T.localPosition = vct_t;
                
			
		}
		CrossServerWar_Button_Down_RT button_comp = (CrossServerWar_Button_Down_RT)state_T.GetComponent ("CrossServerWar_Button_Down_RT");
		button_comp.set_status ((float)flag);
	
		button_comp.set_race (RuntimeServices.op_Addition (war_type_flag, "-02-01"));
		button_comp.set_index (0);
		
	}

	/// <summary>
	/// Linear scan of the first 32 entries of userInfo, comparing each entry's uid field with id.
	/// Returns the first match, or null.
	/// </summary>
	public virtual object getSingleUserInfo (string id)
	{
		int _index = 0;
		while (_index < 32) {
			object _userList = CrossServerWar_Data_js.userInfo;

			object _user = HxArray.getChildByIndex ((Array)_userList, _index);
			if (RuntimeServices.EqualityOperator (Reflect.field (_user, "uid"), id)) {
				return _user;
			}
			_index = (int)(_index + 1);
		}
		return null;
	}

	/// <summary>
	/// Destroys every cloned row and marker and empties the four lists. The creat_ methods must run
	/// again before anything indexes them.
	/// </summary>
	public virtual void cleanArray ()
	{
		CrossServerWar_Init ref_CrossServerWar_Init_ = this;
		ref_CrossServerWar_Init_.removeArrayContent (AllPlayerItems32);
		ref_CrossServerWar_Init_.removeArrayContent (AllPlayerc16);
		ref_CrossServerWar_Init_.removeArrayContent (AllPlayerc8);
		ref_CrossServerWar_Init_.removeArrayContent (AllPlayerc4);
	}

	/// <summary>
	/// DestroyImmediate removes each object at once, then Clear empties the list so no destroyed
	/// Transform stays referenced.
	/// </summary>
	private void removeArrayContent (System.Collections.ArrayList arr)
	{
		Transform temp_T = null;
		for (int i = 0; i< arr.Count; i++) {
			temp_T = arr [i] as Transform;
			UnityEngine.Object.DestroyImmediate (temp_T.gameObject);
		}
		arr.Clear ();
	}
}
