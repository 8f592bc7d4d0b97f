/*
 * Drives the artifact window from "on_HxArtifact_Init" notifications, branching on
 * EventThingsName. "Init" moves the selection marker and sets balls, phase tabs, item icon and
 * texts. "ArtifactInit" refreshes only the balls, "BallTips" fills and shows the stat tooltip, and
 * "RefreshMagicValue" updates the point bar and counts. maxValue is stored by init_set and read by
 * the refresh branch, so a refresh before any Init sees zero and shows the top-level text. Phases
 * run from 1 to 4, and phase 4 hides the regular balls in favour of special_ball.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Artifacts_Init : MonoBehaviour
{
	public Material[] Material_T;
	public Transform ProgressObj;
	public Transform item_pic_T;
	public Transform[] item_t;
	public Transform[] item_btn_t;
	public Transform soul_num_t;
	public Transform auto_tip_t;
	public Transform title_name_t;
	public Transform rock_num_t;
	public Transform des_t;
	public Transform[] ball_T;
	public Transform special_ball;
	public Transform Select_Effect_T;
	public Transform tip_t;
	/// <summary>
	/// Maximum point value of the current level, set by init_set; zero marks the top level.
	/// </summary>
	float maxValue;
	public float currentSouldNum;
    public Transform ball_name;
    double totalNums = (float)1.025156;
    double progessWidth = 294;
    double start_X = (float)-5.011296;
    double end_X = (float)0.2361438;
    double length;

    public Artifacts_Init()
    {
        // Travel of the progress marker from empty to full: 0.2361438 - (-5.011296), about 5.247
        // units along x.
        length = end_X - start_X;
    }

    public virtual void Awake() 
	{
       // Registers for notifications named on_HxArtifact_Init, which are handled by the method of
       // that name.
       NotificationCenter.DefaultCenter().AddObserver(this,"on_HxArtifact_Init");
    }

	public virtual void on_HxArtifact_Init(Notification e) 
	{
		object _data = Reflect.field(e.data,"EventParam");
		int _curIndex = default(int);
		object _curBallsArr = null;
		object _currentEventName = Reflect.field(e.data,"EventThingsName");
        if (RuntimeServices.EqualityOperator(_currentEventName,"Init")) 
		{
			     _curIndex = RuntimeServices.UnboxInt32(Reflect.field(_data,"CurPhase"));
                     // The marker x is index times 1.145; phase 2 gives 2.29.
                     float x = _curIndex*(float)0.145 + _curIndex;
                       Select_Effect_T.transform.localPosition = new Vector3((float)x,Select_Effect_T.transform.localPosition.y,Select_Effect_T.transform.localPosition.z);
			_curBallsArr = Reflect.field(_data,"LevelStatue");
			set_ball_statu(_curBallsArr,_curIndex);
			type_set(_curIndex);
			init_set(_data);
		}
		else 
		{
             if (RuntimeServices.EqualityOperator(_currentEventName, "ArtifactInit"))
             {
                 _curIndex = RuntimeServices.UnboxInt32(Reflect.field(_data, "CurPhase"));
                 _curBallsArr = Reflect.field(_data, "LevelStatue");
                 set_ball_statu(_curBallsArr, _curIndex);
             }
             else
             {
                 if (RuntimeServices.EqualityOperator(_currentEventName, "BallTips"))
                 {
                     set_text(tip_t.Find("Artifacts_Tips_life_text"), RuntimeServices.op_Addition(Reflect.field(_data, "health"), (String.Empty)));
                     set_text(tip_t.Find("Artifacts_Tips_gongji_text"), RuntimeServices.op_Addition(Reflect.field(_data, "attack"), (String.Empty)));
                     set_text(tip_t.Find("Artifacts_Tips_fangyu_text"), RuntimeServices.op_Addition(Reflect.field(_data, "armor"), (String.Empty)));
                     set_text(tip_t.Find("Artifacts_Tips_sudu_text"), RuntimeServices.op_Addition(Reflect.field(_data, "speed"), (String.Empty)));
                     set_text(tip_t.Find("Artifacts_Tips_kangbao_text"), RuntimeServices.op_Addition(Reflect.field(_data, "uncrit"), "%"));
                     set_text(tip_t.Find("Artifacts_Tips_mingzhong_text"), RuntimeServices.op_Addition(Reflect.field(_data, "accuracy"), (String.Empty)));
                     set_text(tip_t.Find("Artifacts_Tips_shanbi_text"), RuntimeServices.op_Addition(Reflect.field(_data, "miss"), (String.Empty)));
                     set_text(tip_t.Find("Artifacts_Tips_baoji_text"), RuntimeServices.op_Addition(Reflect.field(_data, "crit"), (String.Empty)));
                     set_text(tip_t.Find("Artifacts_Tips_poji_text"), RuntimeServices.op_Addition(Reflect.field(_data, "ignore"), (String.Empty)));
                     set_text(tip_t.Find("Artifacts_Tips_kangpo_text"), RuntimeServices.op_Addition(Reflect.field(_data, "unignore"), "%"));
                     tip_t.transform.localPosition = new Vector3((float)0, (float)0, (float) 0);
                     // Raises the global click layer to 2 while the tooltip is shown;
                     // Artifacts_upgrade_tip uses the same value for its tip.
                     ClickLayer.NowClickLayer = 2;
                 }
                 else
                 {
                     if (RuntimeServices.EqualityOperator(_currentEventName, "RefreshMagicValue"))
                     {
                         // Nothing is updated when the event carries no parameter.
                         if (RuntimeServices.ToBool(_data))
                         {
                             // A zero maximum means the top level, so the bar is drawn full with
                             // shield_move(1, 1) and the level-cap text replaces the point count.
                             if (maxValue != 0)
                             {
                                 currentSouldNum = RuntimeServices.UnboxSingle(Reflect.field(_data, "MagicValue"));
                                 shield_move(currentSouldNum, maxValue);
                                 set_text(soul_num_t, RuntimeServices.op_Addition("当前神兵点数：", Reflect.field(_data, "MagicValue")));
                             }
                             else
                             {
                                 set_text(soul_num_t, "该神器已达到最高等级");
                                 shield_move(1, 1);
                             }
                             set_text(rock_num_t, RuntimeServices.op_Addition(Reflect.field(_data, "ItemNum"), (String.Empty)));
                         }
                     }
                 }
             }
		}
	}

	void init_set(object _data) 
	{
   // Phases outside 1 to 4 leave ball_name unchanged.
   int cur = RuntimeServices.UnboxInt32(Reflect.field(_data,"CurPhase"));
		switch (cur) 
	{
			case 1:
				set_text(ball_name,"星陨");
				break;
			case 2:
				set_text(ball_name,"圣衣");
				break;
			case 3:
				set_text(ball_name,"箴言");
				break;
			case 4:
				set_text(ball_name,"龙族图腾");
				break;
		}
		set_text(title_name_t,RuntimeServices.op_Addition("当前等级：",Reflect.field(_data,"Name")));
		set_text(rock_num_t,RuntimeServices.op_Addition(Reflect.field(_data,"ItemNum"),(String.Empty)));
		set_text(des_t,RuntimeServices.op_Addition(Reflect.field(_data,"Desc"),(String.Empty)));
		set_text(soul_num_t,RuntimeServices.op_Addition("当前神兵点数：",Reflect.field(_data,"MagicValue")));
		// The point count text is written first and is overwritten below when maxValue is zero.
		maxValue = RuntimeServices.UnboxSingle(Reflect.field(_data,"MaxMagicValue"));
		if (maxValue != 0) 
		{
			currentSouldNum = RuntimeServices.UnboxSingle(Reflect.field(_data,"MagicValue"));
			shield_move(currentSouldNum,maxValue);
		}
		else 
		{
			set_text(soul_num_t,"该神器已达到最高等级");
			shield_move(1,1);
		}
	}

	/// <summary>
	/// i runs from 1 to 4 against item_t and item_btn_t entries 0 to 3, so both arrays need at
	/// least four entries.
	/// </summary>
	void type_set(int index) 
	{
		for (int i = 1; i < 5; i++) 
		{
			    Transform _currentItemT = item_t[i - 1] as Transform;
			    Transform _currentBtnT = item_btn_t[i - 1] as Transform;
			    Transform _itemT = _currentBtnT.Find("Artifacts_Top_Ball_item");
			// Only the tab of the current phase sits at y 0; every other tab is moved to y -100.
			if (i == index) 
			{
                _currentItemT.localPosition = new Vector3(_currentItemT.localPosition.x,0, _currentItemT.localPosition.z);
			}
			else 
			{
                    _currentItemT.localPosition = new Vector3(_currentItemT.localPosition.x, -100, _currentItemT.localPosition.z);
			}
			// Tabs up to and including the current phase get click layer 1 and materials 4 and 3,
			// and later ones get layer 3 and materials 1 and 0. For index 2, tabs 1 and 2 are
			// unlocked and tab 2 is the one shown.
			if (i <= index) 
			{
				set_ClickLayer(_currentBtnT,1);
				_currentBtnT.renderer.material = Material_T[4];
				_itemT.renderer.material = Material_T[3];
			}
			else 
			{
				set_ClickLayer(_currentBtnT,3);
				_currentBtnT.renderer.material = Material_T[1];
				_itemT.renderer.material = Material_T[0];
			}
		}
		last_artifact_set(index);
	}

	void last_artifact_set(int index) 
	{
		Artifacts_item_info_check afis = (Artifacts_item_info_check)item_pic_T.GetComponent("Artifacts_item_info_check");
		// Phase 4 switches the buy icon to a different item id, sprite x offset and auto-buy
		// label; all other phases share the second set.
		if (index == 4) 
		{
			afis.ItemId = "it:shenyuxianshi";
			setMesh_UV(item_pic_T,1945);
			set_text(auto_tip_t,"自动购买精华");
		}
		else 
		{
			afis.ItemId = "it:shanggushenshi";
			setMesh_UV(item_pic_T,1864);
			set_text(auto_tip_t,"自动购买玄石");
		}
	}

	/// <summary>
	/// Each array entry i drives ball_T[i], so ball_T must be at least as long as the array. An
	/// entry of 0 leaves the ball locked with its effect hidden, 1 unlocks it with its effect
	/// shown, and 2 or more unlocks it with its effect hidden.
	/// </summary>
	void set_ball_statu(object ballArr, object currentNum) 
	{
		object _balls = ballArr;
		if (!(ballArr is Array)) _balls = RuntimeServices.Coerce(ballArr, typeof(Array));
		for (int i = 0; i < HxArray.getLength((Array)_balls); i++) 
		{
			int _userOwnNum = RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array)_balls, i));
			Transform _itemT = ball_T[i] as Transform;
			_itemT.renderer.enabled = true;
			Transform _effectT = _itemT.Find("effect");
			Artifacts_Click_Event ace = (Artifacts_Click_Event)_itemT.GetComponent("Artifacts_Click_Event");
			// In phase 4 every regular ball is hidden and special_ball_set takes over.
			if (RuntimeServices.EqualityOperator(currentNum,4)) 
			{
				_itemT.renderer.enabled = false;
                     _effectT.localPosition = new Vector3(_effectT.localPosition.x, -100,_effectT.localPosition.z);
			}
			else 
			{
				if (_userOwnNum >= 1) 
				{
					set_ClickLayer(_itemT,1);
					_itemT.renderer.material = Material_T[5];
					// The lock state set here is replaced at once by the branch below, which
					// depends on whether the entry is exactly 1.
					ace.set_lock(true,Material_T);
					if (_userOwnNum == 1) 
					{

                             _effectT.localPosition = new Vector3(_effectT.localPosition.x, 0,_effectT.localPosition.z);
						ace.set_lock(false,Material_T);
					}
					else 
					{

                             _effectT.localPosition = new Vector3(_effectT.localPosition.x,-100,_effectT.localPosition.z);
						ace.set_lock(true,Material_T);
					}
				}
				else 
				{
					_itemT.renderer.material = Material_T[2];
					set_ClickLayer(_itemT,3);
                     _effectT.localPosition = new Vector3(_effectT.localPosition.x,-100,_effectT.localPosition.z);
				}
			}
		}
		// The uncoerced array is passed on, and special_ball_set converts it again itself.
		special_ball_set(ballArr,RuntimeServices.UnboxInt32(currentNum));
	}

	void special_ball_set(object ballArr, int currentNum) 
	{
		Transform _effectT = special_ball.Find("effect");
		Artifacts_Click_Event ace = (Artifacts_Click_Event)special_ball.GetComponent("Artifacts_Click_Event");
		// special_ball is shown only in phase 4, and it reads only the first array entry, using
		// the same rules for 0, 1 and more.
		if (currentNum == 4) 
		{
			special_ball.renderer.enabled = true;
                 _effectT.localPosition = new Vector3(_effectT.localPosition.x, 0,_effectT.localPosition.z);
			object _balls = ballArr;
			if (!(ballArr is Array)) _balls = RuntimeServices.Coerce(ballArr, typeof(Array));
			int _userOwnNum = RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array)_balls, 0));
			if (_userOwnNum >= 1) 
			{
				set_ClickLayer(special_ball,1);
				special_ball.renderer.material = Material_T[5];
				ace.set_lock(true,Material_T);
				if (_userOwnNum == 1) 
				{

                     _effectT.localPosition = new Vector3(_effectT.localPosition.x, 0,_effectT.localPosition.z);
					ace.set_lock(false,Material_T);
				}
				else 
				{

                     _effectT.localPosition = new Vector3(_effectT.localPosition.x,-100,_effectT.localPosition.z);
					ace.set_lock(true,Material_T);
				}
			}
			else 
			{
				special_ball.renderer.material = Material_T[2];
				set_ClickLayer(special_ball,3);

                 _effectT.localPosition = new Vector3(_effectT.localPosition.x,-100,_effectT.localPosition.z);
			}
		}
		else 
		{
			special_ball.renderer.enabled = false;
                 _effectT.localPosition = new Vector3(_effectT.localPosition.x,-100,_effectT.localPosition.z);
		}
	}

	public virtual void set_progess(double cur_num, double total_num) 
	{
		// The ratio scales both the sprite width from 294 and the x scale from totalNums: 50 of
		// 100 gives width 147 and scale about 0.513.
		double all = cur_num /  total_num;
		The_2D_Tile_Sprite_MeshUV progress_2dtsp = (The_2D_Tile_Sprite_MeshUV)ProgressObj.GetComponent("The_2D_Tile_Sprite_MeshUV");
		progress_2dtsp.SpriteWidth = (float)(progessWidth * all);
		progress_2dtsp.set_mesh_uv();
		ProgressObj.transform.localScale = new Vector3 ((float)(totalNums * all),ProgressObj.transform.localScale.y,ProgressObj.transform.localScale.z);
	}

	public virtual void shield_move(double cur_num, double total_num) 
	{
		Vector3 pos = ProgressObj.transform.position;
		// Resetting to start_X first makes the move below absolute rather than cumulative across
		// calls.
		ProgressObj.transform.localPosition = new Vector3 ((float)start_X,(float)0.1329036,(float)7);
		// The ratio times length sets the offset: 3 of 10 moves about 0.3 * 5.247, or 1.574.
		// Callers pass 1 and 1 in place of a zero total.
		double all = cur_num / total_num;
		pos.x = (float)(length * all);
		ProgressObj.transform.Translate(pos.x,0,0);
	}

	void set_ClickLayer(Transform _btn_t, int num) 
	{
		GuiButton gbtn = (GuiButton)_btn_t.GetComponent(typeof(GuiButton));
		// Unlocked items use layer 1 and locked items use layer 3.
		gbtn.MyClickLayer = num;
	}

	void setMesh_UV(Transform obj, int _X) 
	{
		The_2D_Tile_Sprite_MeshUV t2d_tsMUV = (The_2D_Tile_Sprite_MeshUV)obj.GetComponent("The_2D_Tile_Sprite_MeshUV");
		// Sets the sprite's x offset in its texture and rebuilds the mesh UVs so the new offset
		// takes effect.
		t2d_tsMUV.SpriteX = _X;
		t2d_tsMUV.set_mesh_uv();
	}

	void set_text(Transform obj, string str) 
	{
		TextMesh txt = (TextMesh)obj.GetComponent(typeof(TextMesh));
		txt.text = str;
	}

	public virtual void Main() 
	{
	}
}
