/*
 * Drives the VIP prize wheel from on_HxVipTable_init messages. Init fills the reward slots, the
 * free-turn count and the log; RunResult stores the winning index and name and starts a spin; VIP
 * shows the bar; and Hide destroys the wheel. FixedUpdate then steps a tag around 8 slots and a
 * ball around 20 dots, first in a fast phase and then in slow phases that end when each piece
 * reaches the winner. When the tag lands, animation_over shows the prize tip, waits, spawns an
 * effect and posts an End event.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class VipTable_Accept : MonoBehaviour
{
    public Transform[] EndTag_T;
    public Transform[] RewardPic_T;
    public Transform[] GreenPoint_T;
    public Transform FreeTurnTime;
    public Transform Log_T;
    public Transform EndSigleTag_T;
    public Transform GreenBall_T;
    public Transform Slip_T;
    public Transform Vip_T;
    public Transform shield_15;
    public Transform Turn_Over_Effect;
    /// <summary>
    /// select_start marks the fast phase; isTagTurnLast and isBallTurnLast mark each piece's slow
    /// phase, which ends when that piece reaches the winner.
    /// </summary>
    private bool select_start;
    private bool isTagTurnLast;
    private bool isBallTurnLast;
    private string GetRewardName;
    /// <summary>
    /// trunLastNum is the winning slot index from the RunResult payload; the tag can only stop on
    /// it if it is 0 to 7, and the ball's target is get_ball_index of it.
    /// </summary>
    private int trunLastNum;
    /// <summary>
    /// time_s counts FixedUpdate ticks of the fast phase and then, after a reset, of the tag's slow
    /// phase; time_s1 counts the ball's slow phase.
    /// </summary>
    private int time_s;
    /// <summary>
    /// turnBallNum and turnTagNum count steps since the spin started; the current dot or slot is
    /// that count modulo 20 or 8.
    /// </summary>
    private int turnBallNum;
    private int turnTagNum;
    private int time_s1;

    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxVipTable_init");
        NotificationCenter.DefaultCenter().AddObserver(this, "VipTable_Start_Turn");
        NotificationCenter.DefaultCenter().AddObserver(this, "DiamondsTable_Set_Shild_Position");
    }

    private void DiamondsTable_Set_Shild_Position(Notification e)
    {
        ((Transform) this.shield_15).position = new Vector3((float) 4.982405f, (float) 2.684736f, (float) 48);
        return;
    }

    private void on_HxVipTable_init(Notification e)
    {

        // Get the event name from the message payload.
        object a = Reflect.field(e.data, "EventThingsName");

        // Show the turntable.
        if (object.Equals(a, "Show"))
        {
            transform.localPosition = new Vector3(0, 0, 0); // Place the turntable in the visible area.
        }

        // Entry into the main VIP turntable.
        else if (object.Equals(a, "Init"))
        {
            ClickLayer.NowClickLayer = 1;
            object b;
            TextMesh g;
            object i;
            int j = 100;
            // The tag and ball keep their y and z but get local x 100 until the first spin step
            // puts them on a slot and a dot.
            Vector3 n = (Vector3) this.EndSigleTag_T.localPosition;
            int p;
            Vector3 r;
            float t;
            n.x = (float) (t = (float)j);
            Vector3 v;
            ((Transform) this.EndSigleTag_T).localPosition = (Vector3) (v = n);
            p = 100;
            r = (Vector3) this.GreenBall_T.localPosition;
            float w;
            r.x = (float) (w = (float)p);
            Vector3 x;
            ((Transform) this.GreenBall_T).localPosition = (Vector3) (x = r);
            // EventParam must carry Count, Items and Logs; Count is appended to a fixed label for
            // the free-turn text.
            b = Reflect.field(e.data, "EventParam");
            g = (TextMesh) ((Component) this.FreeTurnTime).GetComponent(typeof(TextMesh));
            g.text = RuntimeServices.op_Addition("免费次数：", Reflect.field(b, "Count"));
            i = Reflect.field(b, "Items");
            // Items fills the reward slots in order, then the log is set with isSetSlip true so
            // the scroll area is sized to the log text.
            this.set_reward_list_data(i);
            ((VipTable_Accept) this).set_color_contents(this.Log_T, (string) RuntimeServices.Coerce(Reflect.field(b, "Logs"), typeof(string)), true);
        }

        // The server has chosen the winning element.
        else if (object.Equals(a, "RunResult"))
        {
            // Start spinning toward the result.
            this.start_play_animation(Reflect.field(e.data, "EventParam"));
        }

        // Show VIP bar.
        else if (object.Equals(a, "VIP"))
        {
            ClickLayer.NowClickLayer = 2;
            this.Vip_T.localPosition = new Vector3(0, 0, 8);
        }

        // Hide the turntable.
        else if (object.Equals(a, "Hide"))
        {
            transform.localPosition = new Vector3(1000, 1000, 10000);
            ClickLayer.NowClickLayer = 0;
            // The whole wheel object is destroyed, not just moved away, and the click layer
            // returns to 0.
            UnityEngine.Object.Destroy(((Component) this.transform).gameObject);
        }
        return;
    }

    /// <summary>
    /// Turn selection.
    /// </summary>
    /// <param name="endData"></param>
    private void start_play_animation(object endData)
    {
        // Get the index of the winning element in the wheel.
        this.trunLastNum = RuntimeServices.UnboxInt32(Reflect.field(endData, "Index"));
        // Name may arrive as a non-string and is coerced; it is shown in the prize tip when the
        // tag stops.
        var getName = Reflect.field(endData, "Name");
        this.GetRewardName = getName is string ? (string) getName : (string) RuntimeServices.Coerce(getName, typeof(string));

        // All counters restart, so the first step of each spin moves the tag to slot 1 and the
        // ball to dot 1 from wherever they were left.
        this.select_start = true;
        this.time_s = 0;
        this.time_s1 = 0;
        this.turnBallNum = 0;
        this.turnTagNum = 0;
        ClickLayer.NowClickLayer = 3;
        return;
    }

    /// <summary>
    /// Get the dot index that belongs to a wheel element.
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    private int get_ball_index(int num)
    {
        // Maps wheel slots 0 to 7 onto dot indexes; for example, slot 2 gives dot 6, and any other
        // value falls through to dot 0.
        int a =0;
        switch (num)
        {
        case 0:
            a = 1;
            break;
        case 1:
            a = 3;
            break;
        case 2:
            a = 6;
            break;
        case 3:
            a = 8;
            break;
        case 4:
            a = 11;
            break;
        case 5:
            a = 13;
            break;
        case 6:
            a = 16;
            break;
        case 7:
            a = 19;
            break;
        }
        return a;
    }

    /// <summary>
    /// Spin the "selection" ball on the turntable.
    /// </summary>
    private void UpdateBallTurnState()
    {
        var _this = this;
        turnBallNum++;
        // b is turnBallNum modulo 20: at 25, a is 1 and b is 5; at exactly 20 the test fails and b
        // stays 0.
        int a = turnBallNum / 20;

        int b = 0;
        if (turnBallNum > 20 * a)
        {
            if (a > 0)
            {
                b = turnBallNum - 20 * a;
            }
            else
            {
                b = turnBallNum;
            }
        }
        // Move the ball to the next dot.
        _this.setBallFinalPosition(b);

        // In the slow phase the ball stops once the current dot matches the winner's dot; clearing
        // isBallTurnLast ends further ball steps in FixedUpdate.
        if (isBallTurnLast)
        {
            // Move the ball to the last dot.
            if (b == _this.get_ball_index(trunLastNum))
            {
                _this.setBallFinalPosition(b);
                isBallTurnLast = false;
            }
        }
    }

    /// <summary>
    /// Spin the "tag" on the turntable.
    /// </summary>
    private void UpdateTagTurnState()
    {
        var _this = this;
        turnTagNum++;
        // This is the same wrap over 8 slots: turnTagNum 8 gives slot 0, and 11 gives slot 3.
        int a = turnTagNum / 8;

        int b = 0;
        if (turnTagNum > 8 * a)
        {
            if (a > 0)
            {
                b = turnTagNum - 8 * a;
            }
            else
            {
                b = turnTagNum;
            }
        }
        // Move the tag to the next slot.
        _this.setTagFinalPosition(b);

        if (isTagTurnLast)
        {
            // When the tag reaches the winning slot in its slow phase, animation_over is started;
            // it clears isTagTurnLast before its first wait, so this branch runs once.
            if (b == trunLastNum)
            {
                // Move the tag to the winning element.
                _this.setTagFinalPosition(trunLastNum);

                // Initiate end of turn.
                StartCoroutine_Auto(_this.animation_over());
            }
        }
        return;
    }

    /// <summary>
    /// Final animation for the turntable.
    /// </summary>
    /// <returns></returns>
    private IEnumerator animation_over()
    {
        // This runs before the first yield, which StartCoroutine executes at once, so FixedUpdate
        // stops stepping the tag from the next tick.
        this.isTagTurnLast = false;
        NotificationCenter.DefaultCenter().PostNotification((object) this, "system_tip_show_text", (object)RuntimeServices.op_Addition("<s:0.048><c:ffff00>恭喜你获得", ((object) this.GetRewardName)));
        // The tip is a fixed markup prefix plus the reward name; the effect and the End event
        // follow 2.5 seconds later.
        yield return (object) new WaitForSeconds((float) 2.5f);
        UnityEngine.Object.Instantiate((UnityEngine.Object) this.Turn_Over_Effect);
        var ev = new haxe.lang.DynamicObject();
        Reflect.setField(ev, "EventNode", "VipTable");
        Reflect.setField(ev, "EventFrom", "UIVipTable");
        Reflect.setField(ev, "EventThingsName", "End");
        Reflect.setField(ev, "EventParam", "null");
        NotificationCenter.DefaultCenter().PostNotification((object) this, "main_on_event", ev);
    }

    /// <summary>
    /// Move the ball to the given dot.
    /// </summary>
    /// <param name="num"></param>
    private void setBallFinalPosition(int num)
    {
        // num must be within GreenPoint_T; the wrap in UpdateBallTurnState keeps it in 0 to 19, so
        // the array needs at least 20 entries.
        Transform a = this.GreenPoint_T[num] as Transform;
        ((Transform) this.GreenBall_T).position = (Vector3) a.position;
        return;
    }

    /// <summary>
    /// Move the tag to the given slot.
    /// </summary>
    /// <param name="num"></param>
    private void setTagFinalPosition(int num)
    {
        // This copies both world position and rotation, so the tag takes each slot marker's
        // orientation; the wrap keeps num in 0 to 7.
        Transform a = this.EndTag_T[num] as Transform;
        var transform = EndSigleTag_T;
        transform.position = a.position;
        transform.rotation = a.rotation;
        return;
    }

    /// <summary>
    /// Initialize turntable elements to represent real rewards.
    /// </summary>
    /// <param name="e"></param>
    private void set_reward_list_data(object e)
    {
        // Items may arrive as another array type and is coerced; item d goes to slot d, so
        // RewardPic_T needs at least as many entries as there are items.
        Array a = (Array) (e is Array ? e : RuntimeServices.Coerce(e, typeof(Array)));
        double b = HxArray.getLength(a);
        for (int d = 0; d < b; d++)
        {
            object p = HxArray.getChildByIndex(a, d);
            this.Set_Item_Data(d, (haxe.lang.DynamicObject) (p is haxe.lang.DynamicObject ? p : RuntimeServices.Coerce(p, typeof(haxe.lang.DynamicObject))));
        }
        return;
    }

    /// <summary>
    /// Populate the turntable.
    /// </summary>
    /// <param name="num"></param>
    /// <param name="item_data"></param>
    private void Set_Item_Data(int num, haxe.lang.DynamicObject item_data)
    {
        var _this = this;
        Transform a = (Transform) this.RewardPic_T[num] as Transform;
        object b = Reflect.field(item_data, "Map");
        var map_x = RuntimeServices.UnboxInt32(Reflect.field(b, "X"));
        var map_y = RuntimeServices.UnboxInt32(Reflect.field(b, "Y"));
        _this.pic_position_set(a, map_x, map_y);

        // The slot's click handler gets the item's SampleId, which is sent as EventParam when that
        // slot is clicked as CheckInfo, and also gets its Index.
        VipTable_Click_Event i = (VipTable_Click_Event) a.GetComponent("VipTable_Click_Event");
        i.set_id((string) RuntimeServices.Coerce(Reflect.field(item_data, "SampleId"), typeof(string)));
        i.set_Index(RuntimeServices.UnboxInt32(Reflect.field(item_data, "Index")));

        // Name adjustments.
        Transform j = a.FindChild(RuntimeServices.op_Addition("VipTable_Turn_Reward_Text", num + 1));
        // Child names carry the 1-based slot number, so slot 0 looks for
        // VipTable_Turn_Reward_Text1; the name text does not resize the scroll area.
        _this.set_color_contents(j, (string) RuntimeServices.Coerce(Reflect.field(item_data, "Name"), typeof(string)), false);

        // Quantity adjustments.
        Transform n = a.FindChild(RuntimeServices.op_Addition("TaskRewardPage_reward_num", num + 1));
        // A Num of 0 or less hides the quantity label rather than showing 0.
        _this.set_gameobject_text_contents(n, RuntimeServices.UnboxInt32(Reflect.field(item_data, "Num")));
        return;
    }

    /// <summary>
    /// Set various types of text.
    /// </summary>
    /// <param name="CorlorText_T"></param>
    /// <param name="text_s"></param>
    private void set_color_contents(Transform CorlorText_T, string text_s, bool isSetSlip)
    {
        var a = (ColorTextMain) CorlorText_T.GetComponent("ColorTextMain");
        if (!string.IsNullOrEmpty(text_s))
        {
            a.change_text(text_s);
        }
        if (isSetSlip)
        {
            var b = (Slip) this.Slip_T.GetComponent(typeof(Slip));
            b.reset_page_pos();
            // The page position is reset, then FontTotalHeight is read after the text change and
            // used as the scroll end edge.
            b.set_end_edge_pos_dis(new Vector3(0, a.FontTotalHeight, 0));
        }
        return;
    }


    private void set_gameobject_text_contents(Transform text_T, int text_s)
    {
        TextMesh a = null;
        a = (TextMesh) text_T.GetComponent(typeof(TextMesh));
        // A positive count puts the label at a fixed local y and writes the number; otherwise the
        // label is moved to y -1000 and its text is left unchanged.
        if (text_s > 0)
        {
            float b = 0.7764203f;
            var e = text_T.localPosition;
            e.y = (float) b;
            text_T.localPosition = e;
            a.text = text_s + string.Empty;
        }
        else
        {
            int g = -1000;
            var i = text_T.localPosition;
            i.y = (float) g;
            text_T.localPosition = i;
        }
        return;
    }


    private void pic_position_set(Transform obj, int x, int y)
    {
        var a = (The_2D_Tile_Sprite_MeshUV) obj.GetComponent("The_2D_Tile_Sprite_MeshUV");
        a.SpriteX = x;
        a.SpriteY = y;
        a.set_mesh_uv();
        return;
    }

    public virtual void FixedUpdate()
    {
        VipTable_Accept _ = this;
        if (Und3WindowId.Get_WIN_id() == 77)
        {
            if (this.select_start)
            {
                _.time_s++;
                // In the fast phase, ticks 9, 18 and 27 step both pieces, then every tick from 30
                // to 80 does, for 54 steps in all.
                if (time_s < 30 && time_s % 9 == 0)
                {
                    _.UpdateTagTurnState();
                    _.UpdateBallTurnState();
                }
                else if (time_s >= 30)
                {
                    _.UpdateTagTurnState();
                    _.UpdateBallTurnState();
                }
                // At tick 80 both slow phases begin and time_s restarts; the tag block below then
                // counts it to 1 on this same tick.
                if (time_s == 80)
                {
                    this.select_start = false;
                    this.isBallTurnLast = true;
                    this.isTagTurnLast = true;
                    this.time_s = 0;
                }
            }
            if (isTagTurnLast)
            {
                _.time_s++;
                // The tag steps every 12 ticks below 100, so it takes at most 8 slow steps.
                if (_.time_s < 100 && _.time_s % 12 == 0)
                {
                    _.UpdateTagTurnState();
                }
            }
            if (isBallTurnLast)
            {
                _.time_s1++;
                // The ball steps every 7 ticks below 140, at most 19 slow steps; time_s1 is reset
                // only when a spin starts.
                if (_.time_s1 < 140 && _.time_s1 % 7 == 0)
                {
                    _.UpdateBallTurnState();
                }
            }
        }
        return;
    }

}
