/*
 * Fills the enemy detail panel from one dynamic data object, choosing between two layouts by its
 * Progress value. When Progress is above 20 the panel is moved to a fixed hide position and the
 * all-pass renderers are shown. Otherwise the panel is moved to its show anchor and each text, the
 * head image and the quality marks are filled. The selected quality is also broadcast so the
 * quality buttons can update their own highlight. TimeObj is touched in two places: the init
 * method sets its local y, and set_free_quality_btn_state switches its renderers.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Dojo_Enemy_Info_Init : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// The hide position (0, -100, -100) is a fixed world position, so moving EnemyInfo there takes
    /// it away from the show anchor without disabling it.
    /// </summary>
    public Tong_Dojo_Enemy_Info_Init() => EnemyInfoHidePos = new UnityEngine.Vector3((float)0, (float)(-100), (float)(-100));
    private UnityEngine.Vector3 EnemyInfoHidePos;
    public UnityEngine.GameObject EnemyInfoShowPosObj;
    public UnityEngine.GameObject EnemyInfo;
    public UnityEngine.GameObject AllPassObj;
    public UnityEngine.GameObject EnemyNameObj;
    public UnityEngine.GameObject DifficultyObj;
    public UnityEngine.GameObject PraiseObj;
    public UnityEngine.GameObject QualityObj;
    public UnityEngine.GameObject PraiseFreeBtnObj;
    public UnityEngine.GameObject HeadBmpObj;
    public UnityEngine.GameObject TimeObj;
    public UnityEngine.GameObject ChapterTitleObj;
    /// <summary>
    /// Index 0 is used when free refresh is off and index 1 when it is on, so the array needs at
    /// least two entries.
    /// </summary>
    public UnityEngine.Material[] TextMatetrial;
    public UnityEngine.Transform imageBg;
    public virtual void tong_dojo_page_enemy_info_init(haxe.lang.DynamicObject _data)
    {
        // Local y given to TimeObj when the enemy panel is shown; the all-pass branch uses -1000
        // instead.
        var quality_time_bias = 0.9692731f;
        Tong_Dojo_Enemy_Info_Init acc = this;
        // Progress 21 or more takes the all-pass branch. For example, Progress 20 still shows the
        // enemy and the chapter title reads "20/20".
        var _progress = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_data, "Progress"));
        
        if (( _progress > 20))
        {
            EnemyInfo.transform.position = EnemyInfoHidePos;
            AllPassObj.renderer.enabled = true;
            AllPassObj.transform.Find("Tong_Daojo_All_Pass_Value").renderer.enabled = true;
            AllPassObj.transform.Find("Tong_Daojo_All_Pass_Value2").renderer.enabled = true;
            imageBg.renderer.enabled = false;
            // Vector3 is a struct, so localPosition is copied, edited and assigned back; changing
            // pos.y alone would not move TimeObj.
            var top = -1000f;
            var pos = TimeObj.transform.localPosition;
            float hideY = (float)top;
            pos.y = hideY;
            TimeObj.transform.localPosition = pos;
        }
        else
        {
            // Uses the anchor's current world position each call, so moving the anchor in the
            // scene moves where the panel appears.
            EnemyInfo.transform.position = EnemyInfoShowPosObj.transform.position;
            AllPassObj.renderer.enabled = false;
            AllPassObj.transform.Find("Tong_Daojo_All_Pass_Value").renderer.enabled = false;
            AllPassObj.transform.Find("Tong_Daojo_All_Pass_Value2").renderer.enabled = false;
            imageBg.renderer.enabled = true;
            var pos1 = TimeObj.transform.localPosition;
            float showY = (float)quality_time_bias;
            pos1.y = showY;
            TimeObj.transform.localPosition = pos1;
//			广播数据进行填充
			object rawName = Reflect.field(_data, "Name");
			// Fields that are not already strings are coerced by the Boo runtime before the cast,
			// so the cast that follows does not fail on other value types.
			if (!(rawName is string))
			    rawName = Boo.Lang.Runtime.RuntimeServices.Coerce(rawName, typeof(string));
			var _name = (string)rawName;
			
            // Any Difficulty value is turned into text with a percent sign appended, for example
            // 35 becomes "35%".
            var _difficulty = Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(_data, "Difficulty").ToString(), "%");
			object rawReward = Reflect.field(_data, "Reward");
			if (!(rawReward is string))
			    rawReward = Boo.Lang.Runtime.RuntimeServices.Coerce(rawReward, typeof(string));
			var _reward = (string)rawReward;
			
			// Passed to set_enemy_quality, where it decides how many quality marks light up.
			var _quality = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_data, "Quality"));
			
			// The Map object carries the X and Y values used for the head sprite's mesh UV below.
			object rawMap = Reflect.field(_data, "Map");
			if (!(rawMap is haxe.lang.DynamicObject))
			    rawMap = Boo.Lang.Runtime.RuntimeServices.Coerce(rawMap, typeof(haxe.lang.DynamicObject));
			var _headbmp = (haxe.lang.DynamicObject)rawMap;
			
			object rawTime = Reflect.field(_data, "RefreshTime");
			if (!(rawTime is string))
			    rawTime = Boo.Lang.Runtime.RuntimeServices.Coerce(rawTime, typeof(string));
			var _now = (string)rawTime;
			
			// True turns on the free refresh button and hides its lock; see
			// set_free_quality_btn_state.
			var _free_btn_state = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_data, "RefreshBtnStatus"));
			
			// Posted as "tong_enemy_quality_btn_select"; each Tong_Dojo_Enemy_Quality_Btn_Clicked
			// and Tong_Dojo_General_Help_Btn_Clicked registered for it receives this value.
			var _quality_btn_state = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_data, "SelectedQuality"));

			//章节标题
			((ChapterTitleObj.GetComponent("TextMesh") as UnityEngine.TextMesh)).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(_progress.ToString(), "/20");
			//选中的品质广播到每个品质按钮
			NotificationCenter.DefaultCenter().PostNotification(this, "tong_enemy_quality_btn_select", _quality_btn_state);
			//显示敌将名称
			((EnemyNameObj.GetComponent("TextMesh") as UnityEngine.TextMesh)).text = _name;
			//显示想像难度
			((DifficultyObj.GetComponent("TextMesh") as UnityEngine.TextMesh)).text = _difficulty;
			//奖励描述预置，描述需要预处理
			TextWarp _warp = PraiseObj.GetComponent("TextWarp") as TextWarp;
			_warp.or_text = _reward;
			_warp.fomat_text();
			//敌将品质
			acc.set_enemy_quality(_quality);
			//设置品质刷新免费相关
			acc.set_free_quality_btn_state(_free_btn_state, _now);
			//头像信息
			The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(HeadBmpObj, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(_headbmp, "X")), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(_headbmp, "Y")));
        }
    }
    //设置敌将品质
    private void set_enemy_quality(int quality)
    {
        // Transform.Find looks up direct children by name, so these four marks must sit directly
        // under QualityObj.
        UnityEngine.Transform blue = QualityObj.transform.Find("Tong_Daojo_Right_Enemy_Info_Quality_Blue");
        UnityEngine.Transform purple = QualityObj.transform.Find("Tong_Daojo_Right_Enemy_Info_Quality_Purple");
        UnityEngine.Transform orange = QualityObj.transform.Find("Tong_Daojo_Right_Enemy_Info_Quality_Orange");
        UnityEngine.Transform red = QualityObj.transform.Find("Tong_Daojo_Right_Enemy_Info_Quality_Red");
        ((UnityEngine.Component)blue).renderer.enabled = false;
        ((UnityEngine.Component)purple).renderer.enabled = false;
        ((UnityEngine.Component)orange).renderer.enabled = false;
        ((UnityEngine.Component)red).renderer.enabled = false;

        // The checks add up rather than exclude each other. Quality 3 lights blue and purple, 5 or
        // more lights all four, and 1 or less leaves all hidden.
        if(quality >= 2)
            ((UnityEngine.Component)blue).renderer.enabled = true;
        if(quality >= 3)
            ((UnityEngine.Component)purple).renderer.enabled = true;
        if(quality >= 4)
            ((UnityEngine.Component)orange).renderer.enabled = true;
        if(quality >= 5)
            ((UnityEngine.Component)red).renderer.enabled = true;
    }
    //设置敌将品质刷新时需要免费刷新相关显示
    private void set_free_quality_btn_state(bool _enable, string now_time)
    {
        // _enable true shows the free button and hides the lock; false does the reverse.
        PraiseFreeBtnObj.renderer.enabled = _enable;
        // GameObject.Find searches the whole scene by name and returns only active objects, so the
        // lock and text objects must be active for these lines to find them.
        UnityEngine.GameObject.Find("Tong_Daojo_Right_Enemy_Info_Btn_Level_Up_Free_Lock").renderer.enabled = !_enable;
        if(_enable)
            UnityEngine.GameObject.Find("Tong_Daojo_Right_Enemy_Info_Btn_Level_Up_Free_Text").renderer.material = TextMatetrial[1];
        else
            UnityEngine.GameObject.Find("Tong_Daojo_Right_Enemy_Info_Btn_Level_Up_Free_Text").renderer.material = TextMatetrial[0];
        // TimeObj and its time value child are shown only while free refresh is off.
        TimeObj.renderer.enabled = ! _enable;
        UnityEngine.Transform timeValue = TimeObj.transform.Find("Tong_Daojo_Right_Enemy_Info_Time_Value");
        ((UnityEngine.Component)timeValue).renderer.enabled = ! _enable;
        if(_enable)
            ((timeValue.GetComponent("TextMesh") as UnityEngine.TextMesh)).text = now_time;
    }
}
