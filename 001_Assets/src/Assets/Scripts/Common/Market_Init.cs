/*
 * Drives the market window from on_HxMarketInit notifications. Depending on EventThingsName, it
 * builds or filters the item grid through the Market_cut_set component on
 * Market_frame_cut_thing_T, fills the item detail panel, or refreshes the gold text. After that it
 * redraws the twelve category buttons so that only the one indexed by _vnum shows the selected
 * sprite. The detail panel's quantity and unit price live on Market_Item_Info_Show_Close, which
 * Market_ItemInfo_Plus later changes.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable()]
public class Market_Init : MonoBehaviour
{
    [NonSerialized]
    private static float V_length = 2.027227F;
    [NonSerialized]
    private static float H_length = 0.892574F;
    [NonSerialized]
    private static float page_length = 6.226563F;
    [NonSerialized]
    private static int page_num = 2;
    [NonSerialized]
    private static int page_has_num = 12;
    public Transform[] Type_button_trans;
    public Transform Sell_Item;
    public Transform StartPoint;
    public Transform Market_frame_cut_thing_T;
    public Transform Market_frame_cut_bg_T;
    public Transform Market_Item_Info;
    private System.Collections.ArrayList AllItems;
    private Market_cut_set MarketThingsJs;
    private Common_Param_function CommonJs;
    /// <summary>
    /// Index of the highlighted category button, from 0 for All to 11 for ALockCharm. It is kept
    /// across notifications, so Init, MarketInfo and BuySuccess redraw the buttons with the last
    /// chosen category.
    /// </summary>
    private int _vnum = 0;
    /// <summary>
    /// Goods array last shown in the grid: either the Init GoodsList or a category's EventParam
    /// array.
    /// </summary>
    public object IteamArr = null;
    public double tagLength;
    public virtual void  Awake ()
    {
        MarketThingsJs = (Market_cut_set)Market_frame_cut_thing_T.GetComponent("Market_cut_set");
        CommonJs = Common_Param_function.Instance();
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxMarketInit");
    }	
    public virtual void  Set_page_num(int pages)
    {
        Page_Drag_New _dominStr;
        _dominStr = (Page_Drag_New)Market_frame_cut_bg_T.GetComponent("Page_Drag_New");
        // Passes 3.658492, the same value Market_cut_set uses as its vertical spacing between item
        // pages.
        _dominStr.init_page_info(pages, 1, 3.658492F);
    }
    public virtual void  on_HxMarketInit(Notification  e)
    {
        // Each category name reloads the grid and records its button index. Init reloads without
        // changing _vnum. Names not listed here change nothing but still reach the button redraw
        // below.
        string _dominStr = Reflect.field(e.data, "EventThingsName") as string;
        if (_dominStr == "Init")
        {
            set_contents(e);
        }
        else if (_dominStr == "All")
        {
            set_contents(e);
            _vnum = 0;
        }
        else if (_dominStr == "Hots")
        {
            set_contents(e);
            _vnum = 1;
        }
        else if (_dominStr == "BloodBag")
        {
            set_contents(e);
            _vnum = 2;
        }
        else if (_dominStr == "Qualification")
        {
            set_contents(e);
            _vnum = 3;
        }
        else if (_dominStr == "StarStone")
        {
            set_contents(e);
            _vnum = 4;
        }
        else if (_dominStr == "BloodRed")
        {
            set_contents(e);
            _vnum = 5;
        }
        else if (_dominStr == "Defense")
        {
            set_contents(e);
            _vnum = 6;
        }
        else if (_dominStr == "Experience")
        {
            set_contents(e);
            _vnum = 7;
        }
        else if (_dominStr == "Speed")
        {
            set_contents(e);
            _vnum = 8;
        }
        else if (_dominStr == "Attack")
        {
            set_contents(e);
            _vnum = 9;
        }
        else if (_dominStr == "MeritoriousService")
        {
            set_contents(e);
            _vnum = 10;
        }
        else if (_dominStr == "ALockCharm")
        {
            set_contents(e);
            _vnum = 11;
        }
        else if (_dominStr == "MarketInfo")
        {
            setItemInfo(e);
        }
        else if (_dominStr == "BuySuccess")
        {
            set_gameobject_text_contents("Market_own_gold_text", (Reflect.field(e.data, "EventParam")) + (string.Empty));
        }
        // Loops over exactly 12 buttons, so Type_button_trans needs at least 12 entries. For
        // example, after Speed, button 8 gets the selected sprite and the other eleven get the
        // plain one.
        for (int i = 0; i < 12; i++)
        {
            if (i == _vnum)
            {
                HxMarket_Type_Button(i, true);
            }
            else
            {
                HxMarket_Type_Button(i, false);
            }
        }
    }
    public virtual void  pic_position_set(string url, DynamicObject p)
    {
        The_2D_Tile_Sprite_MeshUV _dominStr = (The_2D_Tile_Sprite_MeshUV)(Market_Item_Info.Find(url).GetComponent("The_2D_Tile_Sprite_MeshUV"));
        _dominStr.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(p, "X"));
        _dominStr.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(p, "Y"));
        _dominStr.set_mesh_uv();
    }
    /// <summary>
    /// An Init payload carries OwnGolds and GoodsList and creates every grid item. A category
    /// payload is the filtered goods array itself and only moves existing items, so Init must have
    /// run first.
    /// </summary>
    public virtual void  set_contents(Notification  e)
    {
        object _obj =  Reflect.field(e.data,"EventParam");
        
        if ((Reflect.field(e.data, "EventThingsName") as string) == "Init")
        {
            set_gameobject_text_contents("Market_own_gold_text", (Reflect.field(_obj, "OwnGolds")) + (string.Empty));
            // A local that leaves the field _vnum, and therefore the highlighted button,
            // untouched.
            int _vnum = 0;
            // Without a GoodsList, the payload's length field sets how many items to create, and
            // the method returns before paging or item data are set.
            if (Reflect.field(_obj, "GoodsList") == null)
            {
                _vnum = RuntimeServices.UnboxInt32(Reflect.field(_obj, "length"));
                MarketThingsJs.Create_all_Ietm(_vnum);
                return;
            }
            IteamArr = Reflect.field(_obj, "GoodsList");
            MarketThingsJs.Create_all_Ietm((int)HxArray.getLength(IteamArr as Array));
        }
        else
        {
            IteamArr = _obj;
            MarketThingsJs.Create_Ietm((int)HxArray.getLength(IteamArr as Array));
        }
        // Pages hold 12 items. For example, 25 goods give Ceiling(25 / 12.0) = 3 pages, and an
        // empty array gives 0.
        double ownGoodsLength = HxArray.getLength(IteamArr as Array);
        Set_page_num((int)Math.Ceiling((ownGoodsLength / 12)));
        for (int i = 0; i < ownGoodsLength; i++)
        {
            MarketThingsJs.Set_Item_Data(i, HxArray.getChildByIndex(IteamArr as Array, i) as DynamicObject);
        }
    }
    public virtual void  setItemInfo(Notification  e)
    {
        var _obj = Reflect.field(e.data, "EventParam");
        pic_position_set("Market_Item_Info_pic", Reflect.field(_obj, "point") as DynamicObject);
        
        var _sortieText = Market_Item_Info.Find("Market_Item_Info_ColorFont").GetComponent("ColorTextMain") as ColorTextMain;
        string Content = Reflect.field(_obj, "Content") as string;
        _sortieText.change_text (Content);
        Slip _Drags = Market_Item_Info.Find("Market_Item_InfoList_Drag_Back").GetComponent(typeof(Slip)) as Slip;
        // The scroll is reset to its start, and its end edge is set to the text's total height so
        // the drag range follows the new description's length.
        _Drags.reset_page_pos();
        _Drags.set_end_edge_pos_dis(new Vector3(0,_sortieText.FontTotalHeight, 0));
        GameObject iteamLevelText = Market_Item_Info.FindChild("Market_Item_Info_Level_Name_Text").gameObject;
        // A missing or zero Level moves the level label to y -20 instead of tagging it and placing
        // it at y 1.743318.
        if (RuntimeServices.ToBool(Reflect.field(_obj, "Level")))
        {
            MarketThingsJs.type_tag(iteamLevelText,RuntimeServices.UnboxInt32(Reflect.field(_obj, "Level")));
            MarketThingsJs.set_gameobject_show_hide(iteamLevelText,1.743318F);
        }
        else
        { 
            MarketThingsJs.set_gameobject_show_hide(iteamLevelText, -20);
        }
        
        Market_Item_Info_Show_Close _dominStr = (Market_Item_Info_Show_Close)(Market_Item_Info.GetComponent("Market_Item_Info_Show_Close"));
        // Quantity and unit price are stored on the shared Market_Item_Info_Show_Close so
        // Market_ItemInfo_Plus can scale the total from them.
        _dominStr.buyItemNums = 1;
        _dominStr.buyItemPrice = RuntimeServices.UnboxInt32(Reflect.field(_obj, "IteamPrice"));
        set_transform_text_contents("Market_Item_Info_prices_text", (Reflect.field(_obj, "IteamPrice")) + (string.Empty));
        set_transform_text_contents("Market_Item_Info_nums_text", (_dominStr.buyItemNums) + (string.Empty));
        Market_Buy_Btn _dominStr1 = (Market_Buy_Btn)(Market_Item_Info.Find("Market_Item_Info_sure").GetComponent("Market_Buy_Btn"));
        // The confirm button's ItemId carries the purchase quantity, reset here to 1.
        _dominStr1.ItemId = _dominStr.buyItemNums;
    }
    public virtual void  set_gameobject_text_contents(string name_s, string text_s)
    {
        TextMesh _goText = null;
        _goText = (TextMesh)(transform.Find(name_s).GetComponent(typeof(TextMesh)));
        _goText.text = text_s;
    }
    public virtual void  set_transform_text_contents(string name_s, string text_s)
    {
        TextMesh _goText = null;
        _goText = (TextMesh)(Market_Item_Info.Find(name_s).GetComponent(typeof(TextMesh)));
        _goText.text = text_s;
    }
    public virtual void  HxMarket_Type_Button(int num, bool flag)
    {
        // Selected buttons get SpriteY 64 and the others get SpriteY 115, with SpriteX 417 in both
        // cases. set_mesh_uv applies the change.
        The_2D_Tile_Sprite_MeshUV _dominStr = (The_2D_Tile_Sprite_MeshUV)(Type_button_trans[num].GetComponent("The_2D_Tile_Sprite_MeshUV"));
        if (flag)
        {
            _dominStr.SpriteX = 417;
            _dominStr.SpriteY = 64;
        }
        else
        {
            _dominStr.SpriteX = 417;
            _dominStr.SpriteY = 115;
        }
        _dominStr.set_mesh_uv();
    }
    public virtual void  Main ()
    {
    }
}
