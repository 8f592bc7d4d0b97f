/*
 * Drives the bag reel window from notifications: an Init payload fills six prop slots, Show and
 * Hide play the window animations, and a destroy request plays the hide animation and then removes
 * the window. Init fills slots 3 to 5 from the Condition list first, then slots 0 to 2 from the
 * Reel list, both through HxBagReelAccept_prop. The reel pass stores any Level it finds in
 * level_num. Slot 1 shows a level derived from level_num: the full value when gold_flag is set,
 * half of it otherwise. set_prop_leavel redraws that text when the gold toggle changes, while the
 * three button scripts read gold_flag, flip it, or post events back through the notification
 * centre.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using haxe;
using haxe.lang;
using UnityEngine;
using Enum = System.Enum;
using Math = System.Math;
using String = System.String;

[Serializable]
public class Bag_Reel_Accept : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Prop slot roots indexed by HxBagReelAccept_prop's num: 0 to 2 for reels and 3 to 5 for
    /// conditions, so at least six entries are needed. Each needs Num_Text and Bag_Reel_Prop_button
    /// children, and slots 0 and 1 also need a Level_Text with a bg child.
    /// </summary>
    public UnityEngine.Transform[] Bag_Prop_Trans;

    /// <summary>
    /// Index 0 goes on a condition button with a nonzero amount, index 1 on one with zero amount.
    /// </summary>
    public UnityEngine.Material[] Matrial_p;

    /// <summary>
    /// Chooses the full (true) or halved (false) level for slot 1; it is flipped by the gold button
    /// and sent as EventParam by Bag_Reel_Button_Down_RT.
    /// </summary>
    public bool gold_flag;

    public UnityEngine.Transform select_Trans;

    /// <summary>
    /// Last Level read from a reel entry; it is never reset, so an entry without Level keeps the
    /// previous value.
    /// </summary>
    private int level_num;

    public Bag_Reel_Accept()
    {
    }

    public virtual void Awake()
    {
        // Registers under the names of the two handler methods below.
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBagReelAccept");
        NotificationCenter.DefaultCenter().AddObserver(this, "BagReelAcceptDestroy");
    }

    /// <summary>
    /// Because this is an iterator, none of the body runs until the enumerator is advanced, so Init
    /// and Show also happen only then. Only Hide pauses, for the length of the Windows_Hide clip,
    /// before the teardown.
    /// </summary>
    public virtual System.Collections.IEnumerator on_HxBagReelAccept(Notification e)
    {
        object my_string = Reflect.field(e.data, "EventThingsName");
        if (RuntimeServices.EqualityOperator(my_string, "Init"))
        {
            object obj3 = Reflect.field(e.data, "EventParam");
            if (!(obj3 is haxe.lang.DynamicObject))
            {
                obj3 = RuntimeServices.Coerce(obj3, typeof(haxe.lang.DynamicObject));
            }
            on_HxBagReelAccept_Init((haxe.lang.DynamicObject) obj3);
        }
        else
        {
            if (RuntimeServices.EqualityOperator(my_string, "Show"))
            {
                // Show raises the click layer to 3 while the window is open; both teardown paths
                // set it back to 1.
                ClickLayer.NowClickLayer = 3;
                Animation animation = this.animation;
                animation.Play("Windows_Show");
            }
            else
            {
                if (RuntimeServices.EqualityOperator(my_string, "Hide"))
                {
                    Animation animation1 = this.animation;
                    animation1.Play("Windows_Hide");
                    // Waiting for the clip means the window is destroyed only after the hide
                    // animation has finished.
                    yield return new WaitForSeconds(this.animation["Windows_Hide"].clip.length);
                    ClickLayer.NowClickLayer = 1;
                    DestroyImmediate(GameObject.Find("Bag_Reel(Clone)"));
                    Und3WindowId.SetId(Und3WindowId.Get_WIN_id(), 7);
                }
            }
        }
    }

    /// <summary>
    /// Same teardown as the Hide branch, reached when the close button posts with no data; e is not
    /// read.
    /// </summary>
    private System.Collections.IEnumerator BagReelAcceptDestroy(Notification e)
    {
        Animation animation = this.animation;
        animation.Play("Windows_Hide");
        yield return new WaitForSeconds(this.animation["Windows_Hide"].clip.length);
        ClickLayer.NowClickLayer = 1;
        DestroyImmediate(GameObject.Find("Bag_Reel(Clone)"));
        Und3WindowId.SetId(Und3WindowId.Get_WIN_id(), 7);
    }

    /// <summary>
    /// Redraws only slot 1's level text from the stored level_num, treating the slot as filled when
    /// its look button holds an index of 0 or more. flag true shows the full level. flag false
    /// shows level_num / 2 with integer division, so level 5 gives "+2" and level 1 gives 0, which
    /// clears the text. The true branch leaves bg's z as it was.
    /// </summary>
    public virtual void set_prop_leavel(bool flag)
    {
        UnityEngine.TextMesh level_txt = (UnityEngine.TextMesh) Bag_Prop_Trans[1].FindChild("Level_Text").GetComponent(typeof(UnityEngine.TextMesh));
        Transform level_bg = Bag_Prop_Trans[1].FindChild("Level_Text").Find("bg");
        Bag_Reel_Look_Button_Down_RT btnDown = (Bag_Reel_Look_Button_Down_RT) Bag_Prop_Trans[1].FindChild("Bag_Reel_Prop_button").GetComponent("Bag_Reel_Look_Button_Down_RT");
        var index = btnDown.get_param();
        if((index) >= 0)
        {
            if(flag)
            {
                level_txt.text = RuntimeServices.op_Addition("+", this.level_num);
            }
            else
            {
                if((this.level_num / 2) != 0)
                {
                    level_txt.text = RuntimeServices.op_Addition("+", (this.level_num / 2));
                    var z = 0.1000001f;
                    var v3 = level_bg.localPosition;
                    v3.z = z;
                    level_bg.localPosition = v3;
                }
                else
                {
                    level_txt.text = String.Empty;
                    var z = 1000;
                    var v3 = level_bg.localPosition;
                    v3.z = z;
                    level_bg.localPosition = v3;
                }
            }
        }
        else
        {
            level_txt.text = String.Empty;
            var z = 1000;
            var v3 = level_bg.localPosition;
            v3.z = z;
            level_bg.localPosition = v3;
        }
    }

    /// <summary>
    /// Fills slot num from one entry. flag true marks a condition entry (material, prop button
    /// index, "amount/NeedNum" text). flag false marks a reel entry (look button index, count text,
    /// and level texts for slots 0 and 1). Both kinds then set the button's sprite from Map's X and
    /// Y.
    /// </summary>
    public virtual void HxBagReelAccept_prop(int num, haxe.lang.DynamicObject _v, bool flag)
    {
        object acc = Reflect.field(_v, "Map");
        if (!(acc is haxe.lang.DynamicObject))
        {
            acc = RuntimeServices.Coerce(acc, typeof(haxe.lang.DynamicObject));
        }
        haxe.lang.DynamicObject haxe_map = (haxe.lang.DynamicObject) acc;
        int haxe_amount = RuntimeServices.UnboxInt32(Reflect.field(_v, "Amount"));
        UnityEngine.TextMesh num_txt = (UnityEngine.TextMesh) Bag_Prop_Trans[num].FindChild("Num_Text").GetComponent(typeof(UnityEngine.TextMesh));
        Transform func_btn = Bag_Prop_Trans[num].FindChild("Bag_Reel_Prop_button");
        Bag_Reel_Look_Button_Down_RT funcBtnDown = null;
        if (flag)
        {
            // The material records whether any amount is held.
            if (haxe_amount != 0)
            {
                ((UnityEngine.MeshRenderer) func_btn.GetComponent(typeof(UnityEngine.MeshRenderer))).renderer.material = this.Matrial_p[0];
            }
            else
            {
                ((UnityEngine.MeshRenderer) func_btn.GetComponent(typeof(UnityEngine.MeshRenderer))).renderer.material = this.Matrial_p[1];
            }
            Bag_Reel_Prop_Button_Down_RT funcBtnDown2 = (Bag_Reel_Prop_Button_Down_RT) func_btn.GetComponent("Bag_Reel_Prop_Button_Down_RT");
            funcBtnDown2.set_param(RuntimeServices.UnboxInt32(Reflect.field(_v, "Index")));
            // Both branches give the same form: Amount 2 with NeedNum 5 shows "2/5", and Amount 0
            // shows "0/5".
            if (haxe_amount != 0)
            {
                num_txt.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(String.Empty, haxe_amount), "/"), Reflect.field(_v, "NeedNum"));
            }
            else
            {
                num_txt.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("0", "/"), Reflect.field(_v, "NeedNum"));
            }
        }
        else
        {
            funcBtnDown = (Bag_Reel_Look_Button_Down_RT) func_btn.GetComponent("Bag_Reel_Look_Button_Down_RT");
            funcBtnDown.set_param(RuntimeServices.UnboxInt32(Reflect.field(_v, "Index")));
            // With NeedNum present, the text is "amount/need" even at zero. Without it, a zero
            // amount shows nothing and any other amount shows the bare count.
            if (Reflect.hasField(_v, "NeedNum"))
            {
                string needNumString = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(String.Empty, haxe_amount), "/"), Reflect.field(_v, "NeedNum"));
                num_txt.text = needNumString;
            }
            else if (haxe_amount != 0)
            {
                num_txt.text = RuntimeServices.op_Addition(String.Empty, haxe_amount);
            }
            else
            {
                num_txt.text = String.Empty;
            }
            // The Level text always goes on slot 0, whichever num is being filled. level_num is
            // updated here for the slot 1 logic below and for set_prop_leavel.
            if (Reflect.hasField(_v, "Level"))
            {
                UnityEngine.TextMesh ReelLevel_txt = (UnityEngine.TextMesh) Bag_Prop_Trans[0].FindChild("Level_Text").GetComponent(typeof(UnityEngine.TextMesh));
                Transform ReelLevel_bg = Bag_Prop_Trans[0].FindChild("Level_Text").Find("bg");
                level_num = RuntimeServices.UnboxInt32(Reflect.field(_v, "Level"));
                if (this.level_num != 0)
                {
                    ReelLevel_txt.text = RuntimeServices.op_Addition("+", Reflect.field(_v, "Level"));
                    var z = 0.1000001f;
                    var v3 = ReelLevel_bg.localPosition;
                    v3.z = z;
                    ReelLevel_bg.localPosition = v3;
                }
                else
                {
                    ReelLevel_txt.text = String.Empty;
                    var z = 1000;
                    var v3 = ReelLevel_bg.localPosition;
                    v3.z = z;
                    ReelLevel_bg.localPosition = v3;
                }
            }
            // Slot 1 shows a derived level only when level_num is nonzero and the entry's Index is
            // not -1; with gold_flag off, level 4 shows "+2".
            if (((num) == 1))
            {
                UnityEngine.TextMesh DropLevel_txt = (UnityEngine.TextMesh) Bag_Prop_Trans[1].FindChild("Level_Text").GetComponent(typeof(UnityEngine.TextMesh));
                Transform DropLevel_bg = Bag_Prop_Trans[1].FindChild("Level_Text").Find("bg");
                if ((((this.level_num) != 0) && !RuntimeServices.EqualityOperator(Reflect.field(_v, "Index"), -1)))
                {
                    if (this.gold_flag)
                    {
                        DropLevel_txt.text = RuntimeServices.op_Addition("+", this.level_num);
                    }
                    else
                    {
                        if ((this.level_num / 2) != 0)
                        {
                            DropLevel_txt.text = RuntimeServices.op_Addition("+", (this.level_num / 2));
                            var z = 0.1000001f;
                            var v3 = DropLevel_bg.localPosition;
                            v3.z = z;
                            DropLevel_bg.localPosition = v3;
                        }
                        else
                        {
                            DropLevel_txt.text = String.Empty;
                            var z = 1000;
                            var v3 = DropLevel_bg.localPosition;
                            v3.z = z;
                            DropLevel_bg.localPosition = v3;
                        }
                    }
                }
                else
                {
                    DropLevel_txt.text = String.Empty;
                    var z = 1000;
                    var v3 = DropLevel_bg.localPosition;
                    v3.z = z;
                    DropLevel_bg.localPosition = v3;
                }
            }
        }
        // Runs for both entry kinds. The button must carry a The_2D_Tile_Sprite_MeshUV component,
        // and Map must hold X and Y.
        The_2D_Tile_Sprite_MeshUV module = (The_2D_Tile_Sprite_MeshUV) func_btn.GetComponent("The_2D_Tile_Sprite_MeshUV");
        module.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(haxe_map, "X"));
        module.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(haxe_map, "Y"));
        module.set_mesh_uv();
    }

    /// <summary>
    /// Fills the window from an Init payload holding GoldNum, a Condition list and a Reel list,
    /// reading three entries from each list.
    /// </summary>
    public virtual void on_HxBagReelAccept_Init(haxe.lang.DynamicObject _v)
    {
        int n = 0;
        object condition = Reflect.field(_v, "Condition");
        object reel;
        // Places the selection marker to match gold_flag.
        if (this.gold_flag)
        {
            var z = (-0.131409f);
            var v3 = this.select_Trans.transform.localPosition;
            v3.y = z;
            this.select_Trans.transform.localPosition = v3;
        }
        else
        {
            var z = (-30f);
            var v3 = this.select_Trans.transform.localPosition;
            v3.y = z;
            this.select_Trans.transform.localPosition = v3;
        }
        ((UnityEngine.TextMesh) GameObject.Find("Strengthen_frame_right_gold_txt").GetComponent(typeof(UnityEngine.TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("花费", Reflect.field(_v, "GoldNum")), "钻石100%继承强化等级（不继承神化等级）");
        // Conditions go to slots 3, 4 and 5.
        for (n = 0; (n < 3); n++)
        {
            object conditionArray = condition;
            if (!(condition is Array))
            {
                conditionArray = RuntimeServices.Coerce(conditionArray, typeof(Array));
            }
            object conditionItem = HxArray.getChildByIndex((Array) conditionArray, n);
            if (!(conditionItem is haxe.lang.DynamicObject))
            {
                conditionItem = RuntimeServices.Coerce(conditionItem, typeof(haxe.lang.DynamicObject));
            }
            HxBagReelAccept_prop((n + 3), (haxe.lang.DynamicObject) conditionItem, true);
        }
        reel = Reflect.field(_v, "Reel");
        // Reels fill slots 0, 1 and 2 in that order, so a Level from slot 0's entry is already in
        // level_num when slot 1 is drawn, unless slot 1's own entry carries one.
        for (n = 0; (n < 3); n++)
        {
            object reelArray = reel;
            if (!(reel is Array))
            {
                reelArray = RuntimeServices.Coerce(reelArray, typeof(Array));
            }
            object reelItem = HxArray.getChildByIndex((Array) reelArray, n);
            if (!(reelItem is haxe.lang.DynamicObject))
            {
                reelItem = RuntimeServices.Coerce(reelItem, typeof(haxe.lang.DynamicObject));
            }
            HxBagReelAccept_prop(n, (haxe.lang.DynamicObject) reelItem, false);
        }
    }

    public virtual void Main()
    {
    }
}
