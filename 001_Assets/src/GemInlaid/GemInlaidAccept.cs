/*
 * Drives a gem-inlay screen from notifications. Awake builds eight hidden equipped-gem clones and
 * registers for On_HxGemInlaid and On_HxGemSell, and each notification's EventThingsName then
 * picks a handler. "GemPack" grows a paged three-column grid of cloned bag buttons held in AllGem,
 * then fills each slot from the Gems array or with an empty-slot sprite. "GemEquip" hides all
 * eight equipped gems and reshows one per entry in its trough, "Equip" fills six left equipment
 * slots and "Hero" fills five hero panels. Most elements are hidden and shown by moving them far
 * along y or z, and sell-mode changes reach child components through BroadcastMessage.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;
using UnityScript.Lang;
 
[Serializable]
public class GemInlaidAccept : MonoBehaviour
{
    
    public UnityEngine.Transform m_postionRightGemInlaidBG;
    
    public UnityEngine.Transform m_BGRightGemInlaid;
    
    /// <summary>
    /// Prefab cloned once per bag slot by create_DownGem; each clone needs MoveLastPressButton,
    /// The_2D_Tile_Sprite_MeshUV and GemButton components plus the named children that initAllGem
    /// looks up.
    /// </summary>
    public UnityEngine.Transform m_gamButton;
    
    /// <summary>
    /// Prefab cloned eight times by center_Equip_Gem_Init; clones need The_2D_Tile_Sprite_MeshUV,
    /// GemButton and MoveLastPressButton plus the text, perfect and level children that
    /// addOneGemInEquip finds by name.
    /// </summary>
    public UnityEngine.Transform m_EquipGem;
    
    /// <summary>
    /// World-space origin of the bag grid: slot 0 sits exactly here, and later slots step along x
    /// by V_length per column and along y by H_length per row.
    /// </summary>
    public UnityEngine.Transform gemStartPoint;
    
    /// <summary>
    /// Holds the Page_Drag_New pager, the GemInlaid_cut_bg_box parent for bag clones and the
    /// GemInlaid_Right_Node_Gem_Select bar.
    /// </summary>
    public UnityEngine.Transform GemInlaid_cut_bg_T;
    
    public UnityEngine.Transform GemInlaid_Equip_Bar_T;
    
    /// <summary>
    /// Left equipment slots; initEquip reads indices 0 to 5, so at least six entries are required.
    /// </summary>
    public UnityEngine.Transform[] leftEquip;
    
    /// <summary>
    /// The Hero notification moves this to y 3.706809 or y -20, depending on DestinyOpen.
    /// </summary>
    public UnityEngine.Transform Destiny_Btn;
    
    /// <summary>
    /// Hero panels; indices 0 to 4 are filled by on_HxPeoplePropertyPeople_gem_onlyuse, so at least
    /// five entries are required.
    /// </summary>
    public UnityEngine.Transform[] heroinfo;
    
    /// <summary>
    /// Receives the scroll_bar_init message with the page count after bag slots are created.
    /// </summary>
    public UnityEngine.Transform drag_page;
    
    [NonSerialized()]
    private static int GemNum;
    
    /// <summary>
    /// Bag slot Transforms in creation order, so index i is the slot named GemInlaid_Gem plus i.
    /// </summary>
    private System.Collections.ArrayList AllGem;
    
    [NonSerialized()]
    private static float V_length = 0.7108481f;
    
    [NonSerialized()]
    private static float H_length = 0.6993339f;
    
    [NonSerialized()]
    private static float page_length = 3.49667f;
    
    [NonSerialized()]
    private static int page_has_num = 18;
    
    [NonSerialized()]
    private static int[] arry_float;
    
    /// <summary>
    /// Text object that mirrors the Top_Info/Money_Text value whenever a GemPack notification
    /// arrives.
    /// </summary>
    public GameObject gem_total_money;
    
    /// <summary>
    /// Found in Awake on the object tagged Common; supplies text materials for hero names by
    /// quality.
    /// </summary>
    private Common_Param_function Common_param_function;
    
    /// <summary>
    /// Eight equipped-gem clones indexed by trough number 0 to 7, built once by
    /// center_Equip_Gem_Init.
    /// </summary>
    private System.Collections.ArrayList Equip_Gem_Array;
    
    /// <summary>
    /// The level-tag table, slot count and both lists are set up here before the observers are
    /// registered, because the registered handlers index into them. center_Equip_Gem_Init must run
    /// before any GemEquip notification so that Equip_Gem_Array holds eight entries.
    /// </summary>
    public virtual void Awake()
    {
        // Five sprite Y values; type_tag maps levels 2 to 10 onto these indices.
        GemInlaidAccept.arry_float = new int[5];
        GemInlaidAccept.arry_float[0] = 279;
        GemInlaidAccept.arry_float[1] = 302;
        GemInlaidAccept.arry_float[2] = 325;
        GemInlaidAccept.arry_float[3] = 346;
        GemInlaidAccept.arry_float[4] = 368;
        // Resets the shared slot count so that create_DownGem starts from slot 0 for this fresh,
        // empty AllGem list.
        GemInlaidAccept.GemNum = 0;
        this.AllGem = new System.Collections.ArrayList();
        this.center_Equip_Gem_Init();
        // Registers this component under the two names that match the handler methods below.
        NotificationCenter.DefaultCenter().AddObserver(this, "On_HxGemInlaid");
        NotificationCenter.DefaultCenter().AddObserver(this, "On_HxGemSell");
        // Requires an object tagged Common that carries Common_Param_function; hero quality
        // colours come from it.
        this.Common_param_function = ((Common_Param_function)(((UnityEngine.GameObject)(UnityEngine.GameObject.FindGameObjectWithTag("Common"))).GetComponent("Common_Param_function")));
    }
    
    /// <summary>
    /// Dispatches a gem-screen notification by its EventThingsName and passes the coerced
    /// EventParam to the chosen handler; a name matching none of the four cases does nothing.
    /// </summary>
    public virtual void On_HxGemInlaid(Notification e)
    {
        global::GemInlaidAccept lv = this;
        // EventParam is coerced to DynamicObject before the name is checked, so this also runs for
        // names that do not use it.
        object tmp2_ = Reflect.@field(e.data, "EventParam");
        if (!(tmp2_ is haxe.lang.DynamicObject)) tmp2_ = Boo.Lang.Runtime.RuntimeServices.Coerce(tmp2_, typeof(haxe.lang.DynamicObject));
        haxe.lang.DynamicObject HxInfo = ((haxe.lang.DynamicObject)(tmp2_));
        object tmp5_ = Reflect.@field(e.data, "EventThingsName");
        if (!(tmp5_ is string)) tmp5_ = Boo.Lang.Runtime.RuntimeServices.Coerce(tmp5_, typeof(string));
        string state = ((string)(tmp5_));
        string action = state;
        if (action == "Hero")
        {
            lv.on_HxPeoplePropertyPeople_gem_onlyuse(HxInfo);
            // Only the Hero case reads DestinyOpen: a true value lifts Destiny_Btn to y 3.706809,
            // and anything else moves it to y -20.
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.@field(HxInfo, "DestinyOpen"), true))
            {
                float tmp38 = 3.706809f;
                UnityEngine.Vector3 tmp39 = ((UnityEngine.Transform)(((UnityEngine.Component)(this.Destiny_Btn)).transform)).localPosition;
                tmp39.y = tmp38;
                ((UnityEngine.Transform)(((UnityEngine.Component)(this.Destiny_Btn)).transform)).localPosition = tmp39;
            }
            else
            {
                int tmp42 = -20;
                UnityEngine.Vector3 tmp43 = ((UnityEngine.Transform)(((UnityEngine.Component)(this.Destiny_Btn)).transform)).localPosition;
                tmp43.y = tmp42;
                ((UnityEngine.Transform)(((UnityEngine.Component)(this.Destiny_Btn)).transform)).localPosition = tmp43;
            }
        }
        else
        {
            if (action == "Equip")
            {
                // Broadcasts SelectBarStatu false to this object and its children before the
                // equipment slots are refilled.
                this.sendSelectBarStatu(false);
                lv.initEquip(HxInfo);
            }
            else
            {
                if (action == "GemEquip")
                {
                    lv.gemEquip(HxInfo);
                }
                else
                {
                    if (action == "GemPack")
                    {
                        lv.initGemPack(HxInfo);
                        // After the bag is rebuilt, copies the text of the Top_Info/Money_Text
                        // object into gem_total_money so the two show the same value.
                        UnityEngine.TextMesh tmp59 = ((UnityEngine.TextMesh)(((UnityEngine.Component)(this.gem_total_money.transform)).GetComponent(typeof(UnityEngine.TextMesh))));
                        tmp59.text = ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find("Top_Info/Money_Text").GetComponent(typeof(UnityEngine.TextMesh)))).text;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Destroys every bag slot clone and empties AllGem, then zeroes GemNum so the next
    /// create_DownGem rebuilds the grid from slot 0. Without that reset, creation would start at
    /// the old count while initGemPack indexed an empty list.
    /// </summary>
    public virtual void Deleate_AllProp()
    {
        UnityEngine.Transform _obj = default(UnityEngine.Transform);
        int i = 0;
        for (; i < this.AllGem.Count; i++)
        {
            _obj = this.AllGem[i] as UnityEngine.Transform;
            // DestroyImmediate removes the objects in this same call rather than at the end of the
            // frame.
            UnityEngine.Object.DestroyImmediate(((UnityEngine.Component)(_obj)).gameObject);
        }
        this.AllGem.Clear();
        GemInlaidAccept.GemNum = 0;
    }
    
    /// <summary>
    /// Rebuilds the bag grid from a GemPack payload holding Gems, EmptyUV for empty slots and
    /// Capacity. Every created slot is refreshed: for example, 20 gems make create_DownGem ensure
    /// 30 slots, then slots 0 to 19 show gems and slots 20 to 29 show the empty sprite.
    /// </summary>
    private void initGemPack(haxe.lang.DynamicObject info)
    {
        // Moves the bag selection bar to y -20 after the refresh.
        UnityEngine.Transform tmp0_ = ((UnityEngine.Component)(this.GemInlaid_cut_bg_T)).transform.Find("GemInlaid_Right_Node_Gem_Select");
        int tmp1_ = -20;
        UnityEngine.Vector3 tmp2_ = ((UnityEngine.Component)(tmp0_)).transform.localPosition;
        tmp2_.y = tmp1_;
        ((UnityEngine.Component)(tmp0_)).transform.localPosition = tmp2_;
        // Gems arrives as a plain object and is coerced to Array at each use below.
        object Gems = Reflect.@field(info, "Gems");
        int CurPage = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.@field(info, "CurPage"));
        object UV = Reflect.@field(info, "EmptyUV");
        int Cap = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.@field(info, "Capacity"));
        object Gems1 = Gems;
        if (!(Gems is Array)) Gems1 = Boo.Lang.Runtime.RuntimeServices.Coerce(Gems1, typeof(Array));
        double gemnum = HxArray.getLength(((Array)(Gems1)));
        // Rounds the gem count up over page_has_num; for example, 20 gems over 18 gives 2.
        int pages = ((int)(UnityEngine.Mathf.Ceil(((float)(gemnum / (global::GemInlaidAccept.page_has_num))))));
        // Shows the bag count in the form count/capacity.
        this.set_gameobject_text_contents("GemInlaid_right/GemInlaid_Right/GemInlaid_Bag_Num", global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition((object)gemnum, "/"), (object)Cap));
        global::GemInlaidAccept lv = this;
        object Gems2 = Gems;
        if (!(Gems is Array)) Gems2 = Boo.Lang.Runtime.RuntimeServices.Coerce(Gems2, typeof(Array));
        // Only adds slots: existing ones are reused, so the grid never shrinks here.
        lv.create_DownGem(HxArray.getLength(((Array)(Gems2))));
        int i = 0;
        // Walks every existing slot, not just the gem count, so slots past the last gem are reset
        // to the empty look.
        for (; i < global::GemInlaidAccept.GemNum; i++)
        {
            if (i < gemnum)
            {
                global::GemInlaidAccept lv1 = this;
                int i1 = i;
                object Gems3 = Gems;
                if (!(Gems is Array)) Gems3 = Boo.Lang.Runtime.RuntimeServices.Coerce(Gems3, typeof(Array));
                object gemChild = HxArray.getChildByIndex(((Array)(Gems3)), i);
                object UV1 = UV;
                if (!(UV is haxe.lang.DynamicObject)) UV1 = Boo.Lang.Runtime.RuntimeServices.Coerce(UV1, typeof(haxe.lang.DynamicObject));
                // Gem i fills slot i, with tag true selecting the gem branch of initAllGem.
                lv1.initAllGem(i1, gemChild, ((haxe.lang.DynamicObject)(UV1)), true);
            }
            else
            {
                global::GemInlaidAccept lv11 = this;
                int i11 = i;
                object UV11 = UV;
                if (!(UV is haxe.lang.DynamicObject)) UV11 = Boo.Lang.Runtime.RuntimeServices.Coerce(UV11, typeof(haxe.lang.DynamicObject));
                // Slots past the gem list get null info and tag false, which selects the empty
                // branch of initAllGem.
                lv11.initAllGem(i11, null, ((haxe.lang.DynamicObject)(UV11)), false);
            }
        }
    }
    
    /// <summary>
    /// Makes sure the grid has whole pages of 15 slots for num gems and sets up the pager and
    /// scroll bar for that page count. Slots are created from GemNum upward, so calling it again
    /// with a larger count only appends.
    /// </summary>
    private void create_DownGem(int num)
    {
        int pages = default(int);
        // Zero gems still gives one page; otherwise pages is num over 15 rounded up, so 16 gives 2
        // and 30 gives 2.
        if (num == 0)
            pages = 1;
        else
        {
            if (num % 15 != 0)
                pages = ((int)(num / 15 + 1));
            else
                pages = ((int)(num / 15));
        }
        Page_Drag_New script = ((Page_Drag_New)(((UnityEngine.Component)(this.GemInlaid_cut_bg_T)).GetComponent(typeof(Page_Drag_New))));
        // The page count, starting page 1 and page length go to the Page_Drag_New pager on the cut
        // background.
        script.init_page_info(pages, 1, global::GemInlaidAccept.page_length);
        UnityEngine.Transform gamButton_g = ((UnityEngine.Component)(((UnityEngine.Component)(this.GemInlaid_cut_bg_T)).transform.Find("GemInlaid_cut_bg_box"))).transform;
        int i = global::GemInlaidAccept.GemNum;
        // Runs from the current slot count up to pages × 15; for example, GemNum 15 with 2 pages
        // creates slots 15 to 29.
        for (; i < (pages * 15); i++)
        {
            UnityEngine.Vector3 pos = default(UnityEngine.Vector3);
            // Row is i / 3 and column is i % 3. Slot 7, for example, is row 2, column 1, placed at
            // start x + 0.7108481 and start y + 2 × 0.6993339 = start y + 1.3986678, so y grows
            // with the row.
            int num_c = ((int)(i / 3));
            if (i % 3 == 2)
            {
                pos.x = this.gemStartPoint.position.x + 2 * (global::GemInlaidAccept.V_length);
                pos.y = this.gemStartPoint.position.y + num_c * (global::GemInlaidAccept.H_length);
            }
            else
            {
                if (i % 3 == 1)
                {
                    pos.x = this.gemStartPoint.position.x + (global::GemInlaidAccept.V_length);
                    pos.y = this.gemStartPoint.position.y + num_c * (global::GemInlaidAccept.H_length);
                }
                else
                {
                    if (i % 3 == 0)
                    {
                        pos.x = this.gemStartPoint.position.x;
                        pos.y = this.gemStartPoint.position.y + num_c * (global::GemInlaidAccept.H_length);
                    }
                }
            }
            // The clone is instantiated at the computed world position, and assigning parent
            // afterwards keeps that world position, so the slot stays on the grid under
            // GemInlaid_cut_bg_box.
            UnityEngine.Transform gemButton_tf = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(this.m_gamButton, pos, UnityEngine.Quaternion.identity)));
            gemButton_tf.parent = gamButton_g;
            ((UnityEngine.Component)(gemButton_tf)).gameObject.name = global::Boo.Lang.Runtime.RuntimeServices.op_Addition("GemInlaid_Gem", (object)i);
            // AllGem order equals creation order, which initAllGem relies on when it indexes by
            // slot number.
            this.AllGem.Add(gemButton_tf);
            global::GemInlaidAccept.GemNum++;
        }
        ((UnityEngine.Component)(this.drag_page)).SendMessage("scroll_bar_init", new object[] {pages, 1, null});
    }
    
    /// <summary>
    /// Prepares bag slot num for dragging, then shows either a gem (tag true, with info from the
    /// Gems array) or the empty look (tag false, with the null_uv sprite). num must be below
    /// AllGem.Count.
    /// </summary>
    private void initAllGem(int num, object info, haxe.lang.DynamicObject null_uv, bool tag)
    {
        UnityEngine.Transform gemButton_tf = default(UnityEngine.Transform);
        gemButton_tf = this.AllGem[num] as UnityEngine.Transform;
        // Points the slot's drag helper at the centre point, the shared move image and the bag
        // touch bar; bag slots use isCircle true, whereas equipped gems use false.
        MoveLastPressButton MoveLastPress_Script = ((MoveLastPressButton)(((UnityEngine.Component)(gemButton_tf)).GetComponent("MoveLastPressButton")));
        MoveLastPress_Script.isCircle = true;
        MoveLastPress_Script.m_gemCenterPos = ((UnityEngine.Component)(this)).transform.Find("GemInlaid_Center/GemInlaid_Center_Point");
        MoveLastPress_Script.m_moveImage = ((UnityEngine.Component)(this)).transform.Find("GemInlaid_Gem_Button_Move_Image");
        MoveLastPress_Script.m_touchBar = ((UnityEngine.Component)(this)).transform.Find("GemInlaid_right/GemInlaid_Right_Node/GemInlaid_cut/GemInlaid_cut_bg");
        MoveLastPress_Script.initDate();
        The_2D_Tile_Sprite_MeshUV _script = ((The_2D_Tile_Sprite_MeshUV)(((UnityEngine.Component)(gemButton_tf)).GetComponent("The_2D_Tile_Sprite_MeshUV")));
        UnityEngine.Transform BG_left = gemButton_tf.FindChild("GemInlaid_Gem_Button_bg");
        UnityEngine.TextMesh Text_bag = ((UnityEngine.TextMesh)(((UnityEngine.Component)(BG_left.FindChild("GemInlaid_Gem_Button_Text"))).GetComponent(typeof(UnityEngine.TextMesh))));
        UnityEngine.Transform is_perfect = gemButton_tf.FindChild("GemInlaid_Gem_Button_perfect");
        GemButton Gem_SellButton_Script = ((GemButton)(((UnityEngine.Component)(gemButton_tf)).GetComponent("GemButton")));
        UnityEngine.Transform _gemButton_bar = gemButton_tf.FindChild("GemInlaid_Sell_Gem_Bar");
        UnityEngine.Transform _sell_ok_btn = gemButton_tf.FindChild("GemInlaid_Sell_Gem_OK");
        // The sell bar and confirm button start hidden at y -20000 on every refresh, whatever mode
        // was shown before.
        float barHiddenY = -20000f;
        UnityEngine.Vector3 barPos = _gemButton_bar.localPosition;
        barPos.y = barHiddenY;
        _gemButton_bar.localPosition = barPos;
        float okHiddenY = -20000f;
        UnityEngine.Vector3 okPos = _sell_ok_btn.localPosition;
        okPos.y = okHiddenY;
        _sell_ok_btn.localPosition = okPos;
        UnityEngine.Transform _level_tag;
        _level_tag = gemButton_tf.FindChild("GemInlaid_Sell_Gem_Level_Text");
        // The level tag is pushed back to z -1000 first, and only a gem with Level above 1 brings
        // it forward again.
        int levelHiddenZ = -1000;
        UnityEngine.Vector3 levelPos = _level_tag.localPosition;
        levelPos.z = levelHiddenZ;
        _level_tag.localPosition = levelPos;
        if (tag)
        {
            object _gem = Reflect.@field(info, "Property");
            if (!(_gem is string)) _gem = Boo.Lang.Runtime.RuntimeServices.Coerce(_gem, typeof(string));
            string gemnum = ((string)(_gem));
            object _vec2 = Reflect.@field(info, "HeadPoint");
            bool _sell_status = global::Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.@field(info, "SellStatus"));
            // HeadPoint X and Y choose the gem's sprite through set_mesh_uv.
            _script.SpriteX = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(_vec2, "X"));
            _script.SpriteY = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(_vec2, "Y"));
            _script.set_mesh_uv();
            // Raises the button background to y 0.8199193 to show it; the empty branch moves it to
            // y -20000.
            float tmp74_ = 0.8199193f;
            UnityEngine.Vector3 tmp75_ = BG_left.localPosition;
            tmp75_.y = tmp74_;
            BG_left.localPosition = tmp75_;
            Text_bag.text = gemnum;
            // A missing Level leaves the tag hidden, as set above.
            if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.@field(info, "Level"), null))
            {
                int tmp81_ = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.@field(info, "Level"));
                // A level above 1 shows the tag at y 0.0999466 and z 0.1000004 with type_tag's
                // sprite; level 0 or 1 hides it at z -1000 and y -20000.
                if (tmp81_ > 1)
                {
                    float tmp84_ = 0.0999466f;
                    UnityEngine.Vector3 tmp85_ = ((UnityEngine.Component)(_level_tag)).transform.localPosition;
                    tmp85_.y = tmp84_;
                    ((UnityEngine.Component)(_level_tag)).transform.localPosition = tmp85_;
                    float tmp88_ = 0.1000004f;
                    UnityEngine.Vector3 tmp89_ = ((UnityEngine.Component)(_level_tag)).transform.localPosition;
                    tmp89_.z = tmp88_;
                    ((UnityEngine.Component)(_level_tag)).transform.localPosition = tmp89_;
                    type_tag(((UnityEngine.Transform)(_level_tag)), global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.@field(info, "Level")));
                }
                else
                {
                    float tmp97_ = -1000f;
                    UnityEngine.Vector3 tmp98_ = ((UnityEngine.Component)(_level_tag)).transform.localPosition;
                    tmp98_.z = tmp97_;
                    ((UnityEngine.Component)(_level_tag)).transform.localPosition = tmp98_;
                    int tmp101_ = -20000;
                    UnityEngine.Vector3 tmp102_ = ((UnityEngine.Component)(_level_tag)).transform.localPosition;
                    tmp102_.y = tmp101_;
                    ((UnityEngine.Component)(_level_tag)).transform.localPosition = tmp102_;
                }
            }
            // IsPerfect true puts the perfect marker at y 0; otherwise it is hidden at y -20000.
            if (Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.@field(info, "IsPerfect")))
            {
                int tmp110_ = 0;
                UnityEngine.Vector3 tmp111_ = is_perfect.localPosition;
                tmp111_.y = tmp110_;
                is_perfect.localPosition = tmp111_;
            }
            else
            {
                int tmp114_ = -20000;
                UnityEngine.Vector3 tmp115_ = is_perfect.localPosition;
                tmp115_.y = tmp114_;
                is_perfect.localPosition = tmp115_;
            }
            // Index is turned into text and parsed back to an int to give the sell button its gem
            // id.
            string s_gemID = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.@field(info, "Index"), string.Empty);
            Gem_SellButton_Script.setGemID(global::UnityScript.Lang.UnityBuiltins.parseInt(s_gemID));
            // Every gem slot is handed the same shared selection bar.
            Gem_SellButton_Script.selectBar = ((UnityEngine.Component)(((UnityEngine.Component)(this.GemInlaid_cut_bg_T)).transform.Find("GemInlaid_Right_Node_Gem_Select"))).transform;
            Gem_SellButton_Script.setGemNum(gemnum);
            Gem_SellButton_Script.setIsSell(_sell_status);
        }
        else
        {
            _script.SpriteX = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(null_uv, "X"));
            _script.SpriteY = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(null_uv, "Y"));
            _script.set_mesh_uv();
            int tmp127_ = -20000;
            UnityEngine.Vector3 tmp128_ = BG_left.localPosition;
            tmp128_.y = tmp127_;
            BG_left.localPosition = tmp128_;
            int tmp131_ = -20000;
            UnityEngine.Vector3 tmp132_ = is_perfect.localPosition;
            tmp132_.y = tmp131_;
            is_perfect.localPosition = tmp132_;
            // An empty slot gets gem id -1 instead of an Index value.
            Gem_SellButton_Script.setGemID(-1);
        }
    }
    
    /// <summary>
    /// Picks a level-tag sprite: levels 2 to 5 use X 441 and levels 6 to 10 use X 477, with Y taken
    /// from arry_float. For example, t 3 gives (441, arry_float[2] = 325) and t 7 gives (477,
    /// arry_float[1] = 302). Any other level, including 0, 1 and anything above 10, gets the fixed
    /// sprite (477, 258).
    /// </summary>
    public virtual void type_tag(UnityEngine.Transform obj, int t)
    {
        The_2D_Tile_Sprite_MeshUV _meshUV_script = default(The_2D_Tile_Sprite_MeshUV);
        _meshUV_script = ((The_2D_Tile_Sprite_MeshUV)(((UnityEngine.Component)(obj)).GetComponent("The_2D_Tile_Sprite_MeshUV")));
        if (t > 1 && t <= 10)
        {
            if (t > 5)
                _meshUV_script.SpriteX = 477;
            else
                _meshUV_script.SpriteX = 441;
            // For t below 6, t % 6 - 1 equals t - 1, so levels 2 to 5 map to indices 1 to 4; for 6
            // to 10, t % 6 maps to indices 0 to 4, so every index stays inside the five-entry
            // table.
            if (t < 6)
                _meshUV_script.SpriteY = ((int)(global::GemInlaidAccept.arry_float[t % 6 - 1]));
            else
                _meshUV_script.SpriteY = ((int)(global::GemInlaidAccept.arry_float[t % 6]));
            _meshUV_script.set_mesh_uv();
        }
        else
        {
            _meshUV_script.SpriteX = 477;
            _meshUV_script.SpriteY = 258;
            _meshUV_script.set_mesh_uv();
        }
    }
    
    /// <summary>
    /// Hides all eight equipped gems, then reshows one per entry of Gems at trough Loc. Any trough
    /// not named by an entry stays hidden, so the payload must list every equipped gem.
    /// </summary>
    private void gemEquip(haxe.lang.DynamicObject info)
    {
        this.cleanAllGemInEquip();
        object Gems = Reflect.@field(info, "Gems");
        object Gems1 = Gems;
        if (!(Gems is Array)) Gems1 = Boo.Lang.Runtime.RuntimeServices.Coerce(Gems1, typeof(Array));
        // This local GemNum hides the static slot count, so the bag grid size is not touched here.
        int GemNum = HxArray.getLength(((Array)(Gems1)));
        int i = 0;
        for (; i < GemNum; i++)
        {
            object Gems2 = Gems;
            if (!(Gems is Array)) Gems2 = Boo.Lang.Runtime.RuntimeServices.Coerce(Gems2, typeof(Array));
            object iNFO = HxArray.getChildByIndex(((Array)(Gems2)), i);
            object Pos = Reflect.@field(iNFO, "Loc");
            int Index = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.@field(iNFO, "Index"));
            object Vec2 = Reflect.@field(iNFO, "HeadPoint");
            object VEC2_X = Reflect.@field(Vec2, "X");
            object VEC2_Y = Reflect.@field(Vec2, "Y");
            object _gem = Reflect.@field(iNFO, "Property");
            if (!(_gem is string)) _gem = Boo.Lang.Runtime.RuntimeServices.Coerce(_gem, typeof(string));
            string gemnum = ((string)(_gem));
            bool isP = global::Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.@field(iNFO, "IsPerfect"));
            int _level = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.@field(iNFO, "Level"));
            // Loc must be 0 to 7, the index range of Equip_Gem_Array.
            this.addOneGemInEquip(global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Pos), gemnum, new UnityEngine.Vector2(global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(VEC2_X), global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(VEC2_Y)), Index, isP, _level);
        }
    }
    
    /// <summary>
    /// Pushes each equipped gem to z -10000, the same depth at which center_Equip_Gem_Init hides
    /// them; Awake must have built Equip_Gem_Array with eight entries first.
    /// </summary>
    public virtual void cleanAllGemInEquip()
    {
        int i = 0;
        for (; i < 8; i++)
        {
            UnityEngine.Transform tmp0_ = this.Equip_Gem_Array[i] as UnityEngine.Transform;
            // Entries that are not Transforms, or that Unity reports as destroyed, are skipped.
            if (tmp0_ != null)
            {
                int tmp1_ = -10000;
                UnityEngine.Vector3 tmp2_ = tmp0_.localPosition;
                tmp2_.z = tmp1_;
                tmp0_.localPosition = tmp2_;
            }
        }
    }
    
    /// <summary>
    /// Creates one equipped-gem clone per trough 0 to 7, named equipGem plus the index, as a
    /// sibling of its trough so that the trough's local coordinates can be reused with small
    /// offsets. Every clone starts hidden at z -10000 until addOneGemInEquip moves it forward.
    /// </summary>
    public virtual void center_Equip_Gem_Init()
    {
        this.Equip_Gem_Array = new System.Collections.ArrayList();
        int i = 0;
        for (; i < 8; i++)
        {
            UnityEngine.Transform targetTroughParent = ((UnityEngine.Component)(((UnityEngine.Transform)(this).transform).Find(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("GemInlaid_Center/GemInlaid_BG_Trough_", (object)i)))).transform;
            UnityEngine.Transform EquipGem = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(this.m_EquipGem)));
            ((UnityEngine.Component)(EquipGem)).gameObject.name = global::Boo.Lang.Runtime.RuntimeServices.op_Addition("equipGem", (object)i);
            // Parenting before setting localPosition puts the clone in the same coordinate frame
            // as the trough.
            EquipGem.parent = targetTroughParent.parent;
            // The default x offset is +0.044059 from the trough.
            float tmp168_ = targetTroughParent.localPosition.x + 0.044059f;
            UnityEngine.Vector3 tmp169_ = EquipGem.localPosition;
            tmp169_.x = tmp168_;
            EquipGem.localPosition = tmp169_;
            // Troughs 0, 1, 3, 4 and 5 get y + 0.052871, while troughs 2, 6 and 7 keep the
            // trough's own y.
            switch (i)
            {
                case 1:
                
                case 3:
                
                case 4:
                
                case 5:
                {
                    float tmp178_ = targetTroughParent.localPosition.y + 0.052871f;
                    UnityEngine.Vector3 tmp179_ = EquipGem.localPosition;
                    tmp179_.y = tmp178_;
                    EquipGem.localPosition = tmp179_;
                    break;
                }
                
                default:
                {
                    switch (i)
                    {
                        case 0:
                        {
                            float tmp182_ = targetTroughParent.localPosition.y + 0.052871f;
                            UnityEngine.Vector3 tmp183_ = EquipGem.localPosition;
                            tmp183_.y = tmp182_;
                            EquipGem.localPosition = tmp183_;
                            break;
                        }
                        
                        default:
                        {
                            float tmp188_ = targetTroughParent.localPosition.y;
                            UnityEngine.Vector3 tmp189_ = EquipGem.localPosition;
                            tmp189_.y = tmp188_;
                            EquipGem.localPosition = tmp189_;
                            break;
                        }
                    }
                    
                    break;
                }
            }
            // Trough 5 replaces the x offset with +0.029097.
            if (i == 5)
            {
                float tmp196_ = targetTroughParent.localPosition.x + 0.029097f;
                UnityEngine.Vector3 tmp197_ = EquipGem.localPosition;
                tmp197_.x = tmp196_;
                EquipGem.localPosition = tmp197_;
            }
            int tmp202_ = -10000;
            UnityEngine.Vector3 tmp203_ = EquipGem.localPosition;
            tmp203_.z = tmp202_;
            EquipGem.localPosition = tmp203_;
            // Entries are added in loop order, so the list index equals the trough number.
            this.Equip_Gem_Array.Add(EquipGem);
        }
    }
    
    /// <summary>
    /// Shows the equipped-gem clone for trough pos and fills in its text, sprite, id, perfect
    /// marker and level tag. Its z becomes the trough's z + 1, lifting it from the hidden -10000; a
    /// trough at z 0, for example, puts the gem at z 1.
    /// </summary>
    public virtual void addOneGemInEquip(int pos, string Property, UnityEngine.Vector2 gemVector2, int index, bool isPerfect, int GemLevel)
    {
        UnityEngine.Transform targetTrough = ((UnityEngine.Component)(((UnityEngine.Transform)(this).transform).Find(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("GemInlaid_Center/GemInlaid_BG_Trough_", (object)pos)))).transform;
        UnityEngine.Transform EquipGem = this.Equip_Gem_Array[pos] as UnityEngine.Transform;
        float tmp215_ = targetTrough.localPosition.z + 1;
        UnityEngine.Vector3 tmp216_ = EquipGem.localPosition;
        tmp216_.z = tmp215_;
        EquipGem.localPosition = tmp216_;
        UnityEngine.TextMesh Text_equipGem = ((UnityEngine.TextMesh)(((UnityEngine.Component)(EquipGem.Find("GemInlaid_Inlay_In_Center_Text"))).GetComponent(typeof(UnityEngine.TextMesh))));
        Text_equipGem.text = Property;
        The_2D_Tile_Sprite_MeshUV uvScript = ((The_2D_Tile_Sprite_MeshUV)(((UnityEngine.Component)(EquipGem)).GetComponent(typeof(The_2D_Tile_Sprite_MeshUV))));
        uvScript.SpriteX = gemVector2.x;
        uvScript.SpriteY = gemVector2.y;
        // The gem's sprite comes from gemVector2, which gemEquip builds from HeadPoint.
        uvScript.set_mesh_uv();
        GemButton _script = ((GemButton)(((UnityEngine.Component)(EquipGem)).GetComponent(typeof(GemButton))));
        _script.setGemID(index);
        UnityEngine.Transform is_perfect = ((UnityEngine.Component)(EquipGem)).transform.FindChild("GemInlaid_EquipGem_Button_perfect");
        // The perfect marker sits at y 0 when isPerfect is true and is otherwise hidden at y
        // -2000.
        if (isPerfect)
        {
            int tmp235_ = 0;
            UnityEngine.Vector3 tmp236_ = ((UnityEngine.Component)(is_perfect)).transform.localPosition;
            tmp236_.y = tmp235_;
            ((UnityEngine.Component)(is_perfect)).transform.localPosition = tmp236_;
        }
        else
        {
            int tmp238_ = -2000;
            UnityEngine.Vector3 tmp239_ = ((UnityEngine.Component)(is_perfect)).transform.localPosition;
            tmp239_.y = tmp238_;
            ((UnityEngine.Component)(is_perfect)).transform.localPosition = tmp239_;
        }
        UnityEngine.Transform _level_tag = ((UnityEngine.Component)(EquipGem)).transform.FindChild("GemInlaid_Gem_Button_Level_Text");
        // Unlike bag slots, levels 0 and 1 still get a tag here, because type_tag gives them the
        // fixed (477, 258) sprite.
        this.type_tag(_level_tag, GemLevel);
        // This is the same GemButton component fetched above, now with isBag cleared.
        GemButton Sell_Script = ((GemButton)(((UnityEngine.Component)(EquipGem)).GetComponent(typeof(GemButton))));
        Sell_Script.isBag = false;
        MoveLastPressButton MoveLastPress_Script = ((MoveLastPressButton)(((UnityEngine.Component)(EquipGem)).GetComponent(typeof(MoveLastPressButton))));
        // Equipped gems drag with isCircle false and use GemInlaid_Center_Critical_Point as their
        // centre, whereas bag slots use GemInlaid_Center_Point.
        MoveLastPress_Script.isCircle = false;
        MoveLastPress_Script.m_gemCenterPos = ((UnityEngine.Component)(this)).transform.Find("GemInlaid_Center/GemInlaid_Center_Critical_Point");
        MoveLastPress_Script.m_moveImage = ((UnityEngine.Component)(this)).transform.Find("GemInlaid_Gem_Button_Move_Image");
        MoveLastPress_Script.m_touchBar = ((UnityEngine.Component)(this)).transform.Find("GemInlaid_right/GemInlaid_Right_Node/GemInlaid_cut/GemInlaid_cut_bg");
        MoveLastPress_Script.initDate();
    }
    
    /// <summary>
    /// Fills the six left equipment slots from Equip: slot i shows entry i while i is below the
    /// array length, and the remaining slots are hidden. Entries beyond the sixth are never shown.
    /// </summary>
    private void initEquip(haxe.lang.DynamicObject info)
    {
        object Equip = Reflect.@field(info, "Equip");
        object Equip1 = Equip;
        if (!(Equip is Array)) Equip1 = Boo.Lang.Runtime.RuntimeServices.Coerce(Equip1, typeof(Array));
        int EquipNum = HxArray.getLength(((Array)(Equip1)));
        int i = 0;
        for (; i < 6; i++)
        {
            // Each slot must have a GemInlaid_Epuip_png child carrying the UV script and
            // GemInlaidEquipButton.
            UnityEngine.Transform _equip_button = this.leftEquip[i].FindChild("GemInlaid_Epuip_png");
            The_2D_Tile_Sprite_MeshUV UV_script = ((The_2D_Tile_Sprite_MeshUV)(((UnityEngine.Component)(_equip_button)).GetComponent(typeof(The_2D_Tile_Sprite_MeshUV))));
            if (i < EquipNum)
            {
                this.set_object_show_hide(this.leftEquip[i], true);
                object Equip2 = Equip;
                if (!(Equip is Array)) Equip2 = Boo.Lang.Runtime.RuntimeServices.Coerce(Equip2, typeof(Array));
                object each = HxArray.getChildByIndex(((Array)(Equip2)), i);
                object e_id = Reflect.@field(each, "Id");
                int e_level = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.@field(each, "Level"));
                int e_index = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.@field(each, "Index"));
                object _vec2 = Reflect.@field(each, "HeadPoint");
                if (!(_vec2 is haxe.lang.DynamicObject)) _vec2 = Boo.Lang.Runtime.RuntimeServices.Coerce(_vec2, typeof(haxe.lang.DynamicObject));
                haxe.lang.DynamicObject HeadPoint = ((haxe.lang.DynamicObject)(_vec2));
                UV_script.SpriteX = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(HeadPoint, "X"));
                UV_script.SpriteY = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(HeadPoint, "Y"));
                UV_script.set_mesh_uv();
                UnityEngine.Vector2 uvPos = new UnityEngine.Vector2(UV_script.SpriteX, UV_script.SpriteY);
                GemInlaidEquipButton _script = ((GemInlaidEquipButton)(((UnityEngine.Component)(_equip_button)).GetComponent(typeof(GemInlaidEquipButton))));
                // Id is converted to text and parsed back to an int.
                _script.setEquipID(global::UnityScript.Lang.UnityBuiltins.parseInt(e_id.ToString()));
                // Level 0 hides the background renderer and leaves the label empty; any other
                // level shows both, so level 3, for example, reads +3.
                if (e_level != 0)
                    ((UnityEngine.Component)(((UnityEngine.Component)(_equip_button)).transform.Find("GemInlaid_Gem_Button_bg"))).renderer.enabled = true;
                else
                    ((UnityEngine.Component)(((UnityEngine.Component)(_equip_button)).transform.Find("GemInlaid_Gem_Button_bg"))).renderer.enabled = false;
                _script.setEquipText(e_level);
                // The sprite coordinates just applied are passed on as the equipment position.
                _script.setEquipPostion(uvPos);
                _script.m_Index = e_index;
                UnityEngine.TextMesh Equip_text = ((UnityEngine.TextMesh)(((UnityEngine.Component)(_equip_button.FindChild("GemInlaid_Epuip_pngText"))).GetComponent(typeof(UnityEngine.TextMesh))));
                if (e_level == 0)
                    Equip_text.text = string.Empty;
                else
                    Equip_text.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition("+", (object)e_level);
            }
            else
                this.set_object_show_hide(this.leftEquip[i], false);
        }
    }
    
    /// <summary>
    /// name_s is a path below this object, and the object found there must carry a TextMesh.
    /// </summary>
    public virtual void set_gameobject_text_contents(string name_s, string text_s)
    {
        UnityEngine.TextMesh tmp0_ = null;
        tmp0_ = ((UnityEngine.TextMesh)(((UnityEngine.Component)(((UnityEngine.Component)(this).transform.Find(name_s)))).GetComponent(typeof(UnityEngine.TextMesh))));
        tmp0_.text = text_s;
    }
    
    /// <summary>
    /// Showing sets local y to 0 and hiding sets it to -20000; x and z are kept.
    /// </summary>
    public virtual void set_object_show_hide(UnityEngine.Transform obj, bool flag_s)
    {
        if (flag_s)
        {
            int tmp0_ = 0;
            UnityEngine.Vector3 tmp1_ = ((UnityEngine.Component)(obj)).transform.localPosition;
            tmp1_.y = tmp0_;
            ((UnityEngine.Component)(obj)).transform.localPosition = tmp1_;
        }
        else
        {
            int tmp2_ = -20000;
            UnityEngine.Vector3 tmp3_ = ((UnityEngine.Component)(obj)).transform.localPosition;
            tmp3_.y = tmp2_;
            ((UnityEngine.Component)(obj)).transform.localPosition = tmp3_;
        }
    }
    
    /// <summary>
    /// Handles sell-mode notifications: Show and Hide toggle the sell bars by broadcast, SellSelect
    /// forwards EventParam, and any other name is ignored.
    /// </summary>
    public virtual void On_HxGemSell(Notification e)
    {
        object tmp2_ = Reflect.@field(e.data, "EventThingsName");
        if (!(tmp2_ is string)) tmp2_ = Boo.Lang.Runtime.RuntimeServices.Coerce(tmp2_, typeof(string));
        string state = ((string)(tmp2_));
        string action = state;
        if (action == "Show")
        {
            this.sendSellState(true);
        }
        else
        {
            if (action == "Hide")
            {
                this.sendSellState(false);
            }
            else
            {
                if (action == "SellSelect")
                {
                    object HxInfo = Reflect.@field(e.data, "EventParam");
                    global::GemInlaidAccept lv = this;
                    object tmp11_ = HxInfo;
                    if (!(HxInfo is haxe.lang.DynamicObject)) tmp11_ = Boo.Lang.Runtime.RuntimeServices.Coerce(tmp11_, typeof(haxe.lang.DynamicObject));
                    lv.sendSellSelectStatu(((haxe.lang.DynamicObject)(tmp11_)));
                }
            }
        }
    }
    
    /// <summary>
    /// BroadcastMessage calls showSellGemBar on the components of this object and all of its
    /// children.
    /// </summary>
    public virtual void sendSellState(bool state)
    {
        ((UnityEngine.Component)(this)).gameObject.BroadcastMessage("showSellGemBar", state);
    }
    
    /// <summary>
    /// SelectSell receives the notification's EventParam object as it arrived.
    /// </summary>
    public virtual void sendSellSelectStatu(haxe.lang.DynamicObject _data)
    {
        ((UnityEngine.Component)(this)).gameObject.BroadcastMessage("SelectSell", _data);
    }
    
    /// <summary>
    /// Sends SelectBarStatu to this object and all of its children.
    /// </summary>
    public virtual void sendSelectBarStatu(bool state)
    {
        ((UnityEngine.Component)(this)).gameObject.BroadcastMessage("SelectBarStatu", state);
    }
    
    /// <summary>
    /// Fills five hero panels from the Info and ImagePoint arrays, pairing entry i of each with
    /// heroinfo[i]. Each panel gets a name coloured by Quality, a career abbreviation, a strengthen
    /// label and a profession sprite.
    /// </summary>
    private void on_HxPeoplePropertyPeople_gem_onlyuse(haxe.lang.DynamicObject data)
    {
        object hero__list = Reflect.@field(data, "Info");
        object hero_state_list = Reflect.@field(data, "ImagePoint");
        int i = 0;
        for (; i < 5; i++)
        {
            object hero__list1 = hero__list;
            if (!(hero__list is Array)) hero__list1 = Boo.Lang.Runtime.RuntimeServices.Coerce(hero__list1, typeof(Array));
            // The loop reads Info and ImagePoint entries 0 to 4 regardless of the array lengths.
            object nowHero = HxArray.getChildByIndex(((Array)(hero__list1)), i);
            object nowHero_strengthen = Reflect.@field(nowHero, "StrengthenLevel");
            object nowHero_quality = Reflect.@field(nowHero, "Quality");
            object nowHero_name = Reflect.@field(nowHero, "Name");
            object nowHero_Career = Reflect.@field(nowHero, "Career");
            UnityEngine.TextMesh nowHero_text;
            nowHero_text = ((UnityEngine.TextMesh)(((UnityEngine.Component)(((UnityEngine.Component)(this.heroinfo[i])).transform.Find("text"))).GetComponent(typeof(UnityEngine.TextMesh))));
            // Concatenating with an empty string turns the name object into text.
            nowHero_text.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, nowHero_name);
            object quality = nowHero_quality;
            if (!(nowHero_quality is string)) quality = Boo.Lang.Runtime.RuntimeServices.Coerce(quality, typeof(string));
            ((UnityEngine.Component)(nowHero_text)).renderer.material = this.Common_param_function.get_text_color(((string)(quality)));
            UnityEngine.TextMesh nowHero_Career_text;
            nowHero_Career_text = ((UnityEngine.TextMesh)(((UnityEngine.Component)(((UnityEngine.Component)(this.heroinfo[i])).transform.Find("gem_hero_name"))).GetComponent(typeof(UnityEngine.TextMesh))));
            object career = nowHero_Career;
            if (!(nowHero_Career is string)) career = Boo.Lang.Runtime.RuntimeServices.Coerce(career, typeof(string));
            nowHero_Career_text.text = this.set_hero_carrer(((string)(career)));
            UnityEngine.TextMesh nowHero_strengthen_text;
            nowHero_strengthen_text = ((UnityEngine.TextMesh)(((UnityEngine.Component)(((UnityEngine.Component)(this.heroinfo[i])).transform.Find("Strengthen_Text"))).GetComponent(typeof(UnityEngine.TextMesh))));
            // StrengthenLevel 0 or missing gives an empty label; otherwise 4, for example, shows
            // +4.
            if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(nowHero_strengthen, 0) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(nowHero_strengthen, null))
                nowHero_strengthen_text.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition("+", nowHero_strengthen);
            else
                nowHero_strengthen_text.text = string.Empty;
            object hero_state_list1 = hero_state_list;
            if (!(hero_state_list is Array)) hero_state_list1 = Boo.Lang.Runtime.RuntimeServices.Coerce(hero_state_list1, typeof(Array));
            object nowHero_state_position = HxArray.getChildByIndex(((Array)(hero_state_list1)), i);
            The_2D_Tile_Sprite_MeshUV _script_meshUV = ((The_2D_Tile_Sprite_MeshUV)(((UnityEngine.Component)(this.heroinfo[i])).GetComponent(typeof(The_2D_Tile_Sprite_MeshUV))));
            _script_meshUV.SpriteX = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(nowHero_state_position, "X"));
            _script_meshUV.SpriteY = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(nowHero_state_position, "Y"));
            // The profession renderer is enabled only when neither sprite coordinate is 1945.
            if (_script_meshUV.SpriteX != 1945 && _script_meshUV.SpriteY != 1945)
                ((UnityEngine.Component)(((UnityEngine.Component)(this.heroinfo[i])).transform.Find("Battle_Array_Hero_Profession"))).renderer.enabled = true;
            else
                ((UnityEngine.Component)(((UnityEngine.Component)(this.heroinfo[i])).transform.Find("Battle_Array_Hero_Profession"))).renderer.enabled = false;
            _script_meshUV.set_mesh_uv();
        }
    }
    
    /// <summary>
    /// Maps eight fixed career strings to single-character strings and returns any other value,
    /// including null, unchanged.
    /// </summary>
    private string set_hero_carrer(string _pro)
    {
        string _career = default(string);
        if (_pro == "群攻")
            _career = "群";
        else
        {
            if (_pro == "强攻")
                _career = "强";
            else
            {
                if (_pro == "先锋")
                    _career = "先";
                else
                {
                    if (_pro == "致晕")
                        _career = "晕";
                    else
                    {
                        if (_pro == "贯穿")
                            _career = "贯";
                        else
                        {
                            if (_pro == "施毒")
                                _career = "毒";
                            else
                            {
                                if (_pro == "肉盾")
                                    _career = "盾";
                                else
                                {
                                    if (_pro == "特殊")
                                        _career = "特";
                                    else
                                        _career = _pro;
                                }
                            }
                        }
                    }
                }
            }
        }
        return _career;
    }
    
    public GemInlaidAccept()
    {
    }
    
    public virtual void Main()
    {
    }
}
