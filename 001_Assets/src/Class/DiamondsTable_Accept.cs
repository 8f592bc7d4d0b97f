/*
 * Runs a prize wheel panel driven by notifications. Each message carries an EventThingsName and an
 * EventParam. Init and Refresh fill the panel's texts, and Init also fills the reward slots.
 * RunResult starts a spin that FixedUpdate plays in two phases: a tag steps over 8 EndTag_T
 * anchors and a ball over 20 GreenPoint_T anchors, first together and speeding up, then each
 * slowing down on its own until it lands on the slot for the winning Index. start_play_animation
 * sets the shared counters and flags, FixedUpdate reads them, and the step methods clear them on
 * landing. When the tag lands, a reward tip and an End event are posted.
 */
using System;
[System.Serializable]
public class DiamondsTable_Accept : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Tag anchors; set_tag_turn indexes 0 to 7, so at least 8 entries are needed.
    /// </summary>
    public UnityEngine.Transform[] EndTag_T ;
    /// <summary>
    /// One slot per reward item, indexed by the item's position in the Items array.
    /// </summary>
    public UnityEngine.Transform[] RewardPic_T ;
    /// <summary>
    /// Ball anchors; set_ball_turn indexes 0 to 19, and get_ball_index maps each reward to one of
    /// them.
    /// </summary>
    public UnityEngine.Transform[] GreenPoint_T ;
    public UnityEngine.Transform FreeTurnTime ;
    public UnityEngine.Transform DiamondsNum ;
    public UnityEngine.Transform Log_T ;
    public UnityEngine.Transform EndSigleTag_T ;
    public UnityEngine.Transform GreenBall_T ;
    public UnityEngine.Transform Slip_T ;
    public UnityEngine.Transform shield_15 ;
    public UnityEngine.Transform Time_Left ;
    public UnityEngine.Transform Start_Time ;
    public UnityEngine.Transform End_Time ;
    public UnityEngine.Transform Turn_Over_Effect ;
    /// <summary>
    /// True while the first, fast phase of the spin runs.
    /// </summary>
    private bool select_start = false ;
    /// <summary>
    /// True during the tag's slow phase, until the tag lands on the winner.
    /// </summary>
    private bool isTagTurnLast = false ;
    /// <summary>
    /// True during the ball's slow phase, until the ball lands on the winner's anchor.
    /// </summary>
    private bool isBallTurnLast = false ;
    private string GetRewardName ;
    /// <summary>
    /// Winning reward index from RunResult. The tag stops on this anchor and the ball on
    /// get_ball_index of it, so only values 0 to 7 can ever match.
    /// </summary>
    private int trunLastNum = 0 ;
    /// <summary>
    /// Tick counter for the first phase, then, after its reset at tick 80, for the tag's slow
    /// phase.
    /// </summary>
    private int time_s = 0 ;
    /// <summary>
    /// Ball steps since the spin started; the remainder mod 20 picks the anchor.
    /// </summary>
    private int turnBallNum = 0 ;
    /// <summary>
    /// Tag steps since the spin started; the remainder mod 8 picks the anchor.
    /// </summary>
    private int turnTagNum = 0 ;
    /// <summary>
    /// Tick counter for the ball's slow phase.
    /// </summary>
    private int time_s1 = 0 ;
    public DiamondsTable_Accept () {}
    /// <summary>
    /// Registers this component as an observer of three notification names.
    /// </summary>
    public virtual void Awake ()
    {
        NotificationCenter.DefaultCenter().AddObserver( this, "on_HxDiamondsTable_init" );
        NotificationCenter.DefaultCenter().AddObserver( this, "DiamondsTable_Start_Turn" );
        NotificationCenter.DefaultCenter().AddObserver( this, "DiamondsTable_Set_Shild_Position" );
    }
    private void DiamondsTable_Set_Shild_Position ( Notification e )
    {
        // Places the shield at a fixed world position.
        shield_15 .position = new UnityEngine.Vector3 ( (float)4.982405f , (float)2.684736f , (float)48 ) ;
    }
    /// <summary>
    /// Handles the panel's commands by EventThingsName; an unrecognised name does nothing.
    /// </summary>
    private void on_HxDiamondsTable_init ( Notification e )
    {
        DiamondsTable_Accept self = (DiamondsTable_Accept) this;
        object type = Reflect .field ( ( e.data ), "EventThingsName");
        if ( Boo.Lang.Runtime.RuntimeServices.EqualityOperator ( (object) (type) , (object) "Show"))
        {
            transform .localPosition = new UnityEngine.Vector3 ( 0 , 0 , 0 ) ;
        }
        else 
        {
            if ( Boo.Lang.Runtime.RuntimeServices.EqualityOperator ( (object) (type) , (object) "Init"))
            {
                // Init moves the tag and ball to local x 100 until a spin places them on an
                // anchor, then fills the texts and the reward slots.
                UnityEngine.Vector3 ee_transform_localPosition = EndSigleTag_T. localPosition;
                ee_transform_localPosition. x = (float)100f;
                EndSigleTag_T. localPosition = ee_transform_localPosition;
                UnityEngine.Vector3 gb_transform_localPosition = GreenBall_T. localPosition;
                gb_transform_localPosition. x = (float)100;
                GreenBall_T. localPosition = gb_transform_localPosition;
                object _data = Reflect.field ( ( e.data ), "EventParam");
                self .common_deal ( (object) _data );
                object item_list = Reflect.field ( (_data ), "Items");
                self .set_reward_list_data ( (object) item_list );
            }
            else 
            {
                if ( Boo.Lang.Runtime.RuntimeServices.EqualityOperator ( (object) (type) , (object) "RunResult"))
                {
                    // RunResult passes the winning item to start the spin.
                    self .start_play_animation ( (object) Reflect .field ( ( e.data ), "EventParam") );
                }
                else 
                {
                    if ( Boo.Lang.Runtime.RuntimeServices.EqualityOperator ( (object) (type) , (object) "Refresh"))
                    {
                        // Refresh rewrites only the texts; the reward slots keep their content.
                        object refresh_data = Reflect .field ( ( e.data ), "EventParam");
                        self .common_deal ( (object) refresh_data );
                    }
                    else 
                    {
                        if ( Boo.Lang.Runtime.RuntimeServices.EqualityOperator ( (object) (type) , (object) "Hide"))
                        {
                            // Hide moves the panel away, drops the click layer to 0 and destroys
                            // the panel's GameObject.
                            transform .localPosition = new UnityEngine.Vector3 ( 1000 , 1000 , 10000 ) ;
                            ClickLayer.NowClickLayer = 0;
                            UnityEngine.MonoBehaviour.Destroy ( (UnityEngine.Object) gameObject );
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Raises the click layer to 1 and writes the counters, tips, times and log. Concatenating with
    /// string.Empty turns LeftCount and PerGold into text whatever their boxed type.
    /// </summary>
    private void common_deal ( object _data )
    {
        ClickLayer.NowClickLayer = 1;
        UnityEngine.TextMesh FreeTurnt_Time_TextMesh = (UnityEngine.TextMesh) FreeTurnTime .GetComponent ( typeof ( UnityEngine.TextMesh) );
        FreeTurnt_Time_TextMesh.text = (string) ( Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)Reflect.field((_data), "LeftCount")) );
        UnityEngine.TextMesh Diamondsnum_TextMesh = (UnityEngine.TextMesh) DiamondsNum .GetComponent ( typeof ( UnityEngine.TextMesh) );
        Diamondsnum_TextMesh.text = (string) ( Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)Reflect.field((_data), "PerGold")) );
        // An empty or null GainTips keeps the previous tip, because set_color_contents skips empty
        // text.
        set_color_contents ( Time_Left , (string) Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field ( (_data ), "GainTips"), typeof(string)) , false ) ;
        UnityEngine.TextMesh startTime_TextMesh = ( UnityEngine.TextMesh ) Start_Time .GetComponent ( "TextMesh" );
        startTime_TextMesh .text = (string) Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect .field ( (_data ), "StartTime"), typeof(string)) ;
        UnityEngine.TextMesh end_time = ( UnityEngine.TextMesh ) End_Time .GetComponent ( "TextMesh" );
        end_time .text = (string) Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect .field ( (_data ), "EndTime"), typeof(string)) ;
        // The log is the only text whose scroll area is resized to fit its height.
        set_color_contents ( Log_T , (string) Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect .field ( (_data ), "Logs"), typeof(string)) , true ) ;
    }
    /// <summary>
    /// Resets all counters so a new spin starts at tick 0 and step 0; the anchors therefore always
    /// follow the same sequence, starting from slot 1. The click layer is 3 while the spin runs.
    /// </summary>
    private void start_play_animation ( object endData )
    {
        trunLastNum = (int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field((endData), "Index"));
        GetRewardName = (string) Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect .field ( (endData ), "Name"), typeof(string)) ;
        select_start = true ;
        time_s = 0 ;
        time_s1 = 0 ;
        turnBallNum = 0 ;
        turnTagNum = 0 ;
        ClickLayer.NowClickLayer = 3;
    }
    /// <summary>
    /// Maps a reward index to its ball anchor, e.g. 0 to 1, 2 to 6, 7 to 19; any value outside 0 to
    /// 7 yields 0.
    /// </summary>
    private int get_ball_index ( int num )
    {
        int ball_index = default(int) ;
        if ( num == 0 ) ball_index = 1 ;
        else if ( num == 1 ) ball_index = 3 ;
        else if ( num == 2 ) ball_index = 6 ;
        else if ( num == 3 ) ball_index = 8 ;
        else if ( num == 4 ) ball_index = 11 ;
        else if ( num == 5 ) ball_index = 13 ;
        else if ( num == 6 ) ball_index = 16 ;
        else if ( num == 7 ) ball_index = 19 ;
        return ball_index;
    }
    /// <summary>
    /// Advances the ball one anchor. num_1 ends up as turnBallNum mod 20: step 23 gives k 1 and
    /// anchor 3, and step 40 leaves num_1 at its default 0.
    /// </summary>
    private void set_ball_turn ()
    {
        DiamondsTable_Accept self = (DiamondsTable_Accept) this;
        turnBallNum += 1 ;
        int k = turnBallNum / (int) 20 ;
        int num_1 = default(int) ;
        if ( turnBallNum > 20 * k )
        {
            if ( k > 0 )
            {
                num_1 = turnBallNum - 20 * k ;
            }
            else 
            {
                num_1 = turnBallNum ;
            }
        }
        self .setBallFinalPosition ( (int) num_1 ) ;
        // In the slow phase, reaching the winner's anchor clears isBallTurnLast, so FixedUpdate
        // stops moving the ball there.
        if ( isBallTurnLast & (int) num_1 == self .get_ball_index ( (int) trunLastNum ) )
        {
            self .setBallFinalPosition ( (int) num_1 ) ;
            isBallTurnLast = false ;
        }
    }
    /// <summary>
    /// Advances the tag one anchor; num_1 is turnTagNum mod 8, e.g. step 58 gives anchor 2.
    /// </summary>
    private void set_tag_turn ()
    {
        DiamondsTable_Accept self = (DiamondsTable_Accept) this;
        turnTagNum += 1 ;
        int k = turnTagNum / (int) 8 ;
        int num_1 = default(int) ;
        if ( turnTagNum > 8 * k )
        {
            if ( k > 0 )
            {
                num_1 = turnTagNum - 8 * k ;
            }
            else 
            {
                num_1 = turnTagNum ;
            }
        }
        self .setTagFinalPosition ( (int) num_1 ) ;
        // The tag landing on the winner ends the spin through animation_over, whether or not the
        // ball has landed yet.
        if ( isTagTurnLast & (int) num_1 == (int) trunLastNum )
        {
            self .setTagFinalPosition ( (int) trunLastNum ) ;
            self .animation_over ( ) ;
        }
    }
    /// <summary>
    /// Clears isTagTurnLast first so the tag stops stepping. It then shows a congratulation tip
    /// with GetRewardName and posts an End event whose EventParam is the string "null".
    /// </summary>
    private void animation_over ()
    {
        isTagTurnLast = false ;
        NotificationCenter.DefaultCenter().PostNotification ( (object) this , "system_tip_show_text" ,  Boo.Lang.Runtime.RuntimeServices.op_Addition("<s:0.048><c:ffff00>恭喜你获得", GetRewardName) );
        haxe.lang.DynamicObject end_data = new haxe.lang.DynamicObject ( ) ;
        Reflect.setField ( end_data, "EventNode", "DiamondsTable" );
        Reflect.setField ( end_data, "EventFrom", "UIDiamondsTable" );
        Reflect.setField ( end_data, "EventThingsName", "End" );
        Reflect.setField ( end_data, "EventParam", "null" );
        NotificationCenter.DefaultCenter().PostNotification ( (object) this , "main_on_event" ,  (object) end_data );
    }
    private void setBallFinalPosition ( int num )
    {
        // Copies the anchor's world position onto the ball.
        UnityEngine.Transform EndPoint_T = (UnityEngine.Transform) GreenPoint_T[num];
        GreenBall_T .position = EndPoint_T .position ;
    }
    private void setTagFinalPosition ( int num )
    {
        // Copies both world position and rotation, so the tag faces the way its anchor does.
        UnityEngine.Transform EndPoint_T = (UnityEngine.Transform) EndTag_T[num];
        EndSigleTag_T .position = EndPoint_T .position ;
        EndSigleTag_T .rotation = EndPoint_T .rotation ;
    }
    /// <summary>
    /// Fills one reward slot per item, so RewardPic_T needs at least as many entries as the array
    /// has.
    /// </summary>
    private void set_reward_list_data ( object e )
    {
        double length = (double) HxArray.getLength(((Array) Boo.Lang.Runtime.RuntimeServices.Coerce(e, typeof(Array))))
        ;
        for (int i = (int) 0; i < length; i++)
        {
            Set_Item_Data ( (int) i , (haxe.lang.DynamicObject) Boo.Lang.Runtime.RuntimeServices.Coerce(HxArray.getChildByIndex(((Array) Boo.Lang.Runtime.RuntimeServices.Coerce(e, typeof(Array))), i), typeof(haxe.lang.DynamicObject)) ) ;
        }
    }
    /// <summary>
    /// Fills a slot's picture, click data, name and count. Child names carry num + 1, so slot 0
    /// uses "DiamondsTable_Turn_Reward_Text1" and "DiamondsTable_reward_num1".
    /// </summary>
    private void Set_Item_Data ( int num , haxe.lang.DynamicObject item_data )
    {
        DiamondsTable_Accept self = (DiamondsTable_Accept) this;
        UnityEngine.Transform EndPoint_T = (UnityEngine.Transform) RewardPic_T[num];
        // Map X and Y select the picture tile for the slot.
        int _X = (int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(Reflect.field((item_data), "Map"), "X"));
        int _Y = (int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(Reflect.field((item_data), "Map"), "Y"));
        pic_position_set ( (UnityEngine.Transform) EndPoint_T , (int) _X , (int) _Y ) ;
        // The slot's click component receives SampleId and Index, for use when the slot is clicked
        // later.
        DiamondsTable_Click_Event pic_item_Js = ( DiamondsTable_Click_Event ) EndPoint_T .GetComponent ( "DiamondsTable_Click_Event" );
        pic_item_Js .set_id ( (string) Reflect .field ( (item_data ), "SampleId") ) ;
        pic_item_Js .set_Index ( (int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field((item_data), "Index")) ) ;
        UnityEngine.Transform text_reward_name = (UnityEngine.Transform) EndPoint_T .FindChild ( Boo.Lang.Runtime.RuntimeServices.op_Addition("DiamondsTable_Turn_Reward_Text", (object)(num + 1)) );
        self .set_color_contents ( text_reward_name , (string) Reflect .field ( (item_data ), "Name") , false ) ;
        UnityEngine.Transform text_reward_num = (UnityEngine.Transform) EndPoint_T .FindChild ( Boo.Lang.Runtime.RuntimeServices.op_Addition("DiamondsTable_reward_num", (object)(num + 1)) );
        self .set_gameobject_text_contents ( text_reward_num , (int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field((item_data), "Num")) ) ;
    }
    /// <summary>
    /// Null or empty text leaves the previous content. With isSetSlip, the scroller is reset to its
    /// first position and its end edge is set to the text's height, so the scroll range fits the
    /// text.
    /// </summary>
    private void set_color_contents ( UnityEngine.Transform CorlorText_T , string text_s , bool isSetSlip )
    {
        ColorTextMain ColorTextMainJs = ( ColorTextMain ) CorlorText_T .GetComponent ( "ColorTextMain" );
        if ( ! string.IsNullOrEmpty ( text_s ) )
        {
            ColorTextMainJs .change_text ( (string) text_s ) ;
        }
        if ( isSetSlip )
        {
            Slip slipMoveEvent = ( Slip ) Slip_T .GetComponent ( "Slip" );
            slipMoveEvent .reset_page_pos ( ) ;
            slipMoveEvent .set_end_edge_pos_dis ( new UnityEngine.Vector3 ( 0 , ColorTextMainJs .FontTotalHeight , 0 ) ) ;
        }
    }
    private void set_gameobject_text_contents ( UnityEngine.Transform text_T , int text_s )
    {
        UnityEngine.TextMesh NumText = null;
        NumText = (UnityEngine.TextMesh) text_T .GetComponent ( "TextMesh" );
        // A positive count is shown at a fixed local y. Zero or a negative count moves the text to
        // y -1000 and leaves its old text in place.
        if ( text_s > 0 )
        {
            float y = 0.7764203f ;
            UnityEngine.Vector3 ee_localPosition = text_T. localPosition;
            ee_localPosition. y = (float)y;
            text_T. localPosition = ee_localPosition;
            NumText.text = (string) ( Boo.Lang.Runtime.RuntimeServices.op_Addition((object)text_s, string.Empty) );
        }
        else 
        {
            int y_1 = - 1000 ;
            UnityEngine.Vector3 ee_localPosition_1 = text_T. localPosition;
            ee_localPosition_1. y = (float)y_1;
            text_T. localPosition = ee_localPosition_1;
        }
    }
    private void pic_position_set ( UnityEngine.Transform obj , int x , int y )
    {
        // Sets the sprite's tile coordinates; set_mesh_uv then applies them to the mesh.
        The_2D_Tile_Sprite_MeshUV sprite2DJs = ( The_2D_Tile_Sprite_MeshUV ) obj .GetComponent ( "The_2D_Tile_Sprite_MeshUV" );
        sprite2DJs .SpriteX = (float) x ;
        sprite2DJs .SpriteY = (float) y ;
        sprite2DJs .set_mesh_uv ( ) ;
    }
    public virtual void FixedUpdate ()
    {
        DiamondsTable_Accept self = (DiamondsTable_Accept) this;
        // Runs only while Und3WindowId.Get_WIN_id() returns 78; otherwise the counters freeze and
        // the spin pauses.
        if ( Und3WindowId.Get_WIN_id() == 78 )
        {
            if ( select_start )
            {
                time_s += 1 ;
                // First phase: both markers step on ticks 9, 18 and 27, then on every tick from 30
                // through 80. That is 54 steps, leaving the tag on anchor 54 mod 8 = 6 and the
                // ball on 54 mod 20 = 14.
                if ( time_s < 30 & time_s % 9 == 0 )
                {
                    self .set_tag_turn ( ) ;
                    self .set_ball_turn ( ) ;
                }
                else 
                {
                    if ( time_s >= 30 )
                    {
                        self .set_tag_turn ( ) ;
                        self .set_ball_turn ( ) ;
                    }
                }
                // At tick 80 the slow phase takes over. time_s restarts from 0, and the tag block
                // below already counts this same tick.
                if ( time_s == 80 )
                {
                    select_start = false ;
                    isBallTurnLast = true ;
                    isTagTurnLast = true ;
                    time_s = 0 ;
                }
            }
            if ( isTagTurnLast )
            {
                time_s += 1 ;
                // The tag steps every 12 ticks, at most 8 times before tick 100. Steps 55 to 62
                // visit all 8 anchors, so Index 2 lands on step 58 at tick 48.
                if ( time_s < 100 & time_s % 12 == 0 )
                {
                    self .set_tag_turn ( ) ;
                }
            }
            if ( isBallTurnLast )
            {
                time_s1 += 1 ;
                // The ball steps every 7 ticks, at most 19 times before tick 140. Steps 55 to 73
                // cover every anchor except 14, which includes all targets of get_ball_index; e.g.
                // Index 2 maps to anchor 6, reached on step 66 at tick 84.
                if ( time_s1 < 140 & time_s1 % 7 == 0 )
                {
                    self .set_ball_turn ( ) ;
                }
            }
        }
    }
    public virtual void Main ()
    {
    }
}
