/*
 * Drives an item-description popup from notifications. An "Operate" event records the item's type,
 * gives the item's identity to the action buttons and fills the info panel for that type. "Show"
 * reveals the box and that panel, and "Hide" posts layer changes and moves every panel away.
 * Panels are shown and hidden only by moving their world x between 0 and -30, never by
 * deactivating them. typed_name and old_layer carry state between calls: Show relies on the type
 * stored by the last Operate, and the buttons read old_layer to restore the click layer.
 */
using System;
using UnityEngine;
using System.Linq;
using haxe.lang;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class Des_Instruct_Aceept : MonoBehaviour
{
    /// <summary>
    /// Item type as read from the event's Type field. Des_instruct_init sets it, DesInstruct_Show
    /// and DesInstruct_Operate branch on "Tool", "Equip", "Tattoo" and "Gem", and it is passed on
    /// to every button.
    /// </summary>
    private string typed_name;
    private Common_Param_function my_Common;
    /// <summary>
    /// Click layer saved just before DesInstruct_Operate switches to layer 2.
    /// Des_Instruct_Button_Down_RT restores it on Wear, UnWear and Hide, and it stays -1 until the
    /// first Operate.
    /// </summary>
    public int old_layer = -1;
    public virtual void Awake ()
    {
        // Subscribes this component so that notifications with this name reach
        // on_HxDesInstructAccept.
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxDesInstructAccept");
        // Five Y tile coordinates for the rows of level badges, indexed 0 to 4 by the level
        // mapping in Des_instruct_Gem and Des_instruct_tips_init. The array is static, so all
        // instances share it, and each Awake refills it with the same values.
        arry_float = new int[]{279,302,325,346,368};
        my_Common = Common_Param_function.Instance();
    }
    [NonSerialized]
    private static int[] arry_float;
    /// <summary>
    /// Shows or hides by position only: true sets world x to 0 and false sets it to -30, leaving y,
    /// z and the active state as they were. The named object must exist, because the result of
    /// GameObject.Find is used without a check.
    /// </summary>
    public virtual void  set_gameobject_show_hide (string name_s, bool flag_s)
    {
        GameObject tmp_obj = GameObject.Find(name_s);
        if (flag_s)
        {
            int args_x = 0;
            Vector3 tmp_vec = tmp_obj.transform.position;
            tmp_vec.x = args_x;
            tmp_obj.transform.position = tmp_vec;
        }
        else
        {
            int args_x2 = -30;
            Vector3 tmp_vec2 = tmp_obj.transform.position;
            tmp_vec2.x = args_x2;
            tmp_obj.transform.position = tmp_vec2;
        }
    }
    /// <summary>
    /// Gives the item identity and the current typed_name to the named button's
    /// Des_Instruct_Button_Down_RT, which sends them back in its event on release. typed_name must
    /// already be set, and Des_instruct_init sets it before calling this.
    /// </summary>
    public virtual void  set_gameobject_script (string name_s, string prop_id, int prop_index, string prop_side)
    {
        GameObject tmp_obj = GameObject.Find(name_s);
        Des_Instruct_Button_Down_RT tmp_script = (Des_Instruct_Button_Down_RT)tmp_obj.GetComponent("Des_Instruct_Button_Down_RT");
        tmp_script.set_Prop_param(prop_id, prop_index, prop_side, this.typed_name);
    }
    /// <summary>
    /// Dispatches on the event's EventThingsName; any name other than Operate, Show or Hide does
    /// nothing.
    /// </summary>
    public virtual void  on_HxDesInstructAccept (Notification e)
    {
        Create_Perfab tmp_create_pref = (Create_Perfab)GameObject.Find("Game_Creat").GetComponent("Create_Perfab");
        object _v = Reflect.field(e.data, "EventThingsName");
        if (RuntimeServices.EqualityOperator(_v,"Operate"))
        {
            // EventParam carries the item description that Des_instruct_init and the tips builders
            // read.
            this.DesInstruct_Operate(((DynamicObject)RuntimeServices.Coerce(Reflect.field(e.data, "EventParam"), typeof(DynamicObject))));
        }
        else
        {
            if (RuntimeServices.EqualityOperator(_v,"Show"))
            {
                this.DesInstruct_Show();
            }
            else
            {
                if (RuntimeServices.EqualityOperator(_v,"Hide"))
                {
                    // Hide posts layer 9 to both listeners and parks all eight panels at x = -30,
                    // whichever of them were showing.
                    NotificationCenter.DefaultCenter().PostNotification(this, "Game_people_center_layer_change_for_infocheck", 9);
                    NotificationCenter.DefaultCenter().PostNotification(this, "Market_Cut_Set_layer_change_for_infocheck", 9);
                    this.set_gameobject_show_hide("Des_instruct_box", false);
                    this.set_gameobject_show_hide("Des_instruct_equip_drug", false);
                    this.set_gameobject_show_hide("Des_instruct_combine", false);
                    this.set_gameobject_show_hide("Des_instruct_use", false);
                    this.set_gameobject_show_hide("Des_instruct_wear", false);
                    this.set_gameobject_show_hide("Des_instruct_unwear", false);
                    this.set_gameobject_show_hide("Des_instruct_tattoo", false);
                    this.set_gameobject_show_hide("Des_instruct_gem", false);
                }
            }
        }
    }
    public virtual void DesInstruct_Show ()
    {
        // Shows the box, then the panel for the type stored by the last Operate. Tool and Equip
        // share the equip_drug panel, and any other type shows the box alone.
        NotificationCenter.DefaultCenter().PostNotification(this, "Game_people_center_layer_change_for_infocheck", 8);
        Create_Perfab tmp_create = (Create_Perfab)GameObject.Find("Game_Creat").GetComponent("Create_Perfab");
        this.set_gameobject_show_hide("Des_instruct_box", true);
        string _v = typed_name;
        if (RuntimeServices.EqualityOperator(_v,"Tool"))
            this.set_gameobject_show_hide("Des_instruct_equip_drug", true);
        else if (RuntimeServices.EqualityOperator(_v,"Equip"))
            this.set_gameobject_show_hide("Des_instruct_equip_drug", true);
        else if (RuntimeServices.EqualityOperator(_v,"Tattoo"))
        {
            this.set_gameobject_show_hide("Des_instruct_tattoo", true);
            tmp_create.set_isleft(true);
        }
        else if (RuntimeServices.EqualityOperator(_v,"Gem"))
            this.set_gameobject_show_hide("Des_instruct_gem", true);
    }
    public virtual void DesInstruct_Operate (DynamicObject _v)
    {
        // The click layer is saved before switching to 2 so that a button release can put it back.
        old_layer = ClickLayer.NowClickLayer;
        ClickLayer.NowClickLayer = 2;
        // This must run before the type check below, because it is what sets typed_name from the
        // event.
        this.Des_instruct_init(_v);
        string _v2 = typed_name;
        if (RuntimeServices.EqualityOperator(_v2,"Tool"))
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "Game_people_center_layer_change_for_infocheck", 8);
            this.Des_instruct_tips_init(((DynamicObject)RuntimeServices.Coerce(Reflect.field(_v, "Tips"), typeof(DynamicObject))));
        }
        else
        {
            if (RuntimeServices.EqualityOperator(_v2,"Equip"))
            {
                NotificationCenter.DefaultCenter().PostNotification(this, "Game_people_center_layer_change_for_infocheck", 8);
                this.Des_instruct_tips_init(((DynamicObject)RuntimeServices.Coerce(Reflect.field(_v, "Tips"), typeof(DynamicObject))));
            }
            else
            {
                if (RuntimeServices.EqualityOperator(_v2,"Tattoo"))
                {
                    // A tattoo's des text is kept in str only when it is not the empty string.
                    if (!RuntimeServices.EqualityOperator(Reflect.field(_v, "des"), string.Empty))
                    {
                        str = ((string)RuntimeServices.Coerce(Reflect.field(_v, "des"), typeof(string)));
                    }
                    this.Des_instruct_Tattoo(((DynamicObject)RuntimeServices.Coerce(Reflect.field(_v, "Tips"), typeof(DynamicObject))));
                }
                else
                {
                    if (RuntimeServices.EqualityOperator(_v2,"Gem"))
                        this.Des_instruct_Gem(((DynamicObject)RuntimeServices.Coerce(Reflect.field(_v, "Tips"), typeof(DynamicObject))));
                }
            }
        }
    }
    /// <summary>
    /// For each of the Combine, Use, Wear and UnWear flags that ToBool reads as true, passes
    /// Identity.Id, Identity.Index and Side to that button and positions it. A button whose flag is
    /// false is not moved, so it stays where the last Hide left it.
    /// </summary>
    public virtual void  Des_instruct_init (DynamicObject _v)
    {
        GameObject tmp_obj = null;
        this.typed_name = ((string)RuntimeServices.Coerce(Reflect.field(_v, "Type"), typeof(string)));
        string side = ((string)RuntimeServices.Coerce(Reflect.field(_v, "Side"), typeof(string)));
        DynamicObject ToIdx = ((DynamicObject)RuntimeServices.Coerce(Reflect.field(_v, "Identity"), typeof(DynamicObject)));
        if (RuntimeServices.ToBool(Reflect.field(_v, "Combine")))
        {
            this.set_gameobject_script("Des_instruct_combine", ((string)RuntimeServices.Coerce(Reflect.field(ToIdx, "Id"), typeof(string))), RuntimeServices.UnboxInt32(Reflect.field(ToIdx, "Index")), side);
            tmp_obj = GameObject.Find("Des_instruct_combine");
            {
                // Combine sits at x 1.099753 when another action is shown and moves to 0.607554
                // when it is the only action.
                Vector3 combine_pos = (new Vector3(1.099753f,4.522399f,38));
                tmp_obj.transform.position = combine_pos;
            }
            if (!RuntimeServices.ToBool(Reflect.field(_v, "Use")) && !RuntimeServices.ToBool(Reflect.field(_v, "Wear")) && !RuntimeServices.ToBool(Reflect.field(_v, "UnWear")))
            {
                {
                    Vector3 combine_pos_alone = (new Vector3(0.607554f,4.522399f,38));
                    tmp_obj.transform.position = combine_pos_alone;
                }
            }
        }
        if (RuntimeServices.ToBool(Reflect.field(_v, "Use")))
        {
            this.set_gameobject_script("Des_instruct_use", ((string)RuntimeServices.Coerce(Reflect.field(ToIdx, "Id"), typeof(string))), RuntimeServices.UnboxInt32(Reflect.field(ToIdx, "Index")), side);
            tmp_obj = GameObject.Find("Des_instruct_use");
            {
                // Use, Wear and UnWear take x 0.1278051 next to Combine, or the single-button x
                // 0.607554 when Combine is off. Example: with Combine and Use both true, Combine
                // goes to 1.099753 and Use to 0.1278051.
                Vector3 use_pos = (new Vector3(0.1278051f,4.522399f,38));
                tmp_obj.transform.position = use_pos;
            }
            if (!RuntimeServices.ToBool(Reflect.field(_v, "Combine")))
            {
                {
                    Vector3 use_pos_alone = (new Vector3(0.607554f,4.522399f,38));
                    tmp_obj.transform.position = use_pos_alone;
                }
            }
        }
        if (RuntimeServices.ToBool(Reflect.field(_v, "Wear")))
        {
            this.set_gameobject_script("Des_instruct_wear", ((string)RuntimeServices.Coerce(Reflect.field(ToIdx, "Id"), typeof(string))), RuntimeServices.UnboxInt32(Reflect.field(ToIdx, "Index")), side);
            tmp_obj = GameObject.Find("Des_instruct_wear");
            {
                Vector3 wear_pos = (new Vector3(0.1278051f,4.522399f,38));
                tmp_obj.transform.position = wear_pos;
            }
            if (!RuntimeServices.ToBool(Reflect.field(_v, "Combine")))
            {
                {
                    Vector3 wear_pos_alone = (new Vector3(0.607554f,4.522399f,38));
                    tmp_obj.transform.position = wear_pos_alone;
                }
            }
        }
        if (RuntimeServices.ToBool(Reflect.field(_v, "UnWear")))
        {
            this.set_gameobject_script("Des_instruct_unwear", ((string)RuntimeServices.Coerce(Reflect.field(ToIdx, "Id"), typeof(string))), RuntimeServices.UnboxInt32(Reflect.field(ToIdx, "Index")), side);
            tmp_obj = GameObject.Find("Des_instruct_unwear");
            {
                Vector3 unwear_pos = (new Vector3(0.1278051f,4.522399f,38));
                tmp_obj.transform.position = unwear_pos;
            }
            if (!RuntimeServices.ToBool(Reflect.field(_v, "Combine")))
            {
                {
                    Vector3 unwear_pos_alone = (new Vector3(0.607554f,4.522399f,38));
                    tmp_obj.transform.position = unwear_pos_alone;
                }
            }
        }
    }
    /// <summary>
    /// Fills the tattoo panel from tips_v: Desc goes to the colour text, Map.X and Map.Y become the
    /// picture's tile coordinates, and Lv becomes the level text.
    /// </summary>
    public virtual void  Des_instruct_Tattoo (DynamicObject tips_v)
    {
        ColorTextMain tmp_tips = (ColorTextMain)GameObject.Find("Des_instruct_tattoo_tips").GetComponent("ColorTextMain");
        tmp_tips.change_text(((string)RuntimeServices.Coerce(Reflect.field(tips_v, "Desc"), typeof(string))));
        DynamicObject tmp_map = ((DynamicObject)RuntimeServices.Coerce(Reflect.field(tips_v, "Map"), typeof(DynamicObject)));
        The_2D_Tile_Sprite_MeshUV tmp_script = (The_2D_Tile_Sprite_MeshUV)GameObject.Find("Des_instruct_tattoo_pic_button").GetComponent("The_2D_Tile_Sprite_MeshUV");
        tmp_script.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(tmp_map, "X"));
        tmp_script.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(tmp_map, "Y"));
        tmp_script.set_mesh_uv();
        TextMesh tmp_text_script = null;
        tmp_text_script = ((TextMesh)GameObject.Find("Des_instruct_tattoo_level").GetComponent(typeof(TextMesh)));
        {
            // Concatenating with the empty string turns the Lv value, whether a number or a
            // string, into text.
            string level_text = (string.Concat(string.Empty,Reflect.field(tips_v, "Lv")));
            tmp_text_script.text = level_text;
        }
    }
    /// <summary>
    /// Fills the gem panel as the tattoo panel is filled, and also sets the gem's Value as its name
    /// and a level badge chosen from Level.
    /// </summary>
    public virtual void  Des_instruct_Gem (DynamicObject tips_v)
    {
        ColorTextMain tmp_tips = (ColorTextMain)GameObject.Find("Des_instruct_gem_tips").GetComponent("ColorTextMain");
        tmp_tips.change_text(((string)RuntimeServices.Coerce(Reflect.field(tips_v, "Desc"), typeof(string))));
        DynamicObject tmp_map = ((DynamicObject)RuntimeServices.Coerce(Reflect.field(tips_v, "Map"), typeof(DynamicObject)));
        The_2D_Tile_Sprite_MeshUV tmp_script = (The_2D_Tile_Sprite_MeshUV)GameObject.Find("Des_instruct_gem_pic_button").GetComponent("The_2D_Tile_Sprite_MeshUV");
        tmp_script.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(tmp_map, "X"));
        tmp_script.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(tmp_map, "Y"));
        tmp_script.set_mesh_uv();
        TextMesh tmp_text_script = null;
        tmp_text_script = ((TextMesh)GameObject.Find("Des_instruct_gem_level").GetComponent(typeof(TextMesh)));
        {
            string level_text = (string.Concat(string.Empty,Reflect.field(tips_v, "Lv")));
            tmp_text_script.text = level_text;
        }
        tmp_text_script = ((TextMesh)GameObject.Find("Des_instruct_gem_name").GetComponent(typeof(TextMesh)));
        {
            string name_text = (string.Concat(string.Empty,Reflect.field(tips_v, "Value")));
            tmp_text_script.text = name_text;
        }
        tmp_script = ((The_2D_Tile_Sprite_MeshUV)GameObject.Find("Des_instruct_gem_Level_Text").GetComponent("The_2D_Tile_Sprite_MeshUV"));
        if (RuntimeServices.ToBool(Reflect.field(tips_v, "Level")))
        {
            int g_level = RuntimeServices.UnboxInt32(Reflect.field(tips_v, "Level"));
            // Levels 2 to 10 pick a badge cell. The column X is 441 for levels 2 to 5 and 477 for
            // 6 to 10. The row comes from arry_float at index level % 6 - 1 below 6 and at level %
            // 6 from 6 up. Example: 2 gives (441, 302), 5 gives (441, 368), 6 gives (477, 279),
            // and 10 gives 10 % 6 = 4, so (477, 368).
            if (g_level > 1 && g_level <= 10)
            {
                if (g_level>5)
                {
                    tmp_script.SpriteX = 477;
                }
                else
                {
                    tmp_script.SpriteX = 441;
                }
                if (g_level<6)
                {
                    tmp_script.SpriteY = arry_float[g_level % 6 - 1];
                }
                else
                {
                    tmp_script.SpriteY = arry_float[g_level % 6];
                }
            }
            else
            {
                // Level 1, or any level outside 2 to 10, falls back to cell (477, 258).
                tmp_script.SpriteX = 477;
                tmp_script.SpriteY = 258;
            }
            tmp_script.set_mesh_uv();
        }
        else
        {
            // A Level that ToBool treats as false gets the same fallback cell.
            tmp_script.SpriteX = 477;
            tmp_script.SpriteY = 258;
            tmp_script.set_mesh_uv();
        }
    }
    /// <summary>
    /// Set to a tattoo's des text by DesInstruct_Operate.
    /// </summary>
    private string str;
    /// <summary>
    /// Fills the Tool and Equip panel: the description and its scroll range, the name badge, the
    /// item icon, the amount, the reinforce level with its colour, and the combine arrow.
    /// </summary>
    public virtual void  Des_instruct_tips_init (DynamicObject tips_v)
    {
        ColorTextMain tmp_tips = (ColorTextMain)GameObject.Find("Des_instruct_equip_drug_tips").GetComponent("ColorTextMain");
        tmp_tips.change_text(((string)RuntimeServices.Coerce(Reflect.field(tips_v, "Desc"), typeof(string))));
        Slip tmp_slip = (Slip)((Component)transform.Find("Des_instruct_equip_drug/Des_instruct_equip_drug_cut_slip")).GetComponent("Slip");
        // The scroll end edge is set to the description's total font height, and then the page
        // position is reset for the new text.
        tmp_slip.set_end_edge_pos_dis(new Vector3(0, tmp_tips.FontTotalHeight, 0));
        tmp_slip.reset_page_pos();
        The_2D_Tile_Sprite_MeshUV tmp_script = ((The_2D_Tile_Sprite_MeshUV)GameObject.Find("Des_instruct_Name_Text").GetComponent("The_2D_Tile_Sprite_MeshUV"));
        // Sp takes priority and selects cell (441, 258) whatever DrugLevel holds.
        if (RuntimeServices.ToBool(Reflect.field(tips_v, "Sp")))
        {
            tmp_script.SpriteX = 441;
            tmp_script.SpriteY = 258;
            tmp_script.set_mesh_uv();
        }
        else
        {
            if (RuntimeServices.ToBool(Reflect.field(tips_v, "DrugLevel")))
            {
                int level = RuntimeServices.UnboxInt32(Reflect.field(tips_v, "DrugLevel"));
                // Uses the same column and row mapping as the gem badge, and here level 1 is
                // mapped as well: 1 gives (441, 279) and 6 gives (477, 279). A level above 10 or
                // below 0 calls no set_mesh_uv, so the badge keeps the cell it showed before.
                if (level >= 0 && level <= 10)
                {
                    if (level>5)
                    {
                        tmp_script.SpriteX = 477;
                    }
                    else
                    {
                        tmp_script.SpriteX = 441;
                    }
                    if (level<6)
                    {
                        tmp_script.SpriteY = arry_float[level % 6 - 1];
                    }
                    else
                    {
                        tmp_script.SpriteY = arry_float[level % 6];
                    }
                    tmp_script.set_mesh_uv();
                }
            }
            else
            {
                // With no usable DrugLevel the badge falls back to (477, 258).
                tmp_script.SpriteX = 477;
                tmp_script.SpriteY = 258;
                tmp_script.set_mesh_uv();
            }
        }
        DynamicObject tmp_map = ((DynamicObject)RuntimeServices.Coerce(Reflect.field(tips_v, "Map"), typeof(DynamicObject)));
        tmp_script = ((The_2D_Tile_Sprite_MeshUV)GameObject.Find("Des_instruct_prop").GetComponent("The_2D_Tile_Sprite_MeshUV"));
        tmp_script.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(tmp_map, "X"));
        tmp_script.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(tmp_map, "Y"));
        tmp_script.set_mesh_uv();
        TextMesh tmp_text_script = ((TextMesh)GameObject.Find("Des_instruct_Amount_Text").GetComponent(typeof(TextMesh)));
        // Amount is shown only when ToBool reads it as true; otherwise the text is cleared so an
        // earlier item's amount does not remain.
        if (RuntimeServices.ToBool(Reflect.field(tips_v, "Amount")))
        {
            {
                string amount_text = (string.Concat(string.Empty,Reflect.field(tips_v, "Amount")));
                tmp_text_script.text = amount_text;
            }
        }
        else
        {
            tmp_text_script.text = string.Empty;
        }
        GameObject obj = GameObject.Find("Des_instruct_Level_Text");
        GameObject back_grd = GameObject.Find("Des_instruct_Level_Text_bg");
        tmp_text_script = ((TextMesh)obj.GetComponent(typeof(TextMesh)));
        // With a reinforce level the text reads "+N" (3 gives "+3") and its background goes to
        // local z 0.1. Without one, the text is empty and the background is pushed to local z
        // 1000.
        if (RuntimeServices.ToBool(Reflect.field(tips_v, "ReinForceLevel")))
        {
            {
                string reinforce_text = (string.Concat("+",Reflect.field(tips_v, "ReinForceLevel")));
                tmp_text_script.text = reinforce_text;
            }
            {
                float bg_z = (0.1f);
                Vector3 bg_pos = back_grd.transform.localPosition;
                bg_pos.z = bg_z;
                back_grd.transform.localPosition = bg_pos;
            }
        }
        else
        {
            {
                string reinforce_text = (string.Empty);
                tmp_text_script.text = reinforce_text;
            }
            {
                int bg_z = 1000;
                Vector3 bg_pos = back_grd.transform.localPosition;
                bg_pos.z = bg_z;
                back_grd.transform.localPosition = bg_pos;
            }
        }
        // IsDeify colours the reinforce level text red, otherwise yellow, using materials from
        // Common_Param_function.
        if (RuntimeServices.ToBool(Reflect.field(tips_v, "IsDeify")))
        {
            obj.GetComponent<MeshRenderer>().renderer.material = my_Common.get_text_color("Red");
        }
        else
        {
            obj.GetComponent<MeshRenderer>().renderer.material = my_Common.get_text_color("Yellow");
        }
        GameObject tips_arrow = GameObject.Find("Des_instruct_Arrow");
        Common_arrow_Combine tmp_arrow_script = ((Common_arrow_Combine)tips_arrow.GetComponent("Common_arrow_Combine"));
        // Unlike the ToBool checks above, this tests whether Combine exists at all. A present
        // Combine is passed as its integer value, and a missing one gives 0.
        if (Reflect.hasField(tips_v, "Combine"))
        {
            tmp_arrow_script.set_commbine_flag(RuntimeServices.UnboxInt32(Reflect.field(tips_v, "Combine")));
        }
        else
        {
            tmp_arrow_script.set_commbine_flag(0);
        }
    }
}
