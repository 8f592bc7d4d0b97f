/*
 * Fills the discount shop from the on_HxDiscountShopInit notification, dispatching on
 * EventThingsName. init and refresh store GoodList, show the owned gold, create the item views
 * through DiscountStores_Cut_Set, set the page count and fill each item. discountInfo fills the
 * item detail window and resets its purchase quantity to 1 with the item's price. timerefresh
 * updates each item's time text. All item creation and filling goes through the cached
 * DiscountThingsJs.
 */
using System;
[System.Serializable]
public class DiscountStoresInit : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Cached in Awake from DiscountStores_frame_cut_thing_T; item creation and filling all go
    /// through it.
    /// </summary>
    private DiscountStores_Cut_Set DiscountThingsJs ;
    private Common_Param_function CommonJs ;
    public UnityEngine.Transform DiscountStores_Item_Info_T ;
    public UnityEngine.Transform DiscountStores_frame_cut_thing_T ;
    /// <summary>
    /// The most recent GoodList from init or refresh.
    /// </summary>
    private object IteamArr ;
    public DiscountStoresInit () {}
    /// <summary>
    /// DiscountStores_frame_cut_thing_T must be assigned before Awake, because GetComponent runs
    /// here.
    /// </summary>
    public virtual void Awake ()
    {
        DiscountThingsJs = ( DiscountStores_Cut_Set ) DiscountStores_frame_cut_thing_T .GetComponent ( "DiscountStores_Cut_Set" );
        CommonJs = Common_Param_function.Instance ( );
        NotificationCenter.DefaultCenter().AddObserver( this, "on_HxDiscountShopInit" );
    }
    /// <summary>
    /// Dispatches on EventThingsName; an unrecognised name is ignored.
    /// </summary>
    public virtual void on_HxDiscountShopInit ( Notification e )
    {
        object thingName = Reflect .field ( ( e.data ), "EventThingsName");
        if ( Boo.Lang.Runtime.RuntimeServices.EqualityOperator ( (object) (thingName) , (object) "init"))
        {
            set_contents ( (Notification) e ) ;
        }
        else 
        {
            if ( Boo.Lang.Runtime.RuntimeServices.EqualityOperator ( (object) (thingName) , (object) "refresh"))
            {
                refresh_contents ( (Notification) e ) ;
            }
            else 
            {
                if ( Boo.Lang.Runtime.RuntimeServices.EqualityOperator ( (object) (thingName) , (object) "discountInfo"))
                {
                    setItemInfo ( (Notification) e ) ;
                }
                else 
                {
                    if ( Boo.Lang.Runtime.RuntimeServices.EqualityOperator ( (object) (thingName) , (object) "timerefresh"))
                    {
                        // Entry i of the array goes to item i through time_text_set; concatenating
                        // with string.Empty turns each element into text.
                        object timeStrArr = Reflect .field ( ( e.data ), "EventParam");
                        double timeLength = (double) HxArray.getLength(((Array) Boo.Lang.Runtime.RuntimeServices.Coerce(timeStrArr, typeof(Array))))
                        ;
                        for (int i = (int) 0; i < timeLength; i++)
                        {
                            string time_str = (string) Boo.Lang.Runtime.RuntimeServices.op_Addition((object)HxArray.getChildByIndex(((Array) Boo.Lang.Runtime.RuntimeServices.Coerce(timeStrArr, typeof(Array))), i), string.Empty);
                            DiscountThingsJs .time_text_set ( (int) i , (string) time_str ) ;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Items are created with Create_all_Ietm before any Set_Item_Data call fills them by index.
    /// </summary>
    public virtual void set_contents ( Notification e )
    {
        object data = Reflect .field ( ( e.data ), "EventParam"); IteamArr = Reflect .field ( (data ), "GoodList") ;
        UnityEngine.TextMesh text = null;
        text = ( UnityEngine.TextMesh ) transform .Find ( "DiscountItem_own_gold_num_text" ).GetComponent ( typeof ( UnityEngine.TextMesh) );
        text .text = (string) ( Boo.Lang.Runtime.RuntimeServices.op_Addition((object)Reflect.field((data), "OwnGold"), string.Empty) );
        DiscountThingsJs .Create_all_Ietm ( (int) HxArray.getLength(((Array) Boo.Lang.Runtime.RuntimeServices.Coerce(IteamArr, typeof(Array))))  ) ;
        double max = (double) HxArray.getLength(((Array) Boo.Lang.Runtime.RuntimeServices.Coerce(IteamArr, typeof(Array))))
        ;
        // max is a double, so the division is real and Ceiling rounds up: 9 goods give 2.25 and
        // therefore 3 pages, 8 goods give 2, and none give 0.
        Set_page_num ( (int) System.Math.Ceiling ( max / (int)4 ) ) ;
        for (int i = (int) 0; i < max; i++)
        {
            DiscountThingsJs .Set_Item_Data ( (int) i , (haxe.lang.DynamicObject) Boo.Lang.Runtime.RuntimeServices.Coerce(HxArray.getChildByIndex(((Array) Boo.Lang.Runtime.RuntimeServices.Coerce(IteamArr, typeof(Array))), i), typeof(haxe.lang.DynamicObject)) ) ;
        }
    }
    /// <summary>
    /// Same steps as set_contents, except the items are created with Create_Ietm.
    /// </summary>
    public virtual void refresh_contents ( Notification e )
    {
        object data = Reflect .field ( ( e.data ), "EventParam"); IteamArr = Reflect .field ( (data ), "GoodList") ;
        UnityEngine.TextMesh text = null;
        text = ( UnityEngine.TextMesh ) transform .Find ( "DiscountItem_own_gold_num_text" ).GetComponent ( typeof ( UnityEngine.TextMesh) );
        text .text = (string) ( Boo.Lang.Runtime.RuntimeServices.op_Addition((object)Reflect.field((data), "OwnGold"), string.Empty) );
        DiscountThingsJs .Create_Ietm ( (int) HxArray.getLength(((Array) Boo.Lang.Runtime.RuntimeServices.Coerce(IteamArr, typeof(Array))))  ) ;
        double max = (double) HxArray.getLength(((Array) Boo.Lang.Runtime.RuntimeServices.Coerce(IteamArr, typeof(Array))))
        ;
        Set_page_num ( (int) System.Math.Ceiling ( max / (int)4 ) ) ;
        for (int i = (int) 0; i < max; i++)
        {
            DiscountThingsJs .Set_Item_Data ( (int) i , (haxe.lang.DynamicObject) Boo.Lang.Runtime.RuntimeServices.Coerce(HxArray.getChildByIndex(((Array) Boo.Lang.Runtime.RuntimeServices.Coerce(IteamArr, typeof(Array))), i), typeof(haxe.lang.DynamicObject)) ) ;
        }
    }
    /// <summary>
    /// Fills the detail window and resets the quantity to 1 with this item's price, so
    /// DiscountInfo_Plus counts up from 1 each time an item is opened.
    /// </summary>
    public virtual void setItemInfo ( Notification e )
    {
        object data = Reflect .field ( ( e.data ), "EventParam");
        pic_position_set ( (string) "DiscountStores_Item_Info_pic" , (haxe.lang.DynamicObject) Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field((data), "point"), typeof(haxe.lang.DynamicObject)) ) ;
        ColorTextMain ColorTextMainJs = ( ColorTextMain ) DiscountStores_Item_Info_T .Find ( "DiscountStores_Item_Info_ColorFont" ).GetComponent ( "ColorTextMain" );
        ColorTextMainJs .change_text ( (string) Reflect.field((data), "Content") ) ;
        Slip slipMoveEvent = ( Slip ) DiscountStores_Item_Info_T .Find ( "DiscountStoresItem_InfoList_Drag_Back" ).GetComponent ( "Slip" );
        slipMoveEvent .reset_page_pos ( ) ;
        // Sets the scroll range to the height of the content text.
        slipMoveEvent .set_end_edge_pos_dis ( new UnityEngine.Vector3 ( (int)0 , (float) ColorTextMainJs .FontTotalHeight , (int)0 ) ) ;
        DiscountInfo_Show_Close itemInfo_Js = ( DiscountInfo_Show_Close ) DiscountStores_Item_Info_T .GetComponent ( "DiscountInfo_Show_Close" );
        itemInfo_Js .buyItemNums = 1 ;
        itemInfo_Js .buyItemPrice = (int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field((data), "IteamPrice"));
        // Shows a single unit's price, which matches the reset count of 1.
        set_gameobject_text_contents ( "DiscountStores_Item_Info_prices_text" , Boo.Lang.Runtime.RuntimeServices.op_Addition((object)Reflect.field((data), "IteamPrice"), string.Empty) ) ;
        set_gameobject_text_contents ( "DiscountStores_Item_Info_nums_text" , Boo.Lang.Runtime.RuntimeServices.op_Addition((object)itemInfo_Js.buyItemNums, string.Empty) ) ;
        // The confirm button is found under this transform and receives the reset count.
        DiscountStores_Click_Event buy_Js = ( DiscountStores_Click_Event ) transform .Find ( "DiscountStores_Item_Info_sure" ).GetComponent ( "DiscountStores_Click_Event" );
        buy_Js .ItemNums = (int) itemInfo_Js .buyItemNums ;
    }
    public virtual void pic_position_set ( string url , haxe.lang.DynamicObject p )
    {
        // Unboxes X and Y as floats, sets the tile coordinates and calls set_mesh_uv to apply
        // them.
        The_2D_Tile_Sprite_MeshUV sprite2DJs = ( The_2D_Tile_Sprite_MeshUV ) DiscountStores_Item_Info_T .Find ( url ).GetComponent ( "The_2D_Tile_Sprite_MeshUV" );
        sprite2DJs .SpriteX = (float) Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field((p), "X"));
        sprite2DJs .SpriteY = (float) Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field((p), "Y"));
        sprite2DJs .set_mesh_uv ( ) ;
    }
    public virtual void set_gameobject_text_contents ( string name_s , string text_s )
    {
        UnityEngine.TextMesh text = null;
        // name_s is a child path under DiscountStores_Item_Info_T.
        text = ( UnityEngine.TextMesh ) DiscountStores_Item_Info_T .Find ( name_s ).GetComponent ( typeof ( UnityEngine.TextMesh) );
        text .text = (string) text_s ;
    }
    public virtual void Set_page_num ( int pages )
    {
        // Finds the pager by global name and passes it the page count along with the fixed values
        // 1 and 5.11094f.
        Page_Drag_H Page_DragJs = ( Page_Drag_H ) UnityEngine.GameObject.Find ( "DiscountStores_frame_cut_bg" ).GetComponent ( "Page_Drag_H" );
        Page_DragJs .init_page_info ( (int) pages , (int) 1 , 5.11094f ) ;
    }
    public virtual void Main ()
    {
    }
}
