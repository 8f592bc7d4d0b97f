/*
 * Builds and shows up to three menu entries when an event named on_HxGameNewMenuAccept is posted
 * through NotificationCenter. An "Init" event fills the text slots function_trans[0..2] and the
 * image slots function_trans[3..5] from an array of records, and keeps one New_Menu per record in
 * New_Menu_trans. A later "Show" event plays the slide-in animation and then moves the image slots
 * into a layout chosen by how many records Init saw. Init must come before Show, because Show
 * reads the array_length that Init stores. While Updating stays true, Update holds the shared
 * ClickLayer.NowClickLayer at this menu's layer.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class MainSence_Accept : MonoBehaviour
{
    /// <summary>
    /// Layer 5 is the click layer that Update enforces and that Show also sets directly.
    /// </summary>
    public MainSence_Accept()
    {
        MyClickLayer = 5;
        Updating = true;
    }

    [NonSerialized()]
    private static float h_c = 0.73f;
    [NonSerialized()]
    private static float w_c = 0.24f;

    /// <summary>
    /// Needs at least six entries: indices 0 to 2 hold TextWarp text slots, and indices 3 to 5 hold
    /// the matching image slots, each with a "Bg" child.
    /// </summary>
    public UnityEngine.Transform[] function_trans;
    /// <summary>
    /// Holds one New_Menu per record accepted by the last Init, in record order, so entry k belongs
    /// to slot k.
    /// </summary>
    public System.Collections.ArrayList New_Menu_trans;
    public UnityEngine.Transform Game_new_animation;
    /// <summary>
    /// Saved at Init from the current click layer.
    /// </summary>
    public int old_layer;
    /// <summary>
    /// Record count from the last Init, which may exceed 3, although only three slots are filled;
    /// Show lays out slots only for counts 1, 2 and 3.
    /// </summary>
    public int array_length;
    public Game_Accept Game_Accept_my;
    private float[] arry_pos;
    private int gameId;
    private int MyClickLayer;
    private bool Updating;

    public virtual void Awake()
    {
        arry_pos = new float[6];
        arry_pos[0] = -1.74243f;
        arry_pos[1] = -0.9f;
        arry_pos[2] = 1.1f;
        arry_pos[3] = -1.2f;
        arry_pos[4] = 0.1f;
        arry_pos[5] = 1.4f;
        // The observer method name must match the coroutine below for events to arrive.
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameNewMenuAccept");
        // Requires a scene object named "Game" that carries a Game_Accept component, or this cast
        // fails during Awake.
        Game_Accept_my = (Game_Accept)(UnityEngine.GameObject.Find("Game")).GetComponent("Game_Accept");
        New_Menu_trans = new System.Collections.ArrayList();
    }

    /// <summary>
    /// After this call, Update no longer overrides the click layer.
    /// </summary>
    public virtual void stop_update()
    {
        Updating = false;
    }

    public virtual void Update()
    {
        // Written only when the value differs, so other code can change the layer only after
        // stop_update has been called.
        if (Updating && ClickLayer.NowClickLayer != MyClickLayer)
        {
            ClickLayer.NowClickLayer = MyClickLayer;
        }
    }

    /// <summary>
    /// A coroutine, so the Show branch can wait for the animation to finish before moving the
    /// slots.
    /// </summary>
    public virtual System.Collections.IEnumerator on_HxGameNewMenuAccept(Notification e)
    {
        // e.data is read dynamically; its "EventThingsName" field selects the branch, and any
        // other value does nothing.
        System.Object a = Reflect.field(e.data, "EventThingsName");
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(a, "Init"))
        {
            // Clearing first stops records from an earlier Init from mixing with the new ones.
            New_Menu_trans.Clear();
            old_layer = ClickLayer.NowClickLayer;
            array_length = 0;
            // "EventParam" is expected to hold the array of menu records.
            on_HxGameNewMenuAccept_init(Reflect.field(e.data, "EventParam"));
        }
        else {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(a, "Show"))
            {
                // Forces layer 5 right away, whatever Update is doing.
                ClickLayer.NowClickLayer = 5;
                Game_new_animation.animation.Play("Right_Show");
                // The slots move only after the full clip length has passed, so the repositioning
                // below never appears during the slide-in.
                yield return new WaitForSeconds(Game_new_animation.animation["Right_Show"].clip.length);
                // Each count sets the matching scene object's local z to 0 and places image slots
                // 3 to 3+count-1 at fixed coordinates; counts of 0 or above 3 leave everything
                // where it is.
                if (array_length == 1)
                {
                    GameObject.Find("hz_task_di1").transform.localPosition = new Vector3(GameObject.Find("hz_task_di1").transform.localPosition.x, GameObject.Find("hz_task_di1").transform.localPosition.y, 0);
                    function_trans[3].localPosition = new Vector3(-3.414873f, function_trans[3].localPosition.y, function_trans[3].localPosition.z);
                    function_trans[3].localPosition = new Vector3(function_trans[3].localPosition.x, -1.528825f, function_trans[3].localPosition.z);
                }
                else {
                    if (array_length == 2)
                    {
                        GameObject.Find("hz_task_di2").transform.localPosition = new Vector3(GameObject.Find("hz_task_di2").transform.localPosition.x, GameObject.Find("hz_task_di2").transform.localPosition.y, 0);
                        function_trans[3].localPosition = new Vector3(-3.414594f, function_trans[3].localPosition.y, function_trans[3].localPosition.z);
                        function_trans[3].localPosition = new Vector3(function_trans[3].localPosition.x, -2.466352f, function_trans[3].localPosition.z);
                        function_trans[4].localPosition = new Vector3(-3.406134f, function_trans[4].localPosition.y, function_trans[4].localPosition.z);
                        function_trans[4].localPosition = new Vector3(function_trans[4].localPosition.x, -1.552232f, function_trans[4].localPosition.z);
                    }
                    else {
                        if (array_length == 3)
                        {
                            GameObject.Find("hz_task_di3").transform.localPosition = new Vector3(GameObject.Find("hz_task_di3").transform.localPosition.x, GameObject.Find("hz_task_di3").transform.localPosition.y, 0);
                            function_trans[3].localPosition = new Vector3(-3.450148f, function_trans[3].localPosition.y, function_trans[3].localPosition.z);
                            function_trans[3].localPosition = new Vector3(function_trans[3].localPosition.x, -3.60461f, function_trans[3].localPosition.z);
                            function_trans[4].localPosition = new Vector3(-3.478785f, function_trans[4].localPosition.y, function_trans[4].localPosition.z);
                            function_trans[4].localPosition = new Vector3(function_trans[4].localPosition.x, -2.609152f, function_trans[4].localPosition.z);
                            function_trans[5].localPosition = new Vector3(-3.516314f, function_trans[5].localPosition.y, function_trans[5].localPosition.z);
                            function_trans[5].localPosition = new Vector3(function_trans[5].localPosition.x, -1.598544f, function_trans[5].localPosition.z);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fills slot i for each i from 0 to 2 from record i, and empties any slot that has no record.
    /// For example, two records fill slots 0 and 1, while slot 2 gets empty text and its image slot
    /// 5 is moved to y -30.
    /// </summary>
    public virtual void on_HxGameNewMenuAccept_init(System.Object t_v)
    {
        TextWarp warp_t_ = null;
        // Both the count and each element are read through dynamic coercion to Array.
        array_length = HxArray.getLength((Array)Boo.Lang.Runtime.RuntimeServices.Coerce(t_v, typeof(Array)));
        {
            int _g = 0;
            while (_g < 3)
            {
                int i = _g++;
                // Text slot i must carry a TextWarp component.
                warp_t_ = (TextWarp)(((Component)function_trans[i]).GetComponent(typeof(TextWarp)));
                if (i < array_length)
                {
                    // Record i is read as a dynamic object, and its fields are looked up by name
                    // below.
                    haxe.lang.DynamicObject t_temp = ((haxe.lang.DynamicObject)Boo.Lang.Runtime.RuntimeServices.Coerce(HxArray.getChildByIndex((Array)Boo.Lang.Runtime.RuntimeServices.Coerce(t_v, typeof(Array)), i), typeof(haxe.lang.DynamicObject)));
                    // A missing or falsy "des" gives empty text instead of a converted value.
                    if (Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(t_temp, "des")))
                    {
                        // Joining with an empty string turns any value into its string form.
                        warp_t_.or_text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Reflect.field(t_temp, "des"));
                        // Every count from 1 to 3 gives the same wrap length, and other counts
                        // keep the earlier warp_len.
                        int i_1 = array_length;
                        if (i_1 == 1)
                        {
                            warp_t_.warp_len = 1.8f;
                        }
                        else {
                            if (i_1 == 2)
                            {
                                warp_t_.warp_len = 1.8f;
                            }
                            else {
                                if (i_1 == 3)
                                {
                                    warp_t_.warp_len = 1.8f;
                                }
                            }
                        }
                        // Re-lays out the text after or_text and warp_len have changed.
                        warp_t_.fomat_text();
                    }
                    else {
                        warp_t_.or_text = string.Empty;
                        warp_t_.fomat_text();
                    }
                    // Places text slot i at a fixed position set by both the record count and i.
                    int i_2 = array_length;
                    if (i_2 == 1)
                    {
                        if (i == 0)
                        {
                            function_trans[i].localPosition = new Vector3(-1.74243f, function_trans[i].localPosition.y, function_trans[i].localPosition.z);
                        }
                        function_trans[i].localPosition = new Vector3(function_trans[i].localPosition.x, -1.411969f, function_trans[i].localPosition.z);
                    }
                    else {
                        if (i_2 == 2)
                        {
                            if (i == 0)
                            {
                                function_trans[i].localPosition = new Vector3(-1.698336f, function_trans[i].localPosition.y, function_trans[i].localPosition.z);
                                function_trans[i].localPosition = new Vector3(function_trans[i].localPosition.x, -2.249193f, function_trans[i].localPosition.z);
                            }
                            else {
                                if (i == 1)
                                {
                                    function_trans[i].localPosition = new Vector3(-1.678626f, function_trans[i].localPosition.y, function_trans[i].localPosition.z);
                                    function_trans[i].localPosition = new Vector3(function_trans[i].localPosition.x, -1.427028f, function_trans[i].localPosition.z);
                                }
                            }
                        }
                        else {
                            if (i_2 == 3)
                            {
                                if (i == 0)
                                {
                                    function_trans[i].localPosition = new Vector3(-1.726358f, function_trans[i].localPosition.y, function_trans[i].localPosition.z);
                                    function_trans[i].localPosition = new Vector3(function_trans[i].localPosition.x, -3.393003f, function_trans[i].localPosition.z);
                                }
                                else {
                                    if (i == 1)
                                    {
                                        function_trans[i].localPosition = new Vector3(-1.763305f, function_trans[i].localPosition.y, function_trans[i].localPosition.z);
                                        function_trans[i].localPosition = new Vector3(function_trans[i].localPosition.x, -2.433102f, function_trans[i].localPosition.z);
                                    }
                                    else {
                                        if (i == 2)
                                        {
                                            function_trans[i].localPosition = new Vector3(-1.716036f, function_trans[i].localPosition.y, function_trans[i].localPosition.z);
                                            function_trans[i].localPosition = new Vector3(function_trans[i].localPosition.x, -1.454077f, function_trans[i].localPosition.z);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Note the source field names "w", "h", "scalseX" and "scalseY"; they must
                    // match the keys the records use.
                    New_Menu temp = new New_Menu();
                    temp.x = RuntimeServices.UnboxInt32(Reflect.field(t_temp, "x"));
                    temp.y = RuntimeServices.UnboxInt32(Reflect.field(t_temp, "y"));
                    temp.width = RuntimeServices.UnboxInt32(Reflect.field(t_temp, "w"));
                    temp.height = RuntimeServices.UnboxInt32(Reflect.field(t_temp, "h"));
                    temp.scalex = RuntimeServices.UnboxSingle(Reflect.field(t_temp, "scalseX"));
                    temp.scaley = RuntimeServices.UnboxSingle(Reflect.field(t_temp, "scalseY"));
                    temp.IsCreat = RuntimeServices.UnboxSingle(Reflect.field(t_temp, "IsCreat"));
                    // gameId keeps the id of the last record processed, and that value is what the
                    // check further down reads.
                    gameId = RuntimeServices.UnboxInt32(Reflect.field(t_temp, "id"));
                    // Image slot 3+i gets its "Bg" UV region and scale from this record.
                    Game_Accept_my.Game_set_UV_scale(function_trans[3 + i].FindChild("Bg"), temp.x, temp.y, temp.width, temp.height, temp.scalex, temp.scaley);
                    // This call has to run before the three reads below, which take their values
                    // from Game_Accept_param_my as this call leaves it.
                    Game_Accept_my.on_HxGameMenuAccept_Game_Accept_param(RuntimeServices.UnboxInt32(Reflect.field(t_temp, "id")));
                    temp.Gmenu_type = Game_Accept_my.Game_Accept_param_my.Gmenu_type;
                    temp.Gmenu_id = Game_Accept_my.Game_Accept_param_my.Gmenu_id;
                    temp.Gmenu_insert = Game_Accept_my.Game_Accept_param_my.Gmenu_insert;
                    // Chooses the index passed to on_HxGameMenuAccept_index_pos.
                    int t_ = default(int);
                    // The index is Gmenu_insert when Gmenu_id is not 11 and either IsCreat is
                    // non-zero, or Gmenu_type is 1 with Gmenu_id not 0; every other case gives
                    // Gmenu_insert - 1. For example, type 1, id 0, insert 4 and IsCreat 0 give 3.
                    if (temp.Gmenu_id != 11)
                    {
                        if (temp.IsCreat != 0)
                        {
                            t_ = temp.Gmenu_insert;
                        }
                        else
                        {
                            if (temp.Gmenu_type == 1)
                            {
                                if (temp.Gmenu_id != 0)
                                {
                                    t_ = temp.Gmenu_insert;
                                }
                                else {
                                    t_ = temp.Gmenu_insert - 1;
                                }
                            }
                            else {
                                t_ = temp.Gmenu_insert - 1;
                            }
                        }
                    }
                    else {
                        t_ = temp.Gmenu_insert - 1;
                    }
                    // Id 75 skips the computed index and always uses type 0 and index 10.
                    if (gameId != 75)
                    {
                        temp.Gmenu_V = Game_Accept_my.on_HxGameMenuAccept_index_pos(temp.Gmenu_type, t_);
                    }
                    else {
                        temp.Gmenu_V = Game_Accept_my.on_HxGameMenuAccept_index_pos(0, 10);
                    }
                    // Only filled slots are added, so the list length is min(array_length, 3).
                    New_Menu_trans.Add(temp);
                }
                else {
                    // A slot with no record gets empty text.
                    warp_t_.or_text = string.Empty;
                    warp_t_.fomat_text();
                    // Only y changes on the image slot, so x and z stay as they were.
                    function_trans[3 + i].localPosition = new Vector3(function_trans[3 + i].localPosition.x, -30f, function_trans[3 + i].localPosition.z);
                }
            }
        }
    }
}
