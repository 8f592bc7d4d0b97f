/*
 * Drives a battle-lineup screen with two scrollable areas: a grid of owned-hero head icons on the
 * left and a set of numbered lineup slots on the right. A page-info notification brings in the
 * hero data, and the screen then builds the left grid, the collection progress bar, the right-slot
 * heads and the shout text. Equip-info notifications rebuild the right slots and re-mark which
 * left heads are equipped. Drag and text events are wrapped in a common envelope and posted as
 * "main_on_event" for another component to handle. Every frame, Update moves a blocking box and
 * sizes both areas' colliders so that only the area being scrolled takes input.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class Battle_Array_Set_Hero_Page : MonoBehaviour {


    /// <summary>
    /// Shared helper fetched in Awake; set_single_hero_info uses it to turn a hero's color string
    /// into a name-text material.
    /// </summary>
    private Common_Param_function Common_param_function ;

    public GameObject BaseHeadMap;

    /// <summary>
    /// Only used as the divisor for TotalPage; for example, 16 heroes at 15 per page give
    /// Ceil(16/15) = 2 pages.
    /// </summary>
    public int max_hero_num_per_page =15;
    public int max_hero_num_per_line =5;
    public Transform SheildDragBox;
    public float HeroDisX = 1.1f;
    public float HeroDisY = 1.34f;
    /// <summary>
    /// Heads per grid row; it is a float, so the (i + 1) % EachLineHeroNum checks use float modulo
    /// and come out as 0 on every third item.
    /// </summary>
    private float EachLineHeroNum = 3;
    public float HeadMapDisX =0.78f;
    public float HeadMapDisY = 1.05f;
    public float EachPageDis = 4;
    public Transform color_t,slipT;
    public GameObject StartPoint;
    public GameObject ErrorMsgTip;
    public GameObject HeroCanEquipNumText;
    public GameObject UserYellText;
	public string UserYellWords = string.Empty;

    public GameObject HeroCollectProgressObj;
	/// <summary>
	/// Captured in Awake so set_progress_bar always scales from the bar's full size, not from an
	/// already shrunk one.
	/// </summary>
	private Vector3 HeroCollectProgressObjOrginScale;
	private float HeroCollectProgressObjOrginSpriteX;
	public GameObject HeroCollectProgressText;


    public int MaxEquipHeroNum;
    public int NowEquipHeroNum;

    private string MsgType = "Battle_Array";

    public GameObject[] EquipHeroPosition;
    /// <summary>
    /// Filled in Awake with one entry per EquipHeroPosition, so it must have at least as many
    /// elements as EquipHeroPosition.
    /// </summary>
    public GameObject[] EquipHeroCenterPoint = new GameObject[9];
    /// <summary>
    /// Pool of head objects currently shown in the right slots, in slot-list order;
    /// set_hero_in_equip reuses, extends and trims it on every call.
    /// </summary>
    private ArrayList EquipHeroInfo;

    public Material[] TextColor = new Material[6];


    private int TotalHeroNum;

    private int TotalPage;
    private int LastPage = 1;
    private int NowPage = 1;

    private int StartPage = 1;

    /// <summary>
    /// Left-grid head objects in creation order; refresh_equip_state walks this list to toggle each
    /// head's equipped markers.
    /// </summary>
    private ArrayList HeadMapObjArr;
    /// <summary>
    /// The "AllHeroInfo" array from the last page-info payload; refresh_hero_list_data writes each
    /// entry's IsEquip flag back into it.
    /// </summary>
    private object HeadMapArr;
    private int HeadMapArrLen;
    private bool FirstTimeInit = true;

    private Slip MySlip,OtherSlip;

    [System.NonSerialized]
    static public Vector2[] ProfessionXY = new Vector2[]{
        new Vector2(783f,168f),
        new Vector2(783f,199f),
        new Vector2(783f,225f),
        new Vector2(783f,255f),
        new Vector2(826f,168f),
        new Vector2(826f,199f),
        new Vector2(826f,225f),
        new Vector2(826f,255f),
    };
    [System.NonSerialized]
    static public Vector2[] StarXY = new Vector2[]{
        new Vector2(235,1f),
        new Vector2(297,1f),
    };
	
	/// <summary>
	/// Caches the bar's original size, subscribes this component to the five notifications whose
	/// handlers share their names, and looks up both Slip components and each slot's center-point
	/// child.
	/// </summary>
	public virtual void Awake()
	{
		HeroCollectProgressObjOrginScale = HeroCollectProgressObj.transform.localScale;
		// Reads the sprite width before any progress update, so this value is the 100% width.
		HeroCollectProgressObjOrginSpriteX = (HeroCollectProgressObj.GetComponent("The_2D_Tile_Sprite_MeshUV") as The_2D_Tile_Sprite_MeshUV).SpriteWidth;
		        
        Common_param_function = Common_Param_function.Instance();

        NotificationCenter.DefaultCenter().AddObserver(this, "battle_array_on_receive_page_info");
        NotificationCenter.DefaultCenter().AddObserver(this, "battle_array_on_receive_equip_hero_info");
        NotificationCenter.DefaultCenter().AddObserver(this, "right_to_left_send_equip_info");
        NotificationCenter.DefaultCenter().AddObserver(this, "left_to_right_replace_hero");
        NotificationCenter.DefaultCenter().AddObserver(this, "change_yell_words");


        OtherSlip = (Slip)slipT.GetComponent(typeof(Slip));
        MySlip = (Slip)transform.GetComponent(typeof(Slip));

        HeadMapObjArr = new ArrayList();
        EquipHeroInfo = new ArrayList();



        // Loops over EquipHeroPosition but writes into EquipHeroCenterPoint, which is why the two
        // arrays must line up.
        for (int i = 0; i < EquipHeroPosition.Length; i++)
        {
            EquipHeroCenterPoint[i] = EquipHeroPosition[i].transform.FindChild("Battle_Array_Empty_Head_Bmp_CenterPoint").gameObject;

        }

    }


    /// <summary>
    /// Runs every frame and picks one of three layouts, so the blocker and colliders always match
    /// the current scroll state.
    /// </summary>
    public virtual void Update()
    {
        bool true_bool = true;


        // While the left area scrolls, the blocker sits in front at z 12 and the other area's
        // collider is shrunk to zero.
        if (MySlip.IsSliping == true_bool)
        {
            SheildDragBox.transform.position = new Vector3(-6.249561f, 3.890517f, 12f);
            set_slip_boxcollider(false, false);

        }
        else if (OtherSlip.IsSliping == true_bool)
        {
            // While the right area scrolls, the blocker moves down and this area's collider is
            // shrunk to zero.
            SheildDragBox.transform.position = new Vector3(-6.249561f, -3.085532f, 11f);
            set_slip_boxcollider(true, false);
        }
        else
        {
            // When nothing scrolls, the call below zeroes the other collider and then restores
            // both to 1x1, so both areas take input again.
            SheildDragBox.transform.position = new Vector3(-6.249561f, 3.890517f, 11f);
            set_slip_boxcollider(false, true);

        }

    }
    /// <summary>
    /// isSet picks which collider is zeroed (true: this one, false: the other one); noSet then
    /// restores both, overriding that choice.
    /// </summary>
    private void set_slip_boxcollider(bool isSet, bool noSet)
    {
        BoxCollider SelfBoxCollider = (BoxCollider)transform.GetComponent(typeof(BoxCollider));
        BoxCollider OtherBoxCollider = (BoxCollider)slipT.GetComponent(typeof(BoxCollider));
        if (isSet)
        {
            SelfBoxCollider.size = new Vector3(0f, 0f, 0f);
        }
        else
        {
            OtherBoxCollider.size = new Vector3(0f, 0f, 0f);
        }

        if (noSet)
        {
            OtherBoxCollider.size = new Vector3(1f, 1f, 0f);
            SelfBoxCollider.size = new Vector3(1f, 1f, 0f);
        }
    }
    /// <summary>
    /// Sets up one left-grid head: parents it here, hooks up its drag-back behaviour, and fills its
    /// visuals with equip markers on.
    /// </summary>
    private void set_hero_list_info(haxe.lang.DynamicObject hero_info, GameObject _p, int _index)
    {
        float _tmp_x = StartPoint.gameObject.transform.position.x;
        float _tmp_y = StartPoint.gameObject.transform.position.y;
        Vector3 _tmp_p = new Vector3(_tmp_x, _tmp_y, StartPoint.gameObject.transform.position.z);

        Vector3 _real_pos = new Vector3(StartPoint.gameObject.transform.position.x, StartPoint.gameObject.transform.position.y, StartPoint.gameObject.transform.position.z);


        // Example with 3 per row and HeadMapDisX 0.78: index 0 gives start.x + 0.78, index 1 gives
        // start.x + 1.56, and index 2 gives start.x with y raised by 1.05.
        _real_pos.x = _real_pos.x + (_index + 1) % EachLineHeroNum * HeadMapDisX;
        if ((_index + 1) % EachLineHeroNum == 0)
        {
            _real_pos.y = StartPoint.transform.position.y + (_index + 1) / EachLineHeroNum * HeadMapDisY;

        }

        _p.transform.parent = gameObject.transform;


        Battle_Array_Head_Button_Move Battle_Array_Head_Button_Move_history;
        Battle_Array_Head_Button_Move_history = (Battle_Array_Head_Button_Move)_p.GetComponentInChildren(typeof(Battle_Array_Head_Button_Move));
        // Tells the drag script which object and which other scroll area a dropped head returns
        // to.
        Battle_Array_Head_Button_Move_history.set_drag_back(this.gameObject, slipT);


        // issetPosition is false, so the head keeps the position given in create_item and
        // _real_pos is not applied.
        set_single_hero_info(_p, _real_pos, hero_info, true, false, "Left");

    }

    /// <summary>
    /// Places length heads in rows of three, moving x by HeroDisX and, after each third head,
    /// resetting x and raising y by HeroDisY.
    /// </summary>
    private void creat_hero_head_list(int length)
    {
        Vector3 _tmp_p = StartPoint.transform.position;
        float page_dis = 0;
        for (int i = 0; i < length; i++)
        {
            // create_item contains no yield, so its body runs fully during this call; the heads
            // are created and added to HeadMapObjArr in index order.
            StartCoroutine(create_item(i, _tmp_p));
            _tmp_p.x = _tmp_p.x + HeroDisX;
            if ((i + 1) % EachLineHeroNum == 0)
            {
                _tmp_p.x = StartPoint.transform.position.x;
                _tmp_p.y = _tmp_p.y + HeroDisY;
                // page_dis collects the height of every finished row; for example, 12 heads finish
                // rows at i = 2, 5, 8 and 11, giving 4 × 1.34 = 5.36.
                page_dis += HeroDisY;
            }
        }

        // Nine heads or fewer fit without scrolling; larger lists get a scroll limit, which for 12
        // heads is 5.36 − 1.34 + 0.4204808 ≈ 4.44.
        if (length <= 9)
        {
            MySlip.GUI2D = 9;
        }
        else
        {
            MySlip.GUI2D = 8;
            MySlip.reset_page_pos();
            MySlip.set_end_edge_pos_dis(new Vector3(0, page_dis - HeroDisY + 0.4204808f, 0));
        }

    }
    /// <summary>
    /// Clones the head prefab at _pos, fills it from entry i of HeadMapArr and records it in
    /// HeadMapObjArr.
    /// </summary>
    private IEnumerator create_item(int i, Vector3 _pos)
    {

        GameObject obj;
        obj = (GameObject)Instantiate(BaseHeadMap);

        obj.transform.parent = transform;
        obj.transform.position = _pos;

        haxe.lang.DynamicObject _tmp_hero_info = (haxe.lang.DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(HeadMapArr, typeof(Array)), i), typeof(haxe.lang.DynamicObject));

        set_hero_list_info(_tmp_hero_info, obj, i);


        HeadMapObjArr.Add(obj);

        // Hands an empty enumerator back to StartCoroutine, so the coroutine finishes at once.
        return UnityRuntimeServices.EmptyEnumerator;
    }

    /// <summary>
    /// Rebuilds the right slots from the new slot table, then re-marks every left head against that
    /// same table.
    /// </summary>
    public virtual void battle_array_on_receive_equip_hero_info(Notification e)
    {
        set_hero_in_equip(e.data);
        refresh_equip_state(e.data);
    }
    /// <summary>
    /// Handles the full page payload: it stores the hero array, works out the page count, builds
    /// the left grid and progress bar, then fills the right slots and the shout text.
    /// </summary>
    public virtual void battle_array_on_receive_page_info(Notification e)
    {
        haxe.lang.DynamicObject _hero_info = (haxe.lang.DynamicObject)RuntimeServices.Coerce(e.data, typeof(haxe.lang.DynamicObject));
        HeadMapArr = Reflect.field(_hero_info, "AllHeroInfo");
        HeadMapArrLen = HxArray.getLength((Array)RuntimeServices.Coerce(HeadMapArr, typeof(Array)));
        object _tmp_hero_info = Reflect.field(_hero_info, "HeroTableInfo");
        // Total number of heroes, used only as the progress bar's denominator; the owned count
        // comes from the array length.
        int total_hero_num = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_hero_info, "HeroTotalNum"));
        MaxEquipHeroNum = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_hero_info, "MaxEquipHeroNum"));

        // This local hides the field of the same name; the field is updated through
        // set_user_yell_text below.
        string UserYellWords = (string)RuntimeServices.Coerce(Reflect.field(_hero_info, "UserYellWords"), typeof(string));

        // Example: 31 heroes at 15 per page gives Ceil(2.07) = 3 pages.
        TotalPage = (int)Mathf.Ceil(UnityBuiltins.parseFloat(HeadMapArrLen.ToString()) / UnityBuiltins.parseFloat(max_hero_num_per_page.ToString()));


        // Each call creates a new set of heads and adds them to HeadMapObjArr.
        creat_hero_head_list(HeadMapArrLen);
        set_progress_bar(
            HeroCollectProgressObj,
            HeadMapArrLen,
            total_hero_num,
			HeroCollectProgressObjOrginScale.x,
			HeroCollectProgressObjOrginSpriteX
        );
        TextMesh ProgressText = (TextMesh)HeroCollectProgressText.GetComponent("TextMesh");
        // The label shows only the owned count, not "owned/total".
        ProgressText.text = HeadMapArrLen.ToString();

        // Must come after HeadMapArr is set, because it posts a reset selection that other
        // listeners may react to.
        set_hero_in_equip(_tmp_hero_info);
        set_user_yell_text(UserYellWords);
        set_tip_slip();


    }

    void set_tip_slip()
    {
        // Sets the right area's scroll limit to one grid row height.
        OtherSlip.set_end_edge_pos_dis(new Vector3(0, 1.34f, 0));

    }
    /// <summary>
    /// Shrinks the bar sprite and its x scale to cur_num/total_num of their original sizes; for
    /// example, 30 of 120 gives 0.25 of each.
    /// </summary>
    static public void set_progress_bar(GameObject ChangObj, int cur_num, int total_num, float orgin_size_x, float orgin_sprite_x)
    {
        float _progress = float.Parse(cur_num.ToString()) / float.Parse(total_num.ToString());
        // Written as !(p <= 1) so that NaN from 0/0 is also clamped to 1, like the infinity from
        // n/0; negative ratios are not clamped.
        if (!(_progress <= 1f))
        {
            _progress = 1.0f;
        }
        The_2D_Tile_Sprite_MeshUV _sprite = (The_2D_Tile_Sprite_MeshUV)ChangObj.GetComponent("The_2D_Tile_Sprite_MeshUV");
		// Cropping the sprite width as well as scaling the transform keeps the texture from
		// stretching as the bar shrinks.
		_sprite.SpriteWidth = orgin_sprite_x * _progress;
        _sprite.set_mesh_uv();


        Vector3 _tmp_v = ChangObj.transform.localScale;
        _tmp_v.x = orgin_size_x * _progress;
        ChangObj.transform.localScale = _tmp_v;

    }
    /// <summary>
    /// Float version of the method above with the same clamp and sizing steps.
    /// </summary>
    static public void set_progress_bar(GameObject ChangObj, float cur_num, float total_num, float orgin_size_x, float orgin_sprite_x)
    {
        float _progress = float.Parse(cur_num.ToString()) / float.Parse(total_num.ToString());
        if (!(_progress <= 1f))
        {
            _progress = 1.0f;
        }
        The_2D_Tile_Sprite_MeshUV _sprite = (The_2D_Tile_Sprite_MeshUV)ChangObj.GetComponent("The_2D_Tile_Sprite_MeshUV");
		_sprite.SpriteWidth = orgin_sprite_x * _progress;
        _sprite.set_mesh_uv();


        Vector3 _tmp_v = ChangObj.transform.localScale;
        _tmp_v.x = orgin_size_x * _progress;
        ChangObj.transform.localScale = _tmp_v;
    }

    /// <summary>
    /// Walks the slot table in order, shows or hides each slot's lock art, places a head in each
    /// slot that has a hero (reusing pooled heads first), then removes pooled heads that are no
    /// longer needed.
    /// </summary>
    public virtual void set_hero_in_equip(object right_table_info)
    {
        int EquipIndex = 0;//装备了几个英雄,从1开始

        int RelateEquipHero = 0;
 
        int right_table_info_length = HxArray.getLength((Array)RuntimeServices.Coerce(right_table_info, typeof(Array)));
        

        for (int i = 0; i < right_table_info_length; i++)
        {//按row算，3x3大小
            haxe.lang.DynamicObject _equip_info = (haxe.lang.DynamicObject)Boo.Lang.Runtime.RuntimeServices.Coerce(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(right_table_info, typeof(Array)), i), typeof(haxe.lang.DynamicObject));

            // TableId is 1-based; TableId 1 goes to EquipHeroPosition[0], so every TableId must
            // lie between 1 and EquipHeroPosition.Length.
            int _Id = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_equip_info, "TableId"));

            Battle_Array_Right_Box_Equip_Hero_Info _obj_eq_hero_info;

            _obj_eq_hero_info = (Battle_Array_Right_Box_Equip_Hero_Info)EquipHeroPosition[_Id - 1].GetComponent("Battle_Array_Right_Box_Equip_Hero_Info");

            bool UnLock = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_equip_info, "IsUnlock"));

            GameObject _pic_Lock, _pic_bg;
            
            _pic_Lock = EquipHeroPosition[_Id - 1].transform.Find("Battle_Array_Empty_Head_Bmp_Lock").gameObject;
            _pic_bg = _pic_Lock.transform.Find("Battle_Array_Empty_Head_Bmp_Bg").gameObject;
            if (UnLock)
            {
                _pic_Lock.renderer.enabled = false;
                _pic_bg.renderer.enabled = false;
            }
            else
            {
                _pic_Lock.renderer.enabled = true;
                _pic_bg.renderer.enabled = true;
            }


            // A slot with no "EquipHeroInfo" counts as empty and clears its slot component in the
            // else branch.
            if (Reflect.field(_equip_info, "EquipHeroInfo") != null)
            {                
                EquipIndex++;
                // Both branches increase RelateEquipHero once per filled slot, so the first
                // EquipHeroInfo.Count filled slots reuse pooled heads and later ones create new
                // heads.
                if (RelateEquipHero < EquipHeroInfo.Count)
                {
 
                    GameObject HistoryHeroHeadMap = EquipHeroInfo[RelateEquipHero] as GameObject;
                    Battle_Array_Hero_Info _hero_info_composent;
                    _hero_info_composent = (Battle_Array_Hero_Info)HistoryHeroHeadMap.GetComponentInChildren(typeof(Battle_Array_Hero_Info));
                    _hero_info_composent.HeroId = (string)RuntimeServices.Coerce(Reflect.field(Reflect.field(_equip_info, "EquipHeroInfo"), "HeroId"), typeof(string));
                    _hero_info_composent.HeroType = "Right";

                    _hero_info_composent.HeroCurrenType = "Right";
                    _hero_info_composent.HeroId = (string)RuntimeServices.Coerce(Reflect.field(Reflect.field(_equip_info, "EquipHeroInfo"), "HeroId"), typeof(string));

                    // The head starts 10 units behind the slot; after set_single_hero_info, local
                    // x and y are set to 0 so it sits exactly on the slot.
                    Vector3 _tmp_pos = new Vector3(EquipHeroPosition[_Id - 1].transform.position.x, EquipHeroPosition[_Id - 1].transform.position.y, EquipHeroPosition[_Id - 1].transform.position.z + 10);

                    HistoryHeroHeadMap.transform.parent = EquipHeroPosition[_Id - 1].transform;

                    set_single_hero_info(HistoryHeroHeadMap, _tmp_pos, (haxe.lang.DynamicObject)RuntimeServices.Coerce(Reflect.field(_equip_info, "EquipHeroInfo"), typeof(haxe.lang.DynamicObject)), false, true, "Right");

                    float _tmp_x = 0;
                    Vector3 _tmp_lp = HistoryHeroHeadMap.transform.localPosition;
                    _tmp_lp.x = _tmp_x;
                    HistoryHeroHeadMap.transform.localPosition = _tmp_lp;

                    float _tmp_y = 0;
                    _tmp_lp = HistoryHeroHeadMap.transform.localPosition;
                    _tmp_lp.y=_tmp_y;
                    HistoryHeroHeadMap.transform.localPosition = _tmp_lp;
                    var _tmp_bg = HistoryHeroHeadMap.transform.Find("Battle_Array_Head_Bmp_Bg").gameObject;
  

                    _tmp_bg.renderer.enabled = true;

                    // The depth and size step depend on i, the head's place in the table list, not
                    // on TableId: items 0–2 use z 10 and scale 0.85, items 3–5 use z 10.1 and
                    // 0.95, and later items use z 10.2 and 1.05.
                    if (i < 3)
                    {
                        int _tmp_v = 10;
                        Vector3 _tmp_ev = HistoryHeroHeadMap.transform.localPosition;
                        _tmp_ev.z = _tmp_v;
                        HistoryHeroHeadMap.transform.localPosition = _tmp_ev;
                        HistoryHeroHeadMap.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);

                    }
                    else if (i < 6)
                    {
                        float _tmp_v = 10.1f;
                        Vector3 _tmp_ev = HistoryHeroHeadMap.transform.localPosition;
                        _tmp_ev.z = _tmp_v;
                        HistoryHeroHeadMap.transform.localPosition = _tmp_ev;
                        HistoryHeroHeadMap.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);

                    }
                    else
                    {
                        float _tmp_v = 10.2f;
                        Vector3 _tmp_ev = HistoryHeroHeadMap.transform.localPosition;
                        _tmp_ev.z = _tmp_v;
                        HistoryHeroHeadMap.transform.localPosition = _tmp_ev;
                        HistoryHeroHeadMap.transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
                    }

                    // Links the slot to its head so the slot's own script can find the hero shown
                    // there.
                    _obj_eq_hero_info.HeroInfo = HistoryHeroHeadMap;

                    _obj_eq_hero_info.Is_Equiped_Hero = true;
                    RelateEquipHero++;
                }
                else
                {
                    Vector3 _tmp_pos = new Vector3(EquipHeroPosition[_Id - 1].transform.position.x, EquipHeroPosition[_Id - 1].transform.position.y, EquipHeroPosition[_Id - 1].transform.position.z + 10);



                    // A pooled head is not available for this slot, so a new one is cloned and
                    // added to the pool below.
                    GameObject HeadMapObj = (GameObject)Instantiate(BaseHeadMap, _tmp_pos, Quaternion.identity);
                    Battle_Array_Head_Button_Move HeroHeadMapMove = (Battle_Array_Head_Button_Move)HeadMapObj.GetComponentInChildren(typeof(Battle_Array_Head_Button_Move));
                    HeroHeadMapMove.set_drag_back(this.gameObject, slipT);
                    // Turns off the back-drag check for heads created in the right slots.
                    HeroHeadMapMove.JudgeBackDrag = false;
                    HeadMapObj.transform.parent = EquipHeroPosition[_Id - 1].transform;



                    Battle_Array_Hero_Info _hero_info;
                    _hero_info = (Battle_Array_Hero_Info)HeadMapObj.GetComponentInChildren(typeof(Battle_Array_Hero_Info));
                    _hero_info.HeroId = (string)RuntimeServices.Coerce(Reflect.field(Reflect.field(_equip_info, "EquipHeroInfo"), "HeroId"), typeof(string));
                    _hero_info.HeroType = "Right";
                    _hero_info.HeroCurrenType = "Right";

                    set_single_hero_info(HeadMapObj, _tmp_pos, (haxe.lang.DynamicObject)RuntimeServices.Coerce(Reflect.field(_equip_info, "EquipHeroInfo"), typeof(haxe.lang.DynamicObject)), false, true, "Right");
                    float _tmp_x = 0;
                    Vector3 _tmp_lp = HeadMapObj.transform.localPosition;

                    _tmp_lp.x = _tmp_x;
                    HeadMapObj.transform.localPosition = _tmp_lp;

                    float _tmp_y = 0;
                    _tmp_lp = HeadMapObj.transform.localPosition;

                    _tmp_lp.y=_tmp_y;
                    HeadMapObj.transform.localPosition = _tmp_lp;

                    EquipHeroInfo.Add(HeadMapObj);
   
                    var _tmp_bg = HeadMapObj.transform.Find("Battle_Array_Head_Bmp_Bg").gameObject;
   

                    _tmp_bg.renderer.enabled = true;
                    if (i < 3)
                    {
                        int _tmp_v = 10;
                        Vector3 _tmp_ev = HeadMapObj.transform.localPosition;
                        _tmp_ev.z = _tmp_v;
                        HeadMapObj.transform.localPosition = _tmp_ev;
                        HeadMapObj.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);

                    }
                    else if (i < 6)
                    {
                        float _tmp_v = 10.1f;
                        Vector3 _tmp_ev = HeadMapObj.transform.localPosition;

                        _tmp_ev.z = _tmp_v;
                        HeadMapObj.transform.localPosition = _tmp_ev;
                        HeadMapObj.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);


                    }
                    else
                    {
                        float _tmp_v = 10.2f;
                        Vector3 _tmp_ev = HeadMapObj.transform.localPosition;
                        _tmp_ev.z = _tmp_v;
                        HeadMapObj.transform.localPosition = _tmp_ev;
                        HeadMapObj.transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);

                    }

                    _obj_eq_hero_info.HeroInfo = HeadMapObj;
                    _obj_eq_hero_info.Is_Equiped_Hero = true;
                    RelateEquipHero++;

                }
            }
            else
            {
                _obj_eq_hero_info.Is_Equiped_Hero = false;
                _obj_eq_hero_info.HeroInfo = null;
            }

        }

        // Trims pooled heads past the filled count; for example, with 5 pooled heads and 3 filled
        // slots, heads 3 and 4 are destroyed and RemoveRange(3, 2) is called.
        if (EquipIndex < EquipHeroInfo.Count)
        {
            int _tmp_num = EquipHeroInfo.Count;
            for (int i = EquipIndex; i < _tmp_num; i++)
            {
                GameObject HeadMap = EquipHeroInfo[i] as GameObject;
                // Moves the head off screen and unparents it first, so it is gone from view during
                // the rest of this frame.
                HeadMap.transform.position = new Vector3(-1000, -1000, -1000);
                HeadMap.transform.parent = null;
                Destroy(HeadMap);
            }
            EquipHeroInfo.RemoveRange(EquipIndex, _tmp_num - EquipIndex);

        }
        // Example label: 3 filled slots with MaxEquipHeroNum 5 shows "3/5".
        NowEquipHeroNum = EquipIndex;

        string NowEquipState = EquipIndex.ToString() + "/" + MaxEquipHeroNum.ToString();

        TextMesh CanEquipNumText = (TextMesh)HeroCanEquipNumText.GetComponent("TextMesh");

        CanEquipNumText.text = NowEquipState;


		// Posts a click event carrying the string "Null" for both id and type, so listeners drop
		// any hero selection after a rebuild.
		haxe.lang.DynamicObject _tmp_hero_info = new haxe.lang.DynamicObject();
		Reflect.setField(_tmp_hero_info, "HeroId", "Null");
		
        Reflect.setField(_tmp_hero_info, "Type", "Null");

        NotificationCenter.DefaultCenter().PostNotification(this, "battle_hero_head_map_clicked", _tmp_hero_info);



    }

    /// <summary>
    /// Stores the words in the field that change_yell_words compares against, and shows them.
    /// </summary>
    public virtual void set_user_yell_text(string words)
    {
        UserYellWords = words;
        TextMesh UserYellTexts = (TextMesh)UserYellText.GetComponent("TextMesh");

        UserYellTexts.text = words;
    }

    /// <summary>
    /// Fills one head's visuals from a hero record: portrait cell, stars, profession icon and
    /// label, colored name and strengthen label; it moves the head only when issetPosition is true
    /// and sets equip markers only when set_state is true.
    /// </summary>
    private void set_single_hero_info(GameObject HeroHeadMap, Vector3 _position, haxe.lang.DynamicObject _hero_info, bool set_state, bool issetPosition, string Type)
    {
        if (issetPosition)
        {
            HeroHeadMap.transform.position = _position;
        }


        var obj = HeroHeadMap.transform.Find("Battle_Array_Head_Bmp").gameObject;
        var obj_star1 = HeroHeadMap.transform.Find("Battle_Array_Hero_Level1").gameObject;
        var obj_star2 = HeroHeadMap.transform.Find("Battle_Array_Hero_Level2").gameObject;
        var obj_star3 = HeroHeadMap.transform.Find("Battle_Array_Hero_Level3").gameObject;
        var obj_name = HeroHeadMap.transform.Find("Battle_Array_Hero_Name_Text").gameObject;

        var obj_profession = HeroHeadMap.transform.Find("Battle_Array_Hero_Profession").gameObject;
        var obj_profession_text = HeroHeadMap.transform.Find("Battle_Array_Hero_Profession_Text").gameObject;

        var obj_equip_state_text = HeroHeadMap.transform.Find("Battle_Array_Hero_Equip_State").gameObject;
        var obj_equip_shield = HeroHeadMap.transform.Find("Battle_Array_Head_Shield").gameObject;

        var obj_strengthen_text = HeroHeadMap.transform.Find("Battle_Array_Hero_Strengthen_Text").gameObject;
        TextMesh _tips_text_val = (TextMesh)obj_strengthen_text.GetComponentInChildren(typeof(TextMesh));

		int heroStrengthenLevel;
		// If the record has no StrengthenLevel, the label keeps whatever text it had before, which
		// matters when a head is reused.
		if (Reflect.field(_hero_info, "StrengthenLevel") != null)
		{
			// The value is unboxed as a double and then truncated to an int; 0 and below clear the
			// label, and 3 shows "+3".
			heroStrengthenLevel = Std.@int(Boo.Lang.Runtime.RuntimeServices.UnboxDouble(Reflect.field(_hero_info, "StrengthenLevel")));
			if (heroStrengthenLevel > 0)
			{
				_tips_text_val.text = "+" + heroStrengthenLevel;
			}
			else
			{
				_tips_text_val.text = string.Empty;
			}
		}


		
		
        Battle_Array_Hero_Info _hero_info_composent;
        _hero_info_composent = (Battle_Array_Hero_Info)HeroHeadMap.GetComponentInChildren(typeof(Battle_Array_Hero_Info));

        _hero_info_composent.HeroId = (string)RuntimeServices.Coerce(Reflect.field(_hero_info, "HeroId"), typeof(string));
        _hero_info_composent.HeroType = Type;
        _hero_info_composent.HeroCurrenType = Type;


        The_2D_Tile_Sprite_MeshUV _sprite;
        _sprite = (The_2D_Tile_Sprite_MeshUV)obj.GetComponent("The_2D_Tile_Sprite_MeshUV");
        // The record's HeadMap X and Y choose this hero's portrait cell on the sprite sheet.
        _sprite.SpriteX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(_hero_info, "HeadMap"), "X"));
        _sprite.SpriteY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(_hero_info, "HeadMap"), "Y"));
        _sprite.set_mesh_uv();

        set_star_state(obj_star1, obj_star2, obj_star3, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_hero_info, "HeroStarLevel")));


        Vector2 _tmp_profess = get_profession_position(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_hero_info, "Career")));
        _sprite = (The_2D_Tile_Sprite_MeshUV)obj_profession.GetComponent("The_2D_Tile_Sprite_MeshUV");
        _sprite.SpriteX = _tmp_profess.x;
        _sprite.SpriteY = _tmp_profess.y;
        _sprite.set_mesh_uv();


        TextMesh _profession_text = (TextMesh)obj_profession_text.GetComponentInChildren(typeof(TextMesh));
        _profession_text.text = get_profession_string(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_hero_info, "Career")));



        GameObject _obj = HeroHeadMap.transform.Find("Battle_Array_Hero_Name_Text").gameObject;
        TextMesh _text_obj = (TextMesh)_obj.GetComponentInChildren(typeof(TextMesh));

        string _tmp_color = (string)RuntimeServices.Coerce(Reflect.field(_hero_info, "Color"), typeof(string));
        // The name text's material comes from the record's Color string through the shared helper.
        _obj.renderer.material = Common_param_function.get_text_color(_tmp_color);

        _text_obj.text = (string)RuntimeServices.Coerce(Reflect.field(_hero_info, "HeroName"), typeof(string));

        if (set_state)
        {
            // Only the IsEquip flag decides whether the equipped label and shield show;
            // refresh_hero_list_data keeps that flag current.
            if (RuntimeServices.ToBool(Reflect.field(_hero_info, "IsEquip")))
            {
                obj_equip_state_text.renderer.enabled = true;
                obj_equip_shield.renderer.enabled = true;
            }
            else
            {


                obj_equip_state_text.renderer.enabled = false;
                obj_equip_shield.renderer.enabled = false;
            }

        }

    }


    /// <summary>
    /// Updates the IsEquip flags first, then for every left head hides both markers and shows them
    /// again only if its HeroId matches a hero in a filled slot.
    /// </summary>
    void refresh_equip_state(object equip_hero_info)
    {
        refresh_hero_list_data(equip_hero_info);
        for (int i = 0; i < HeadMapObjArr.Count; i++)
        {

            GameObject HeroHeadMap = HeadMapObjArr[i] as GameObject;
            var _hero_info = (Battle_Array_Hero_Info)HeroHeadMap.GetComponentInChildren(typeof(Battle_Array_Hero_Info));
            var obj_equip_state_text = HeroHeadMap.transform.Find("Battle_Array_Hero_Equip_State").gameObject;
            var obj_equip_shield = HeroHeadMap.transform.Find("Battle_Array_Head_Shield").gameObject;

            obj_equip_shield.renderer.enabled = false;
            obj_equip_state_text.renderer.enabled = false;

            int _tmp_number = HxArray.getLength((Array)RuntimeServices.Coerce(equip_hero_info, typeof(Array)));
            for (int j = 0; j < _tmp_number; j++)
            {

                haxe.lang.DynamicObject _tmp_info = (haxe.lang.DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(equip_hero_info, typeof(Array)), j), typeof(haxe.lang.DynamicObject));
                haxe.lang.DynamicObject _equip_info = (haxe.lang.DynamicObject)RuntimeServices.Coerce(Reflect.field(_tmp_info, "EquipHeroInfo"), typeof(haxe.lang.DynamicObject));
                if (_equip_info != null)
                {
                    // Matches by id equality; a head whose id appears in any slot is marked, and
                    // the inner loop stops at the first match.
                    if (RuntimeServices.EqualityOperator(_hero_info.HeroId, Reflect.field(_equip_info, "HeroId")))
                    {

                        obj_equip_state_text.renderer.enabled = true;
                        obj_equip_shield.renderer.enabled = true;
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// Sets every entry's IsEquip flag in HeadMapArr to false and then to true where a filled slot
    /// holds the same HeroId; slots without EquipHeroInfo are skipped.
    /// </summary>
    void refresh_hero_list_data(object equip_hero_info)
    {

        int _tmp_num_one = HxArray.getLength((Array)RuntimeServices.Coerce(equip_hero_info, typeof(Array)));
        int _tmp_num = HxArray.getLength((Array)RuntimeServices.Coerce(HeadMapArr, typeof(Array)));
        for (int i = 0; i < _tmp_num; i++)
        {
            haxe.lang.DynamicObject _headmap_info = (haxe.lang.DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(HeadMapArr, typeof(Array)), i), typeof(haxe.lang.DynamicObject));
            Reflect.setField(_headmap_info, "IsEquip", false);
            for (int j = 0; j < _tmp_num_one; j++)
            {


                haxe.lang.DynamicObject _tmp_info = (haxe.lang.DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(equip_hero_info, typeof(Array)), j), typeof(haxe.lang.DynamicObject));
                haxe.lang.DynamicObject _equip_info = (haxe.lang.DynamicObject)RuntimeServices.Coerce(Reflect.field(_tmp_info, "EquipHeroInfo"), typeof(haxe.lang.DynamicObject));
                if (_equip_info == null)
                {
                    continue;
                }

                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(_equip_info, "HeroId"), Reflect.field(_headmap_info, "HeroId")))
                {
                    Reflect.setField(_headmap_info, "IsEquip", true);
                    break;
                }
            }
        }

    }
    
    /// <summary>
    /// Unpacks the notification's HeroId and Pos and sends them as a left-to-right equip request.
    /// </summary>
    public virtual void left_to_right_replace_hero(Notification e)
    {
        haxe.lang.DynamicObject _tmp_data = (haxe.lang.DynamicObject)RuntimeServices.Coerce(e.data, typeof(haxe.lang.DynamicObject));
        left_to_right_send_equip_info((string)RuntimeServices.Coerce(Reflect.field(_tmp_data, "HeroId"), typeof(string)), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_tmp_data, "Pos")));
    }
    
    /// <summary>
    /// Wraps the hero id and target slot in the shared event envelope (type "click", node MsgType,
    /// sender "UIBattle_Array") under the name "LeftToRight".
    /// </summary>
    public virtual void left_to_right_send_equip_info(string HeroToEquipId, int EquipPos)
    {
        haxe.lang.DynamicObject _hero_info = new haxe.lang.DynamicObject();
        Reflect.setField(_hero_info, "HeroToEquipId", HeroToEquipId);
        Reflect.setField(_hero_info, "EquipPos", EquipPos);


        haxe.lang.DynamicObject _battle_array_info = new haxe.lang.DynamicObject();
        Reflect.setField(_battle_array_info, "EventType", "click");
        Reflect.setField(_battle_array_info, "EventNode", MsgType);
        Reflect.setField(_battle_array_info, "EventFrom", "UIBattle_Array");
        Reflect.setField(_battle_array_info, "EventThingsName", "LeftToRight");
        Reflect.setField(_battle_array_info, "EventParam", _hero_info);

        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _battle_array_info);

    }

    /// <summary>
    /// Sends a "RightToRight" event; the two id arguments are stored under the keys EquipPos1 and
    /// EquipPos2.
    /// </summary>
    public virtual void right_to_right_send_equip_info(string HeroId1, string HeroId2)
    {

        haxe.lang.DynamicObject _hero_info = new haxe.lang.DynamicObject();
        Reflect.setField(_hero_info, "EquipPos1", HeroId1);
        Reflect.setField(_hero_info, "EquipPos2", HeroId2);


        haxe.lang.DynamicObject _battle_array_info = new haxe.lang.DynamicObject();
        Reflect.setField(_battle_array_info, "EventType", "click");
        Reflect.setField(_battle_array_info, "EventNode", MsgType);
        Reflect.setField(_battle_array_info, "EventFrom", "UIBattle_Array");
        Reflect.setField(_battle_array_info, "EventThingsName", "RightToRight");
        Reflect.setField(_battle_array_info, "EventParam", _hero_info);

        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _battle_array_info);


    }

    /// <summary>
    /// The notification data is the hero id itself, which is sent as DeleteHeroId in a
    /// "RightToLeft" event.
    /// </summary>
    public virtual void right_to_left_send_equip_info(Notification e)
    {
        string heroid =(string)RuntimeServices.Coerce(e.data, typeof(string));
        haxe.lang.DynamicObject _hero_info = new haxe.lang.DynamicObject();
        Reflect.setField(_hero_info, "DeleteHeroId", heroid);

        haxe.lang.DynamicObject _battle_array_info = new haxe.lang.DynamicObject();
        Reflect.setField(_battle_array_info, "EventType", "click");
        Reflect.setField(_battle_array_info, "EventNode", MsgType);
        Reflect.setField(_battle_array_info, "EventFrom", "UIBattle_Array");
        Reflect.setField(_battle_array_info, "EventThingsName", "RightToLeft");
        Reflect.setField(_battle_array_info, "EventParam", _hero_info);


        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _battle_array_info);

    }

    /// <summary>
    /// Posts a change only when the words differ from the stored shout, then updates the stored
    /// value and the display, so sending the same words again posts nothing.
    /// </summary>
    public virtual void change_yell_words(Notification e)
    {
        string words =(string)RuntimeServices.Coerce(e.data, typeof(string));
        if (UserYellWords != words)
        {
            haxe.lang.DynamicObject _hero_info = new haxe.lang.DynamicObject();
            Reflect.setField(_hero_info, "YellWord", words);

            haxe.lang.DynamicObject _battle_array_info = new haxe.lang.DynamicObject();
            Reflect.setField(_battle_array_info, "EventType", "click");
            Reflect.setField(_battle_array_info, "EventNode", MsgType);
            Reflect.setField(_battle_array_info, "EventFrom", "UIBattle_Array");
            Reflect.setField(_battle_array_info, "EventThingsName", "Change_Yell_Words");
            Reflect.setField(_battle_array_info, "EventParam", _hero_info);

            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _battle_array_info);

            set_user_yell_text(words);
        }
    }


    /// <summary>
    /// Forwards the given info object to whatever shows the unequip confirmation page.
    /// </summary>
    public virtual void right_to_left_show_ask_page(haxe.lang.DynamicObject _info)
    {
        NotificationCenter.DefaultCenter().PostNotification(this, "battle_array_hero_unequip_page_show", _info);

    }


    /// <summary>
    /// Maps a career id to its icon cell: 3→0, 7→1, 2→2, 5→3, 4→4, 6→5, 1→6 and 8 or above→7; any
    /// other value, such as 0 or a negative id, falls back to cell 0.
    /// </summary>
    static public Vector2 get_profession_position(int _pro)
    {

        return ((_pro == 3) ? ProfessionXY[0] : (((_pro == 7) ? ProfessionXY[1] : ((_pro == 2) ? ProfessionXY[2] : ((_pro == 5) ? ProfessionXY[3] :

((_pro == 4) ? ProfessionXY[4] : ((_pro == 6) ? ProfessionXY[5] : ((_pro == 1) ? ProfessionXY[6] : ((_pro >=8 ) ? ProfessionXY[7] : ProfessionXY[0])))))))));
    }

    /// <summary>
    /// Uses the same career mapping as get_profession_position to return a one-character label; ids
    /// with no match, such as 0, return null.
    /// </summary>
    static public string get_profession_string(int _pro)
    {
        string profess = null;
        if (_pro == 3)
        {
            profess = "群";
            return profess;
        }
        if (_pro == 7)
        {
            profess = "强";
            return profess;
        }
        if (_pro == 2)
        {
            profess = "先";
            return profess;
        }
        if (_pro == 5)
        {
            profess = "晕";
            return profess;
        }
        if (_pro == 4)
        {
            profess = "贯";
            return profess;
        }
        if (_pro == 6)
        {
            profess = "毒";
            return profess;
        }
        if (_pro == 1)
        {
            profess = "盾";
            return profess;
        }
        if (_pro >= 8)
        {
            profess = "特";
            return profess;
        }
        return profess;
    }

    /// <summary>
    /// Enables all three stars, then for levels 0–3 gives the first StarLv stars cell 0 and the
    /// rest cell 1; level -1 hides all three, and other values leave all three shown with their old
    /// cells.
    /// </summary>
    static public void set_star_state(GameObject Star1, GameObject Star2, GameObject Star3, int StarLv)
    {
        The_2D_Tile_Sprite_MeshUV _tmp_tspite = null;
        Star1.renderer.enabled = true;
        Star2.renderer.enabled = true;
        Star3.renderer.enabled = true;
        // Level 3: all three stars use cell 0.
        if (StarLv == 3)
        {
            _tmp_tspite = (The_2D_Tile_Sprite_MeshUV)Star1.GetComponent("The_2D_Tile_Sprite_MeshUV");
            _tmp_tspite.SpriteX = StarXY[0].x;
            _tmp_tspite.SpriteY = StarXY[0].y;
            _tmp_tspite.set_mesh_uv();

            _tmp_tspite = (The_2D_Tile_Sprite_MeshUV)Star2.GetComponent("The_2D_Tile_Sprite_MeshUV");
            _tmp_tspite.SpriteX = StarXY[0].x;
            _tmp_tspite.SpriteY = StarXY[0].y;
            _tmp_tspite.set_mesh_uv();

            _tmp_tspite = (The_2D_Tile_Sprite_MeshUV)Star3.GetComponent("The_2D_Tile_Sprite_MeshUV");
            _tmp_tspite.SpriteX = StarXY[0].x;
            _tmp_tspite.SpriteY = StarXY[0].y;
            _tmp_tspite.set_mesh_uv();
        }
        else if (StarLv == 2)
        {
            _tmp_tspite = (The_2D_Tile_Sprite_MeshUV)Star1.GetComponent("The_2D_Tile_Sprite_MeshUV");
            _tmp_tspite.SpriteX = StarXY[0].x;
            _tmp_tspite.SpriteY = StarXY[0].y;
            _tmp_tspite.set_mesh_uv();

            _tmp_tspite = (The_2D_Tile_Sprite_MeshUV)Star2.GetComponent("The_2D_Tile_Sprite_MeshUV");
            _tmp_tspite.SpriteX = StarXY[0].x;
            _tmp_tspite.SpriteY = StarXY[0].y;
            _tmp_tspite.set_mesh_uv();

            _tmp_tspite = (The_2D_Tile_Sprite_MeshUV)Star3.GetComponent("The_2D_Tile_Sprite_MeshUV");
            _tmp_tspite.SpriteX = StarXY[1].x;
            _tmp_tspite.SpriteY = StarXY[1].y;
            _tmp_tspite.set_mesh_uv();
        }
        else if (StarLv == 1)
        {
            _tmp_tspite = (The_2D_Tile_Sprite_MeshUV)Star1.GetComponent("The_2D_Tile_Sprite_MeshUV");
            _tmp_tspite.SpriteX = StarXY[0].x;
            _tmp_tspite.SpriteY = StarXY[0].y;
            _tmp_tspite.set_mesh_uv();

            _tmp_tspite = (The_2D_Tile_Sprite_MeshUV)Star2.GetComponent("The_2D_Tile_Sprite_MeshUV");
            _tmp_tspite.SpriteX = StarXY[1].x;
            _tmp_tspite.SpriteY = StarXY[1].y;
            _tmp_tspite.set_mesh_uv();

            _tmp_tspite = (The_2D_Tile_Sprite_MeshUV)Star3.GetComponent("The_2D_Tile_Sprite_MeshUV");
            _tmp_tspite.SpriteX = StarXY[1].x;
            _tmp_tspite.SpriteY = StarXY[1].y;
            _tmp_tspite.set_mesh_uv();

        }
        else if (StarLv == 0)
        {
            _tmp_tspite = (The_2D_Tile_Sprite_MeshUV)Star1.GetComponent("The_2D_Tile_Sprite_MeshUV");
            _tmp_tspite.SpriteX = StarXY[1].x;
            _tmp_tspite.SpriteY = StarXY[1].y;
            _tmp_tspite.set_mesh_uv();

            _tmp_tspite = (The_2D_Tile_Sprite_MeshUV)Star2.GetComponent("The_2D_Tile_Sprite_MeshUV");
            _tmp_tspite.SpriteX = StarXY[1].x;
            _tmp_tspite.SpriteY = StarXY[1].y;
            _tmp_tspite.set_mesh_uv();

            _tmp_tspite = (The_2D_Tile_Sprite_MeshUV)Star3.GetComponent("The_2D_Tile_Sprite_MeshUV");
            _tmp_tspite.SpriteX = StarXY[1].x;
            _tmp_tspite.SpriteY = StarXY[1].y;
            _tmp_tspite.set_mesh_uv();

        }
        else if (StarLv == -1)
        {

            Star1.renderer.enabled = false;
            Star2.renderer.enabled = false;
            Star3.renderer.enabled = false;
        }
    }
}
