/*
 * Lays out and fills the market item grid. Create_all_Ietm instantiates Sell_Item copies in pages
 * of 12, three columns by four rows, and records them in AllItems. For a filtered list,
 * Create_Ietm then decides which copies sit at the front depth, and Set_Item_Data writes one goods
 * entry into one copy. Market_Init also calls type_tag and set_gameobject_show_hide for the detail
 * panel.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable()]
public class Market_cut_set : MonoBehaviour
{
    /// <summary>
    /// Filled by Create_all_Ietm in index order. Create_Ietm and Set_Item_Data index into it, so it
    /// must be built before they run.
    /// </summary>
    public System.Collections.ArrayList AllItems;
    public Transform Sell_Item;
    public Transform StartPoint; 
    private Common_Param_function CommonJs;
    [NonSerialized]
    private static float V_length = 2.027227F;
    [NonSerialized]
    private static float H_length = 0.892574F;
    [NonSerialized]
    private static float page_length = 3.658492F;
    [NonSerialized]
    private static int page_num = 2;
    [NonSerialized]
    private static int page_has_num = 12;
    /// <summary>
    /// Five SpriteY values for level tags, filled in Awake and chosen from by type_tag.
    /// </summary>
    [NonSerialized]
    private static int[] arry_float = null;
    public GameObject Page_Drag_T;

    public virtual void  Awake ()
    {
        arry_float = new int[5];
        arry_float[0] = 279;
        arry_float[1] = 302;
        arry_float[2] = 325;
        arry_float[3] = 346;
        arry_float[4] = 368;
        CommonJs = Common_Param_function.Instance();
    }
    public virtual void  Create_all_Ietm(int ItemsNums)
    {
        // Rebuilds the list from scratch. Items are named Market_cut_item0, Market_cut_item1 and
        // so on, and are parented under this object.
        AllItems = new System.Collections.ArrayList();
        for (int i = 0; i < ItemsNums; i++)
        {
            Vector3 tempStartPoint = new Vector3();
            // Worked example for i = 13: slot 13 % 12 = 1 and column 1 % 3 = 1 give x = 2.027227 -
            // 10.18 = -8.152773. Page 13 / 12 = 1 and row 1 / 3 = 0 give y = 3.658492.
            tempStartPoint.x = (((i % page_has_num) % 3) * V_length - 10 - 0.18f); //page_has_num 每页的item个数
            tempStartPoint.y = (i / page_has_num) * page_length + (((i % page_has_num) / 3) * H_length);
            tempStartPoint.z = 6;
            Transform items = UnityEngine.Object.Instantiate(Sell_Item, tempStartPoint, Quaternion.identity) as Transform;
            items.gameObject.transform.parent = gameObject.transform;
            items.gameObject.name = ("Market_cut_item") + (i);
            AllItems.Add(items);
        }
    }
    /// <summary>
    /// Every item first moves to z -2, then items with an index at or above ItemsNums move to z 50.
    /// With 30 items and 7 goods, only the first seven stay at -2.
    /// </summary>
    public virtual void  Create_Ietm(int ItemsNums)
    {
        for (int i = 0; i < AllItems.Count; i++)
        {
            Transform testTransform = AllItems[i] as Transform;
            int tempPos = - 2;
            Vector3 testNum = testTransform.transform.localPosition;
            testNum.z = tempPos;
            testTransform.transform.localPosition = testNum;
            if (i < ItemsNums)
            {
                continue;
            }
            else
            {
                int	tempPos2 = 50;
                testNum = testTransform.transform.localPosition;
                testNum.z = tempPos2;
                testTransform.transform.localPosition = testNum;
            }
        }
    }
    public virtual void  Set_Item_Data(int num, DynamicObject e)
    {
        // Expects children named Market_buy_btn, Market_Item_pic, Market_item_name_text,
        // Market_item_price_text and Market_Item_Level_Name_Text. Both the buy button and the
        // picture receive this entry's ItemId.
        Transform _item = AllItems[num] as Transform;
        GameObject _sortieBuy = _item.FindChild("Market_buy_btn").gameObject;
        GameObject _sortiePic = _item.FindChild("Market_Item_pic").gameObject;
        GameObject _sortieName = _item.FindChild("Market_item_name_text").gameObject;
        GameObject _sortiePrice = _item.FindChild("Market_item_price_text").gameObject;

        Market_Buy_Btn _subSortieBuy = (Market_Buy_Btn)_sortieBuy.GetComponent("Market_Buy_Btn");
        _subSortieBuy.ItemId = Reflect.field(e, "ItemId");

        Button_Move_New buyMove= (Button_Move_New)_sortieBuy.GetComponent("Button_Move_New"); //把道具拖拽捆绑到翻页上
        buyMove.set_drag_back(Page_Drag_T);

        Button_Move_New picMove= (Button_Move_New)_sortiePic.GetComponent("Button_Move_New"); //把道具拖拽捆绑到翻页上
        picMove.set_drag_back(Page_Drag_T);

        GameObject _sortieLevelName = _item.FindChild("Market_Item_Level_Name_Text").gameObject;
        // A nonzero Level shows the tag at y 0.8739572, while a missing or zero Level moves it to
        // y -2000.
        if (RuntimeServices.ToBool(Reflect.field(e, "Level")))
        {
            set_gameobject_show_hide(_sortieLevelName,0.8739572F);
            type_tag(_sortieLevelName,RuntimeServices.UnboxInt32(Reflect.field(e, "Level")));
        }
        else
        {
            set_gameobject_show_hide(_sortieLevelName, -2000);
        }
        
        Market_Buy_Btn _subSortiePic = (Market_Buy_Btn)_sortiePic.GetComponent("Market_Buy_Btn");
        _subSortiePic.ItemId = Reflect.field(e, "ItemId");
        pic_position_set(_sortiePic, Reflect.field(e, "point") as DynamicObject);
        
        set_gameobject_text_contents(_sortieName, (Reflect.field(e, "IteamName")) as string,Reflect.field(e, "IteamNameColor") as string);
        set_gameobject_text_contents(_sortiePrice, (Reflect.field(e, "IteamPrice")) + (string.Empty),string.Empty);
    }

    //等阶标签
    public virtual void type_tag(GameObject obj, int t)
    {
        The_2D_Tile_Sprite_MeshUV _goPS =null;
        _goPS = (The_2D_Tile_Sprite_MeshUV)(obj.GetComponent("The_2D_Tile_Sprite_MeshUV"));
        // Levels up to 5 use SpriteX 441 and higher levels use 477, with SpriteY taken from
        // arry_float. For example, t = 3 reads index 2 (325), and t = 8 reads 8 % 6 = 2 (325, at
        // SpriteX 477). Values outside 0 to 10 use the fixed pair 477, 258.
        if (t >= 0&&t<= 10)
        {
            if (t > 5)
            {
                _goPS.SpriteX = 477;
            }
            else
            {
                _goPS.SpriteX = 441;
            }
            if (t < 6)
            {
                _goPS.SpriteY = arry_float[(t % 6) - 1];
            }
            else
            {
                _goPS.SpriteY = arry_float[t % 6];
            }
            _goPS.set_mesh_uv();
        }
        else
        {
            _goPS.SpriteX = 477;
            _goPS.SpriteY = 258;
            _goPS.set_mesh_uv();
        }
    }
    /// <summary>
    /// Only the local y changes. Callers pass either a visible y or a distant value such as -2000
    /// to move the object away.
    /// </summary>
    public virtual void  set_gameobject_show_hide(GameObject obj, float _p)
    {
        float tempPos = _p;
        Vector3 testNum = obj.transform.localPosition;
        testNum.y = tempPos;
        obj.transform.localPosition = testNum;
    }
    public virtual void  set_gameobject_text_contents(GameObject obj, string text_s, string color)
    {
        TextMesh _goText = null;
        _goText = (TextMesh)(obj.GetComponent(typeof(TextMesh)));
        _goText.text = text_s;
        // An empty color, as passed for prices, skips the material swap. Otherwise the material
        // comes from CommonJs.get_text_color.
        if (color != string.Empty)
        {
            ((MeshRenderer)(obj.GetComponent(typeof(MeshRenderer)))).renderer.material = CommonJs.get_text_color(color);
        }
    }
    /// <summary>
    /// Copies X and Y from the goods entry's point object into the sprite, then re-applies the mesh
    /// UVs.
    /// </summary>
    public virtual void  pic_position_set(GameObject obj, DynamicObject p)
    {
        The_2D_Tile_Sprite_MeshUV _obj = ((The_2D_Tile_Sprite_MeshUV)(obj.GetComponent("The_2D_Tile_Sprite_MeshUV")));
        _obj.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(p, "X"));
        _obj.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(p, "Y"));
        _obj.set_mesh_uv();
    }
   
    public virtual void  Main ()
    {
    }
}
