/*
 * Keeps a fixed pool of wing item slots and fills a moving window of them from a wing list that
 * arrives by notification, changing the window as the user drags between pages. Awake builds three
 * pages' worth of copies of W_Item, parked at y = 20, and subscribes to on_HxWing_itemList_init.
 * An "Init" event stores the list, works out the page count, sets up the Page_Drag_New component
 * and fills the first window. A drag that ends on a new page refills the slots through
 * set_list_back_pos_after_drag; a drag back to the same page only snaps the list back.
 * HeadMapObjArr holds the pool that every fill indexes and that destroyWingItemList empties.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class WingItem_set_page : MonoBehaviour
{
    public Transform W_Item;

    /// <summary>
    /// Slots per page; the pool is three times this, so 5 gives 15 slots, indexed 0 to 14.
    /// </summary>
    public int max_wing_num_per_page = 5;

    public int max_wing_num_per_line = 5;

    public float HeadMapDisX = 1f;

    public float HeadMapDisY;

    /// <summary>
    /// Handed to Page_Drag_New.init_page_info as its third argument, one tenth of V_length.
    /// </summary>
    public float EachPageDis = 0.09710235f;

    public Transform StartPoint;

    /// <summary>
    /// Its x is where reset_list_back_pos places the list after a drag.
    /// </summary>
    public GameObject Drag_Back_Orgin_Pos;

    public GameObject[] WingPosition;

    public GameObject[] WingCenterPoint;

    /// <summary>
    /// Ceiling of item_l divided by max_wing_num_per_page; 12 items at 5 per page give 3 pages.
    /// </summary>
    private int TotalPage;

    private int LastPage = 1;

    private int NowPage = 1;

    private int StartPage = 1;

    private ArrayList HeadMapObjArr;

    /// <summary>
    /// EventParam of the Init event, coerced to an Array each time it is read.
    /// </summary>
    private object WingInfo;

    private int item_l;

    /// <summary>
    /// Horizontal spacing of pool slots; slot i sits at StartPoint.x + i × 0.9710234, so slot 3 is
    /// 2.91 to the right.
    /// </summary>
    private float V_length = 0.9710234f;

    public virtual void Awake()
    {
        HeadMapObjArr = new ArrayList();
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxWing_itemList_init");
        // The pool must exist before any Init event, because each fill reads HeadMapObjArr at
        // indexes up to three pages minus one.
        HxWing_Create_all_Prop(3 * max_wing_num_per_page);
    }

    public virtual void HxWing_Create_all_Prop(int num_p)
    {
        for (int i = 0; i < num_p; i++)
        {
            Vector3 position;
            position = default(Vector3);
            position.x = StartPoint.transform.position.x + i * V_length;
            // A y of 20 is the parked height; the fill lifts used slots to StartPoint.y and
            // returns unused ones to 20.
            position.y = 20;
            position.z = StartPoint.transform.position.z;
            Transform transform = UnityEngine.Object.Instantiate(W_Item, position, Quaternion.identity) as Transform;
            transform.parent = gameObject.transform;
            // Boo concatenation, giving names such as Wing_cut_prop0 and Wing_cut_prop1.
            transform.gameObject.name = RuntimeServices.op_Addition("Wing_cut_prop", (object)i);
            HeadMapObjArr.Add(transform);
        }
    }

    public virtual void on_HxWing_itemList_init(Notification e)
    {
        // Events with any other EventThingsName are ignored and leave the current list as it is.
        if (!RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), (object)"Init"))
            return;
        WingInfo = Reflect.field(e.data, "EventParam");
        WingItem_set_page wingItem_set_page_ = this;
        object obj_ = WingInfo;
        wingItem_set_page_.item_l = HxArray.getLength((Array)((!(obj_ is Array)) ? RuntimeServices.Coerce(obj_, typeof(Array)) : obj_));
        Page_Drag_New component = (Page_Drag_New)gameObject.GetComponent("Page_Drag_New");
        TotalPage = (int)Mathf.Ceil((float)item_l / (float)max_wing_num_per_page);
        component.init_page_info(TotalPage, 1, EachPageDis);
        wingItem_set_page_ = this;
        // First window: slots before max_wing_num_per_page stay parked and later slots take items
        // from 0 up to at most two pages; with 5 per page and 7 items, slots 5 to 11 show items 0
        // to 6.
        wingItem_set_page_.wing_set_wingItem_show_nums(max_wing_num_per_page, max_wing_num_per_page * 3, 0, (item_l <= max_wing_num_per_page * 2) ? item_l : (max_wing_num_per_page * 2));
    }

    public virtual void on_drag_over_page_change(string PageNum)
    {
        WingItem_set_page wingItem_set_page_ = this;
        int num = int.Parse(PageNum);
        // Only a real page change triggers a refill.
        if (NowPage != num)
        {
            NowPage = num;
            wingItem_set_page_.set_list_back_pos_after_drag();
        }
        else
            reset_list_back_pos();
    }

    public virtual void reset_list_back_pos()
    {
        // Stops any tween registered under this object's name before the list is placed at the
        // rest x.
        UnityTween unityTween = (UnityTween)gameObject.GetComponent(typeof(UnityTween));
        unityTween.StopTweenById(transform.name);
        float x = Drag_Back_Orgin_Pos.transform.position.x;
        Vector3 position = transform.position;
        float x_;
        position.x = x_ = x;
        Vector3 vector_;
        transform.position = vector_ = position;
    }

    /// <summary>
    /// Walks slots 0 to end_pos − 1 and parks any slot below start_pos, or any slot reached after
    /// item_endpos. Every other slot is lifted and takes the next item from WingInfo, so item_num
    /// only advances on filled slots.
    /// </summary>
    private void wing_set_wingItem_show_nums(int start_pos, int end_pos, int item_startpos, int item_endpos)
    {
        int item_num = item_startpos;
        for (int i = 0; i < end_pos; i++)
        {
            Transform transform = HeadMapObjArr[i] as Transform;
            object obj;
            if (i < start_pos || item_num >= item_endpos)
            {
                float y = 20;
                Vector3 position = transform.position;
                float y_;
                position.y = y_ = y;
                Vector3 vector_;
                transform.position = vector_ = position;
                continue;
            }
            float y2 = StartPoint.position.y;
            Vector3 position2 = transform.position;
            float y_2;
            position2.y = y_2 = y2;
            Vector3 vector_2;
            transform.position = vector_2 = position2;
            obj = HxArray.getChildByIndex((Array)((WingInfo is Array) ? WingInfo : RuntimeServices.Coerce(WingInfo, typeof(Array))), item_num);
            TextMesh textMesh = (TextMesh)transform.Find("Wing_title_text").GetComponent(typeof(TextMesh));
            TextMesh textMesh2 = textMesh;
            object obj_ = Reflect.field(obj, "Name");
            textMesh2.text = (string)((!(obj_ is string)) ? RuntimeServices.Coerce(obj_, typeof(string)) : obj_);
            object value = Reflect.field(Reflect.field(obj, "Point"), "X");
            object value2 = Reflect.field(Reflect.field(obj, "Point"), "Y");
            The_2D_Tile_Sprite_MeshUV the_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV)transform.Find("Show_Bmp").GetComponent("The_2D_Tile_Sprite_MeshUV");
            // The same Point X and Y values go to the sprite UV as floats and to the wing info as
            // ints.
            the_2D_Tile_Sprite_MeshUV.SpriteX = RuntimeServices.UnboxSingle(value);
            the_2D_Tile_Sprite_MeshUV.SpriteY = RuntimeServices.UnboxSingle(value2);
            the_2D_Tile_Sprite_MeshUV.set_mesh_uv();
            Wing_ItemList_Wing_Info wing_ItemList_Wing_Info = (Wing_ItemList_Wing_Info)transform.Find("Wing_Head_Bmp_Btn").GetComponentInChildren(typeof(Wing_ItemList_Wing_Info));
            Wing_ItemList_Wing_Info wing_ItemList_Wing_Info2 = wing_ItemList_Wing_Info;
            object obj_2 = Reflect.field(obj, "Id");
            wing_ItemList_Wing_Info2.WingId = (string)((!(obj_2 is string)) ? RuntimeServices.Coerce(obj_2, typeof(string)) : obj_2);
            wing_ItemList_Wing_Info.WingPointX = RuntimeServices.UnboxInt32(value);
            wing_ItemList_Wing_Info.WingPointY = RuntimeServices.UnboxInt32(value2);
            Button_Move_New button_Move_New = (Button_Move_New)transform.Find("Wing_Head_Bmp_Btn").GetComponentInChildren(typeof(Button_Move_New));
            button_Move_New.set_drag_back(gameObject);
            // Dragging is only switched on when there is more than one page.
            if (TotalPage > 1)
                button_Move_New.set_back_can_drag(true);
            else
                button_Move_New.set_back_can_drag(false);
            item_num++;
        }
    }

    /// <summary>
    /// The list snaps back first. Page 1 reuses the Init layout, and every other page makes the
    /// same call, filling all slots from item (NowPage − 2) × 5; page 3 starts at item 5.
    /// </summary>
    private void set_list_back_pos_after_drag()
    {
        WingItem_set_page wingItem_set_page_ = this;
        reset_list_back_pos();
        if (NowPage == 1)
        {
            wingItem_set_page_ = this;
            wingItem_set_page_.wing_set_wingItem_show_nums(max_wing_num_per_page, max_wing_num_per_page * 3, 0, (item_l <= max_wing_num_per_page * 2) ? item_l : (max_wing_num_per_page * 2));
        }
        else if (NowPage == TotalPage)
            wingItem_set_page_.wing_set_wingItem_show_nums(0, max_wing_num_per_page * 3, (NowPage - 2) * 5, item_l);
        else
            wingItem_set_page_.wing_set_wingItem_show_nums(0, max_wing_num_per_page * 3, (NowPage - 2) * 5, item_l);
    }

    /// <summary>
    /// Forwards _info unchanged under battle_array_hero_unequip_page_show.
    /// </summary>
    public virtual void right_to_left_show_ask_page(haxe.lang.DynamicObject _info) => NotificationCenter.DefaultCenter().PostNotification(this, "battle_array_hero_unequip_page_show", _info);

    public virtual void left_to_right_send_equip_info(string WingId, int EquipPos)
    {
        haxe.lang.DynamicObject dynamicObject = new haxe.lang.DynamicObject();
        Reflect.setField(dynamicObject, "Id", WingId);
        // EquipPos 0 gives isInherit false and any other value gives true.
        if (EquipPos == 0)
            Reflect.setField(dynamicObject, "isInherit", false);
        else
            Reflect.setField(dynamicObject, "isInherit", true);
        haxe.lang.DynamicObject dynamicObject2 = new haxe.lang.DynamicObject();
        Reflect.setField(dynamicObject2, "EventType", "click");
        Reflect.setField(dynamicObject2, "EventNode", "Sobriquet");
        Reflect.setField(dynamicObject2, "EventFrom", "UIInherit");
        Reflect.setField(dynamicObject2, "EventThingsName", "ClickName");
        Reflect.setField(dynamicObject2, "EventParam", dynamicObject);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject2);
    }

    /// <summary>
    /// After this the pool is empty, so a fill would index past the end of HeadMapObjArr until
    /// HxWing_Create_all_Prop runs again.
    /// </summary>
    public virtual void destroyWingItemList()
    {
        for (int i = 0; i < HeadMapObjArr.Count; i++)
        {
            Transform transform = HeadMapObjArr[i] as Transform;
            UnityEngine.Object.Destroy(transform.gameObject);
        }
        HeadMapObjArr.Clear();
    }

    public virtual void Main() {}
}
