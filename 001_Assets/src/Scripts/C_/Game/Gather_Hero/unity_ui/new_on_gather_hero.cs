/*
 * Fills a gather-hero battle-array page from notification data and animates that page in and out.
 * Gather_Hero_Battle_Array_Set_Page_Info subscribes in Awake to a receive and a refresh
 * notification. On receive, it splits the dynamic payload into player, enemy and gather-hero
 * parts, hands the first two to the base Set_Page_Info, and fills the name, level, poem, head-map
 * sprite and click info from the gather-hero record plus the first enemy entry.
 * Gather_Hero_Battle_Array_Show_Hide parks the parent page far off-screen while this window shows.
 * On hide, it waits for the animation, restores the parent and destroys the window clone.
 */
using System;
using System.Collections;
using UnityEngine;
using haxe.lang;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class Gather_Hero_Battle_Array_Set_Page_Info : Set_Page_Info
{
    public GameObject HeroNickNameObj;
    public GameObject HeroLevelObj;
    public GameObject HeroPoemObj;
    public GameObject HeroHeadMapObj;
    /// <summary>
    /// Click handler on the head-map object, cached in Awake; set_gather_hero_info hands it the
    /// hero id and nickname.
    /// </summary>
    Gather_Hero_Battle_Array_Hero_Head_Map_Click HeadMapInfo;
    public Gather_Hero_Battle_Array_Set_Page_Info ()
    {
    }

    public override void Awake()
    {
        base.Awake();
        // Each notification name matches a handler method name declared below.
        NotificationCenter.DefaultCenter().AddObserver(this, ((string)("gather_hero_battle_array_on_receive_page_info")));
        NotificationCenter.DefaultCenter().AddObserver(this, ((string)("gather_hero_battle_array_on_refresh_page_info")));
        ((Set_Page_Info)(this)).init();
        MsgType = "GatherHero";
        MsgFrom = "GatherHeroBattleArray";
        // Looked up by component name; if HeroHeadMapObj lacks this component, HeadMapInfo is null
        // and the last call in set_gather_hero_info throws.
        HeadMapInfo = ((Gather_Hero_Battle_Array_Hero_Head_Map_Click)(HeroHeadMapObj.GetComponent("Gather_Hero_Battle_Array_Hero_Head_Map_Click")));
    }

    public override void gather_hero_battle_array_on_refresh_page_info(Notification e)
    {
        // The payload is passed on untyped; the base refresh_set_hero_in_equip interprets it.
        object hero_info_array = e.data;
        ((Set_Page_Info)(this)).refresh_set_hero_in_equip(hero_info_array);
    }

    public override void gather_hero_battle_array_on_receive_page_info(Notification e)
    {
        object data = e.data;
        // Pattern used throughout: a value already of the target type is kept, and anything else
        // goes through the Boo runtime coercion.
        if (!(data is DynamicObject)) { data = Boo.Lang.Runtime.RuntimeServices.Coerce(data, typeof(DynamicObject)); }
        DynamicObject p = ((DynamicObject)(data));
        object myuserinfo = ((object)(Reflect.field(p, "MyHeroInfo")));
        object enemy = ((object)(Reflect.field(p, "EnemyHeroInfo")));
        object gather_hero_info = ((object)(Reflect.field(p, "GatherHeroInfo")));
        ((Set_Page_Info)(this)).set_hero_in_equip(myuserinfo, enemy);
        set_gather_hero_info(gather_hero_info, enemy);
    }

    public override void set_gather_hero_info(object hero_info, object enemy_info)
    {
        // The head-map coordinates come from enemy_info, not hero_info: element 0 of the array,
        // then its EquipHeroInfo.HeadMap.
        object hero_info_array = enemy_info;
        if (!(enemy_info is UnityScript.Lang.Array)) { hero_info_array = Boo.Lang.Runtime.RuntimeServices.Coerce(hero_info_array, typeof(UnityScript.Lang.Array)); }
        object o1 = HxArray.getChildByIndex(((Array)(hero_info_array)), 0);
        if (!(o1 is DynamicObject)) { o1 = Boo.Lang.Runtime.RuntimeServices.Coerce(o1, typeof(DynamicObject)); }
        DynamicObject a = ((DynamicObject)(o1));
        object o2 = ((object)(Reflect.field(((object)(Reflect.field(a, "EquipHeroInfo"))), "HeadMap")));
        if (!(o2 is DynamicObject)) { o2 = Boo.Lang.Runtime.RuntimeServices.Coerce(o2, typeof(DynamicObject)); }
        DynamicObject hero_headmap_xy = ((DynamicObject)(o2));
        // X and Y are unboxed to float and passed to set_mesh_uv_by_xy, which sets the head-map
        // object's mesh UVs from them.
        The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(HeroHeadMapObj, ((float)(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(((object)(Reflect.field(hero_headmap_xy, "X")))))), ((float)(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(((object)(Reflect.field(hero_headmap_xy, "Y")))))));
        TextMesh HeroNickNameText = ((TextMesh)(HeroNickNameObj.GetComponent("TextMesh")));
        TextMesh HeroLevelText = ((TextMesh)(HeroLevelObj.GetComponent("TextMesh")));
        TextMesh HeroPoemText = ((TextMesh)(HeroPoemObj.GetComponent("TextMesh")));
        object o3 = ((object)(Reflect.field(hero_info, "HeroNickName")));
        if (!(o3 is string)) { o3 = Boo.Lang.Runtime.RuntimeServices.Coerce(o3, typeof(string)); }
        HeroNickNameText.text = ((string)(o3));
        object o4 = ((object)(Reflect.field(hero_info, "HeroColor")));
        if (!(o4 is string)) { o4 = Boo.Lang.Runtime.RuntimeServices.Coerce(o4, typeof(string)); }
        // The HeroColor string selects the nickname's material through
        // Common_param_function.get_text_color.
        HeroNickNameText.renderer.material = Common_param_function.get_text_color(((string)(o4)));
        object o5 = ((object)(Reflect.field(hero_info, "HeroLevel")));
        if (!(o5 is string)) { o5 = Boo.Lang.Runtime.RuntimeServices.Coerce(o5, typeof(string)); }
        HeroLevelText.text = ((string)(o5));
        object o6 = ((object)(Reflect.field(hero_info, "HeroPoem")));
        if (!(o6 is string)) { o6 = Boo.Lang.Runtime.RuntimeServices.Coerce(o6, typeof(string)); }
        HeroPoemText.text = ((string)(o6));
        Gather_Hero_Battle_Array_Hero_Head_Map_Click _HeadMapInfo = HeadMapInfo;
        object o7 = ((object)(Reflect.field(hero_info, "HeroId")));
        if (!(o7 is string)) { o7 = Boo.Lang.Runtime.RuntimeServices.Coerce(o7, typeof(string)); }
        string selected_card_template_id = ((string)(o7));
        object o8 = ((object)(Reflect.field(hero_info, "HeroNickName")));
        if (!(o8 is string)) { o8 = Boo.Lang.Runtime.RuntimeServices.Coerce(o8, typeof(string)); }
        // Hero id and nickname are read again from hero_info for the click handler.
        _HeadMapInfo.set_head_map_info(selected_card_template_id, ((string)(o8)));
    }
}

[Serializable]
public class Gather_Hero_Battle_Array_Show_Hide : MonoBehaviour
{
    /// <summary>
    /// Click layer made current while the window shows; Hide resets it to 1.
    /// </summary>
    int CurPageLayer;
    GameObject ParentPage;
    /// <summary>
    /// Parent position saved on Show and restored on Hide; it starts at zero, so a Hide with no
    /// prior Show moves the parent to the origin.
    /// </summary>
    Vector3 parent_show_pos;
    /// <summary>
    /// Point at -10000 on every axis, used to hide the parent page without deactivating it.
    /// </summary>
    Vector3 parent_hide_pos;
    public Gather_Hero_Battle_Array_Show_Hide ()
    {
        CurPageLayer = 1;
        parent_show_pos = Vector3.zero;
        parent_hide_pos = new Vector3(((float)(-10000)), ((float)(-10000)), ((float)(-10000)));
    }

    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, ((string)("on_hx_gather_hero_battle_array_show_close")));
        // Found once by clone name; if the parent page is absent at Awake, ParentPage is null and
        // both branches throw.
        ParentPage = GameObject.Find("GatherHero(Clone)");
    }

    /// <summary>
    /// Coroutine: the event's EventThingsName picks "Show" or "Hide", and any other value does
    /// nothing.
    /// </summary>
    public virtual IEnumerator on_hx_gather_hero_battle_array_show_close(Notification e)
    {
        object o9 = ((object)(Reflect.field(e.data, "EventThingsName")));
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(o9, "Show"))
        {
            // The position is stored before the parent is moved away, so Hide can put it back.
            parent_show_pos = ParentPage.transform.position;
            ParentPage.transform.position = parent_hide_pos;
            ClickLayer.NowClickLayer = CurPageLayer;
            ((Component)(this)).animation.Play("Windows_Show");
        }
        else
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(o9, "Hide"))
            {
                ((Component)(this)).animation.Play("Windows_Hide");
         // Waits the length of the component's default clip before the parent returns.
         yield return new WaitForSeconds(((Component)(this)).animation.clip.length);
                ClickLayer.NowClickLayer = 1;
                ParentPage.transform.position = parent_show_pos;
                // Destroys the window by clone name, which also destroys this component.
                UnityEngine.Object.DestroyImmediate(GameObject.Find("Gather_Hero_Battle_Array(Clone)"));
            }
        }
    }
}
