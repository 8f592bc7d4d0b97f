/*
 * Lays out hero head objects for two sides of a battle lineup in Unity, filling the player's left
 * slots and the opponent's right slots from table data coerced out of loosely typed runtime
 * objects, and posts the player's swap requests as events. init must run first, because it creates
 * the EquipHeroInfo pool that set_hero_in_equip and refresh_set_hero_in_equip both read and grow.
 * Each of those walks the table entries in order, reuses pooled heads by a running index before
 * instantiating new ones from BaseHeadMap, and passes each head to set_single_hero_info to fill in
 * portrait, stars, profession and name. set_hero_in_equip also destroys pooled heads the new data
 * no longer needs, while the refresh re-lays only the left side and then posts a
 * before_battle_exchange_bg notification. The two send methods build a nested event object and
 * post it as main_on_event through the shared NotificationCenter.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

/// <summary>
/// Holds scene references assigned on the component, plus one piece of runtime state: the
/// EquipHeroInfo pool of head objects, kept in the order the layout methods place them.
/// </summary>
[Serializable]
public class Set_Page_Info : MonoBehaviour
{
    /// <summary>
    /// Cached from the Common_Param_function singleton in Awake; set_single_hero_info uses it to
    /// pick the name text material, so it must be set before any layout call.
    /// </summary>
    public Common_Param_function Common_param_function;

    /// <summary>
    /// Prefab cloned whenever the pool has fewer heads than there are equipped entries to show.
    /// </summary>
    public GameObject BaseHeadMap;

    public string MsgType;

    /// <summary>
    /// Appended after "UI" to form the EventFrom field of every posted event.
    /// </summary>
    public string MsgFrom;

    /// <summary>
    /// Slot objects indexed by TableId minus one, so a TableId of 1 uses element 0.
    /// </summary>
    public GameObject[] LeftHeroPosition;

    public GameObject[] LeftHeroCenterPoint;

    public GameObject[] LeftHeroTablePos;

    public GameObject[] RightHeroPosition;

    private GameObject[] RightHeroTablePos;

    /// <summary>
    /// Pool of head GameObjects shared by the left and right layouts; the running index
    /// current_show_count walks it, so heads are reused in display order, not tied to a particular
    /// slot.
    /// </summary>
    public ArrayList EquipHeroInfo;

    public GameObject MyPowerObj;

    public GameObject EnemyPowerObj;

    /// <summary>
    /// The three helper arrays get a fixed 9 slots, so init can fill at most 9 positions per side.
    /// </summary>
    public Set_Page_Info()
    {
        this.MsgType = string.Empty;
        this.MsgFrom = string.Empty;
        this.LeftHeroCenterPoint = new GameObject[9];
        this.LeftHeroTablePos = new GameObject[9];
        this.RightHeroTablePos = new GameObject[9];
    }

    public virtual void Awake()
    {
        this.Common_param_function = Common_Param_function.Instance();
    }

    public virtual void set_chapter_info(object chapter_info) {}

    public virtual void set_gather_hero_info(object left_table_info, object right_table_info) {}

    public virtual void gather_hero_battle_array_on_refresh_page_info(Notification e) {}

    public virtual void gather_hero_battle_array_on_receive_page_info(Notification e) {}

    /// <summary>
    /// Must run before either layout method, since both read EquipHeroInfo.Count; calling it again
    /// replaces the pool with an empty list without destroying the heads already placed.
    /// </summary>
    public virtual void init()
    {
        this.EquipHeroInfo = new ArrayList();
        // The loop length comes from LeftHeroPosition, yet it also indexes RightHeroPosition and
        // the 9-slot arrays, so RightHeroPosition needs at least as many entries and neither side
        // may exceed 9.
        for (var i = 0; i < this.LeftHeroPosition.Length; i++)
        {
            // Transform.Find returns null for a missing child, so each slot prefab must contain
            // these exact child names or the .gameObject access throws.
            this.LeftHeroCenterPoint[i] =
                ((Component)this.LeftHeroPosition[i].transform.Find("Battle_Array_Empty_Head_Bmp_CenterPoint")).gameObject;
            this.LeftHeroTablePos[i] =
                ((Component)this.LeftHeroPosition[i].transform.Find("Battle_Array_Table_Pos")).gameObject;
            this.RightHeroTablePos[i] =
                ((Component)this.RightHeroPosition[i].transform.Find("Battle_Array_Table_Pos")).gameObject;
        }
    }

    /// <summary>
    /// Looks up TextMesh by its type name on each object and writes the two strings unchanged, so
    /// both objects must carry a TextMesh.
    /// </summary>
    public virtual void set_user_power(string MyPower, string EnemyPower)
    {
        var _MyPower = (TextMesh)this.MyPowerObj.GetComponent("TextMesh");
        _MyPower.text = MyPower;
        var _EnemyPower = (TextMesh)this.EnemyPowerObj.GetComponent("TextMesh");
        _EnemyPower.text = EnemyPower;
    }

    /// <summary>
    /// left_table_info and right_table_info are array-like runtime values; each element needs
    /// TableId (1-based) and may carry EquipHeroInfo, and left elements also need IsUnlock. Heads
    /// are handed out from the pool in one pass across both sides, left first, then the leftover
    /// pool tail is destroyed.
    /// </summary>
    public virtual void set_hero_in_equip(object left_table_info, object right_table_info)
    {
        // Despite its name, this counts equipped entries on both sides, because the right loop
        // increments it as well; it marks where the surviving pool ends.
        var left_table_count = 0;
        // Index of the next pooled head to reuse; once it reaches the pool size, new heads are
        // instantiated and appended.
        var current_show_count = 0;
        var left_table_length = HxArray.getLength((Array)RuntimeServices.Coerce(left_table_info, typeof(Array)));
        var right_table_length = HxArray.getLength((Array)RuntimeServices.Coerce(right_table_info, typeof(Array)));
        for (var table_count = 0; table_count < left_table_length; table_count++)
        {
            var _hero_info = (DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(left_table_info, typeof(Array)), table_count), typeof(DynamicObject));
            var table_id = RuntimeServices.UnboxInt32(Reflect.field(_hero_info, "TableId"));
            var heroposInfo = (Battle_Array_Right_Box_Equip_Hero_Info)this.LeftHeroPosition[table_id - 1]
                .GetComponent("Battle_Array_Right_Box_Equip_Hero_Info");
            var IsUnlock = RuntimeServices.UnboxBoolean(Reflect.field(_hero_info, "IsUnlock"));
            var Btn_Lock_Obj = ((Component)this.LeftHeroPosition[table_id - 1].transform.Find("Battle_Array_Empty_Head_Bmp_Lock")).gameObject;
            var btn_lock_bg_obj = ((Component)Btn_Lock_Obj.transform.Find("Battle_Array_Empty_Head_Bmp_Bg")).gameObject;
            // The lock overlay and its background are shown only for slots that are still locked.
            if (IsUnlock)
            {
                Btn_Lock_Obj.renderer.enabled = false;
                btn_lock_bg_obj.renderer.enabled = false;
            }
            else
            {
                Btn_Lock_Obj.renderer.enabled = true;
                btn_lock_bg_obj.renderer.enabled = true;
            }

            // A slot with no EquipHeroInfo gets no head, and its slot script is cleared so it
            // reports nothing equipped.
            if (!RuntimeServices.EqualityOperator(Reflect.field(_hero_info, "EquipHeroInfo"), null))
            {
                left_table_count = left_table_count + 1;
                // Reuse branch: a pooled head is moved to this slot and made draggable, because
                // left-side heads belong to the player. Its scale is left as it was, unlike a new
                // head.
                if (current_show_count < this.EquipHeroInfo.Count)
                {
                    var temp = (GameObject)this.EquipHeroInfo[current_show_count];
                    var script = (Button_Move_New)temp.GetComponentInChildren(typeof(Button_Move_New));
                    script.BtnCanDrag = true;
                    var script1 = (GuiButton)temp.GetComponentInChildren(typeof(GuiButton));
                    script1.IsCanDrag = true;
                    // Parenting has to come before set_single_hero_info, which sets localPosition,
                    // so the (0, 0, 5) offset is measured from the slot.
                    temp.transform.parent = this.LeftHeroPosition[table_id - 1].transform;
                    var _position = new Vector3(0, 0, 5);
                    this.set_single_hero_info(temp, _position, (DynamicObject)RuntimeServices.Coerce(Reflect.field(_hero_info, "EquipHeroInfo"), typeof(DynamicObject)), false, "Me");
                    heroposInfo.HeroInfo = temp;
                    heroposInfo.Is_Equiped_Hero = true;
                    current_show_count = current_show_count + 1;
                    var scriptSelf = (Before_Battle_Prepare_bg_exchange_click)temp.GetComponent(typeof(Before_Battle_Prepare_bg_exchange_click));
                    // The id uses the array index, not TableId, so the third entry (index 2) gets
                    // "L2" whatever its TableId is.
                    if (scriptSelf)
                        scriptSelf.set_id(RuntimeServices.op_Addition("L", table_count.ToString()));
                }
                else
                {
                    var _position = new Vector3(0, 0, 5);
                    var TempOnj = (GameObject)UnityEngine.Object.Instantiate(this.BaseHeadMap, _position, Quaternion.identity);
                    // Scale grows with the entry's array index: indexes 0–2 use 1, 3–5 use 1.05,
                    // and 6 and up use 1.1, so index 4 gives 1.05.
                    if (table_count < 3)
                        TempOnj.transform.localScale = new Vector3(1f, 1f, 1f);
                    else if (table_count < 6)
                        TempOnj.transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
                    else
                        TempOnj.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    TempOnj.transform.parent = this.LeftHeroPosition[table_id - 1].transform;
                    this.set_single_hero_info(TempOnj, _position, (DynamicObject)RuntimeServices.Coerce(Reflect.field(_hero_info, "EquipHeroInfo"), typeof(DynamicObject)), false, "Me");
                    // Appending keeps the pool in display order, so on the next call this head is
                    // reused at the same running index.
                    this.EquipHeroInfo.Add(TempOnj);
                    heroposInfo.HeroInfo = TempOnj;
                    heroposInfo.Is_Equiped_Hero = true;
                    current_show_count = current_show_count + 1;
                    var scriptSelf = (Before_Battle_Prepare_bg_exchange_click)TempOnj.GetComponent(typeof(Before_Battle_Prepare_bg_exchange_click));
                    if (scriptSelf)
                        scriptSelf.set_id(RuntimeServices.op_Addition("L", table_count.ToString()));
                }
            }
            else
            {
                heroposInfo.Is_Equiped_Hero = false;
                heroposInfo.HeroInfo = null;
            }
        }

        // The right side draws on the same pool and the same running index, so its heads come
        // after the left side's heads in EquipHeroInfo.
        for (var table_count = 0; table_count < right_table_length; table_count++)
        {
            var _hero_info = (DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(right_table_info, typeof(Array)), table_count), typeof(DynamicObject));
            var table_id = RuntimeServices.UnboxInt32(Reflect.field(_hero_info, "TableId"));
            var heroposInfo = (Battle_Array_Right_Box_Equip_Hero_Info)this.RightHeroPosition[table_id - 1]
                .GetComponent("Battle_Array_Right_Box_Equip_Hero_Info");
            // The right side does not touch lock overlays; it only places or clears heads.
            if (!RuntimeServices.EqualityOperator(Reflect.field(_hero_info, "EquipHeroInfo"), null))
            {
                left_table_count = left_table_count + 1;
                if (current_show_count < this.EquipHeroInfo.Count)
                {
                    GameObject temp = (GameObject)this.EquipHeroInfo[current_show_count];
                    var script = (Button_Move_New)temp.GetComponentInChildren(typeof(Button_Move_New));
                    // Opponent heads are locked against dragging, whether a head is reused or
                    // newly made.
                    script.BtnCanDrag = false;
                    var script1 = (GuiButton)temp.GetComponentInChildren(typeof(GuiButton));
                    script1.IsCanDrag = false;
                    var endposition = new Vector3(0, 0, 5);
                    temp.transform.parent = this.RightHeroPosition[table_id - 1].transform;
                    // Passing "Enemy" makes set_single_hero_info hide the profession label.
                    this.set_single_hero_info(temp, endposition, (DynamicObject)RuntimeServices.Coerce(Reflect.field(_hero_info, "EquipHeroInfo"), typeof(DynamicObject)), false, "Enemy");

                    heroposInfo.HeroInfo = temp;
                    heroposInfo.Is_Equiped_Hero = true;
                    current_show_count = current_show_count + 1;
                    var scriptSelf = (Before_Battle_Prepare_bg_exchange_click)temp.GetComponent(typeof(Before_Battle_Prepare_bg_exchange_click));
                    if (scriptSelf != null)
                    {
                        scriptSelf.set_id(RuntimeServices.op_Addition("R", table_count.ToString()));
                    }
                }
                else
                {
                    var endposition = new Vector3(0, 0, 5);
                    var TempOnj = (GameObject)UnityEngine.Object.Instantiate(this.BaseHeadMap, endposition, Quaternion.identity);
                    if (table_count < 3)
                        TempOnj.transform.localScale = new Vector3(1f, 1f, 1f);
                    else if (table_count < 6)
                        TempOnj.transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
                    else
                        TempOnj.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    var script = (Button_Move_New)TempOnj.GetComponentInChildren(typeof(Button_Move_New));
                    script.BtnCanDrag = false;
                    var script1 = (GuiButton)TempOnj.GetComponentInChildren(typeof(GuiButton));
                    script1.IsCanDrag = false;
                    TempOnj.transform.parent = this.RightHeroPosition[table_id - 1].transform;
                    this.set_single_hero_info(TempOnj, endposition, (DynamicObject)RuntimeServices.Coerce(Reflect.field(_hero_info, "EquipHeroInfo"), typeof(DynamicObject)), false, "Enemy");
                    this.EquipHeroInfo.Add(TempOnj);
                    heroposInfo.HeroInfo = TempOnj;
                    heroposInfo.Is_Equiped_Hero = true;
                    current_show_count = current_show_count + 1;
                    var scriptSelf = (Before_Battle_Prepare_bg_exchange_click)TempOnj.GetComponent(typeof(Before_Battle_Prepare_bg_exchange_click));
                    if (scriptSelf != null)
                    {
                        scriptSelf.set_id(RuntimeServices.op_Addition("R", table_count.ToString()));
                    }
                }
            }
            else
            {
                heroposInfo.Is_Equiped_Hero = false;
                heroposInfo.HeroInfo = null;
            }
        }

        // Trims the pool to the heads shown in this call. Example: a pool of 5 heads with 2
        // equipped on the left and 1 on the right gives a count of 3, so indexes 3 and 4 are
        // destroyed and RemoveRange(3, 2) drops their entries.
        if (left_table_count < this.EquipHeroInfo.Count)
        {
            int list_end = this.EquipHeroInfo.Count;
            for (int table_count = left_table_count; table_count < list_end; table_count++)
            {
                var old_hero_obj = (GameObject)this.EquipHeroInfo[table_count];
                // DestroyImmediate removes each object at once, before RemoveRange drops its list
                // entry.
                UnityEngine.Object.DestroyImmediate(old_hero_obj);
            }
            this.EquipHeroInfo.RemoveRange(left_table_count, list_end - left_table_count);
        }
    }

    /// <summary>
    /// Re-lays only the left side from the start of the pool. Unlike set_hero_in_equip, it never
    /// trims, so pooled heads past those reused here keep their current parent and state.
    /// </summary>
    public virtual void refresh_set_hero_in_equip(object left_table_info)
    {
        var left_table_count = 0;
        var current_show_count = 0;
        var left_table_length = HxArray.getLength((Array)RuntimeServices.Coerce(left_table_info, typeof(Array)));
        for (var table_count = 0; table_count < left_table_length; table_count++)
        {
            var _hero_info = (DynamicObject)RuntimeServices
                .Coerce(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(left_table_info, typeof(Array)), table_count), typeof(DynamicObject));
            var table_id = RuntimeServices.UnboxInt32(Reflect.field(_hero_info, "TableId"));
            var heroposInfo = (Battle_Array_Right_Box_Equip_Hero_Info)this.LeftHeroPosition[table_id - 1]
                .GetComponent("Battle_Array_Right_Box_Equip_Hero_Info");
            var IsUnlock = RuntimeServices.UnboxBoolean(Reflect.field(_hero_info, "IsUnlock"));
            var Btn_Lock_Obj = ((Component)this.LeftHeroPosition[table_id - 1].transform.Find("Battle_Array_Empty_Head_Bmp_Lock")).gameObject;
            var btn_lock_bg_obj = ((Component)Btn_Lock_Obj.transform.Find("Battle_Array_Empty_Head_Bmp_Bg")).gameObject;
            if (IsUnlock)
            {
                Btn_Lock_Obj.renderer.enabled = false;
                btn_lock_bg_obj.renderer.enabled = false;
            }
            else
            {
                Btn_Lock_Obj.renderer.enabled = true;
                btn_lock_bg_obj.renderer.enabled = true;
            }

            if (!RuntimeServices.EqualityOperator(Reflect.field(_hero_info, "EquipHeroInfo"), null))
            {
                left_table_count = left_table_count + 1;
                if (current_show_count < this.EquipHeroInfo.Count)
                {
                    GameObject temp = (GameObject)this.EquipHeroInfo[current_show_count];
                    var script = (Button_Move_New)temp.GetComponentInChildren(typeof(Button_Move_New));
                    script.BtnCanDrag = true;
                    var script1 = (GuiButton)temp.GetComponentInChildren(typeof(GuiButton));
                    script1.IsCanDrag = true;
                    var _position = new Vector3(0, 0, 5);
                    temp.transform.parent = this.LeftHeroPosition[table_id - 1].transform;
                    // Here the reuse branch also resets scale by array index, so a head moved to a
                    // different index gets the size for its new row.
                    if (table_count < 3)
                        temp.transform.localScale = new Vector3(1f, 1f, 1f);
                    else if (table_count < 6)
                        temp.transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
                    else
                        temp.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    this.set_single_hero_info(temp, _position, (DynamicObject)RuntimeServices.Coerce(Reflect.field(_hero_info, "EquipHeroInfo"), typeof(DynamicObject)), false, "Me");
                    heroposInfo.HeroInfo = temp;
                    heroposInfo.Is_Equiped_Hero = true;
                    current_show_count = current_show_count + 1;
                    var scriptSelf = (Before_Battle_Prepare_bg_exchange_click)temp.GetComponent(typeof(Before_Battle_Prepare_bg_exchange_click));
                    if (scriptSelf != null)
                    {
                        scriptSelf.set_id(RuntimeServices.op_Addition("L", table_count.ToString()));
                    }
                }
                else
                {
                    var _position = new Vector3(0, 0, 5);
                    var TempOnj = (GameObject)UnityEngine.Object.Instantiate(this.BaseHeadMap, _position, Quaternion.identity);
                    if (table_count < 3)
                        TempOnj.transform.localScale = new Vector3(1f, 1f, 1f);
                    else if (table_count < 6)
                        TempOnj.transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
                    else
                        TempOnj.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    TempOnj.transform.parent = this.LeftHeroPosition[table_id - 1].transform;
                    this.set_single_hero_info(TempOnj, _position, (DynamicObject)RuntimeServices.Coerce(Reflect.field(_hero_info, "EquipHeroInfo"), typeof (DynamicObject)), false, "Me");
                    this.EquipHeroInfo.Add(TempOnj);
                    heroposInfo.HeroInfo = TempOnj;
                    heroposInfo.Is_Equiped_Hero = true;
                    current_show_count = current_show_count + 1;
                    var scriptSelf = (Before_Battle_Prepare_bg_exchange_click)TempOnj.GetComponent(typeof(Before_Battle_Prepare_bg_exchange_click));
                    if (scriptSelf != null)
                    {
                        scriptSelf.set_id(RuntimeServices.op_Addition("L", table_count.ToString()));
                    }
                }
            }
            else
            {
                heroposInfo.Is_Equiped_Hero = false;
                heroposInfo.HeroInfo = null;
            }
        }

        // Posted only after the whole left side has been re-laid, so listeners see the final
        // layout.
        NotificationCenter.DefaultCenter().PostNotification(this, "before_battle_exchange_bg", "Init");
    }

    /// <summary>
    /// HeroHeadMap must be a head prefab instance that contains every child named below. set_state
    /// is not read in this body.
    /// </summary>
    public virtual void set_single_hero_info(GameObject HeroHeadMap, Vector3 _position, DynamicObject _hero_info, bool set_state, string hero_type)
    {
        // Applied as a local position, so callers parent the head to its slot first.
        HeroHeadMap.transform.localPosition = _position;
        var head_map = ((Component)HeroHeadMap.transform.Find("Battle_Array_Head_Bmp")).gameObject;
        var level1_map = ((Component)HeroHeadMap.transform.Find("Battle_Array_Hero_Level1")).gameObject;
        var level2_map = ((Component)HeroHeadMap.transform.Find("Battle_Array_Hero_Level2")).gameObject;
        var level3_map = ((Component)HeroHeadMap.transform.Find("Battle_Array_Hero_Level3")).gameObject;
        var name_map = ((Component)HeroHeadMap.transform.Find("Battle_Array_Hero_Name_Text")).gameObject;

        var hero_profession_map = ((Component)HeroHeadMap.transform.Find("battle_Hero_Profession_Text")).gameObject;
        var profession_map = ((Component)HeroHeadMap.transform.Find("Battle_Array_Hero_Profession")).gameObject;
        var equip_state_map = ((Component)HeroHeadMap.transform.Find("Battle_Array_Hero_Equip_State")).gameObject;
        var shield_map = ((Component)HeroHeadMap.transform.Find("Battle_Array_Head_Shield")).gameObject;
        var strengthen_text_map = ((Component)HeroHeadMap.transform.Find("Battle_Array_Hero_Strengthen_Text")).gameObject;
        var strengthen_text = (TextMesh)strengthen_text_map.GetComponentInChildren(typeof(TextMesh));
        // A missing StrengthenLevel leaves the previous text in place. The value is read as a
        // double and truncated, so 3.0 shows "+3" and 0 or less clears the text.
        if (!RuntimeServices.EqualityOperator(Reflect.field(_hero_info, "StrengthenLevel"), null))
        {
            var strengthenlevel = Std.@int(RuntimeServices.UnboxDouble(Reflect.field(_hero_info, "StrengthenLevel")));
            if (strengthenlevel > 0)
                strengthen_text.text = RuntimeServices.op_Addition("+", strengthenlevel);
            else
                strengthen_text.text = string.Empty;
        }

        // Writes the identity fields onto the head's Battle_Array_Hero_Info; hero_type is "Me" or
        // "Enemy" as passed by the layout methods.
        var _HeroInfo = (Battle_Array_Hero_Info)HeroHeadMap.GetComponentInChildren(typeof(Battle_Array_Hero_Info));
        _HeroInfo.HeroId = (string)RuntimeServices.Coerce(Reflect.field(_hero_info, "HeroId"), typeof(string));
        _HeroInfo.HeroType = hero_type;
        _HeroInfo.HeroName = (string)RuntimeServices.Coerce(Reflect.field(_hero_info, "HeroName"), typeof(string));

        // 头像
        var script = (The_2D_Tile_Sprite_MeshUV)head_map.GetComponent("The_2D_Tile_Sprite_MeshUV");
        // HeadMap is a nested object whose X and Y pick the portrait cell; set_mesh_uv has to run
        // after both are set to apply them.
        script.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(_hero_info, "HeadMap"), "X"));
        script.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(_hero_info, "HeadMap"), "Y"));
        script.set_mesh_uv();
        int hero_pos_show_star_level;
        // A missing HeroStarLevel becomes -1 before it is passed on to set_star_state.
        if (!RuntimeServices.EqualityOperator(Reflect.field(_hero_info, "HeroStarLevel"), null))
            hero_pos_show_star_level = RuntimeServices.UnboxInt32(Reflect.field(_hero_info, "HeroStarLevel"));
        else
            hero_pos_show_star_level = -1;
        Battle_Array_Set_Hero_Page.set_star_state(level1_map, level2_map, level3_map, hero_pos_show_star_level);
        // Opponent heads hide both profession renderers. Player heads get a profession label from
        // Career, which is null for Career values of 0 or below.
        if (hero_type == "Enemy")
        {
            hero_profession_map.renderer.enabled = false;
            profession_map.renderer.enabled = false;
        }
        else
        {
            var Profession_Hero_obj = (TextMesh)hero_profession_map.GetComponentInChildren(typeof(TextMesh));
            Profession_Hero_obj.text = get_profession_str(RuntimeServices.UnboxInt32(Reflect.field(_hero_info, "Career")));
        }

        var c = ((Component)HeroHeadMap.transform.Find("Battle_Array_Hero_Name_Text")).gameObject;
        var t = (TextMesh)c.GetComponentInChildren(typeof (TextMesh));
        // The name's material comes from the hero's Color string via Common_param_function, so
        // Awake must have run.
        c.renderer.material =
            this.Common_param_function.get_text_color((string)RuntimeServices.Coerce(Reflect.field(_hero_info, "Color"),
                                                                      typeof (string)));
        t.text = (string)RuntimeServices.Coerce(Reflect.field(_hero_info, "HeroName"), typeof (string));
    }

    /// <summary>
    /// Builds an event whose EventParam holds the hero id and target position, then posts it as
    /// main_on_event. With MsgFrom "Battle", EventFrom becomes "UIBattle".
    /// </summary>
    public virtual void left_to_right_send_equip_info(string HeroToEquipId, int EquipPos, string MsgType)
    {
        var _EquipInfo1 = new DynamicObject();
        Reflect.setField(_EquipInfo1, "HeroToEquipId", HeroToEquipId);
        Reflect.setField(_EquipInfo1, "EquipPos", EquipPos);
        var equip = new DynamicObject();
        Reflect.setField(equip, "EventType", "click");
        Reflect.setField(equip, "EventNode", MsgType);
        Reflect.setField(equip, "EventFrom", RuntimeServices.op_Addition("UI", this.MsgFrom));
        Reflect.setField(equip, "EventThingsName", "LeftToRight");
        Reflect.setField(equip, "EventParam", _EquipInfo1);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", equip);
    }

    /// <summary>
    /// Same envelope as left_to_right_send_equip_info, but EventThingsName is "RightToRight", and
    /// the two incoming hero ids are stored under EquipPos1 and EquipPos2.
    /// </summary>
    public virtual void right_to_right_send_equip_info(string HeroId1, string HeroId2, string MsgType)
    {
        var _EquipInfo1 = new DynamicObject();
        Reflect.setField(_EquipInfo1, "EquipPos1", HeroId1);
        Reflect.setField(_EquipInfo1, "EquipPos2", HeroId2);
        var equip = new DynamicObject();
        Reflect.setField(equip, "EventType", "click");
        Reflect.setField(equip, "EventNode", MsgType);
        Reflect.setField(equip, "EventFrom", RuntimeServices.op_Addition("UI", this.MsgFrom));
        Reflect.setField(equip, "EventThingsName", "RightToRight");
        Reflect.setField(equip, "EventParam", _EquipInfo1);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", equip);
    }

    /// <summary>
    /// Maps career codes 1 through 7 to one single-character label each, and any code of 8 or more
    /// to one shared label. Codes of 0 or below return null.
    /// </summary>
    public static string get_profession_str(int _pro)
    {
        string temp = null;
        if (_pro == 3) temp = "群";
        else if (_pro == 7) temp = "强";
        else if (_pro == 2) temp = "先";
        else if (_pro == 5) temp = "晕";
        else if (_pro == 4) temp = "贯";
        else if (_pro == 6) temp = "毒";
        else if (_pro == 1) temp = "盾";
        else if (_pro >= 8) temp = "特";
        return temp;
    }

    public virtual void Main()
    {
    }
}
