/*
 * Fills the war status panel from a server reply and then shows it. On WarStatuInit,
 * send_CrossWar_Click_Event writes the race title, chip prices, both fighters' names and heads and
 * the ids each check button needs. It then sets the progress bar, the per-round rows and the lock
 * state of the check buttons from the fight data, posts show on on_WarStatus_Show_Hide and hides
 * loading. WarStatuGuess only locks both check buttons, using the csw_data found by an earlier
 * WarStatuInit.
 */
using System;
using UnityEngine;

[Serializable]
public class WarStatus_Init : MonoBehaviour
{
    private haxe.lang.DynamicObject ev;

    /// <summary>
    /// This is looked up again on each WarStatuInit; the helpers below and the WarStatuGuess branch
    /// read it, so that lookup must run first.
    /// </summary>
    private CrossServerWar_Data csw_data;

    public int chips;
    /// <summary>
    /// title_ball, result_tag, check_btn_T and fightInfoText_T are indexed by round from 0 to 2;
    /// set_init and initTextInfo each touch three entries, so every array needs at least three.
    /// </summary>
    public Transform[] title_ball;
    public Transform[] result_tag;
    public Transform[] check_btn_T;
    public Transform[] fightInfoText_T;

    /// <summary>
    /// These are the full x scale and sprite width of the progress bar; set_progess scales both by
    /// the same fraction, so 0.5 gives about 1.35 and 117.5.
    /// </summary>
    private double totalNums;
    private double progessWidth;

    public WarStatus_Init()
    {
        this.totalNums = 2.7f;
        this.progessWidth = 235;
    }

    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "send_CrossWar_Click_Event");
        this.chips = 1;
    }

    public virtual void send_CrossWar_Click_Event(Notification e)
    {
        WarStatus_Init bar = this;

        // Both check buttons and their GuiButtons are looked up before the event name is tested,
        // so the two child objects must exist even for WarStatuGuess or any other name.
        UnityEngine.Transform check_left_btn = this.transform.Find("WarStatus_Check_Left_Btn");
        UnityEngine.Transform check_right_btn = this.transform.Find("WarStatus_Check_Right_Btn");
        GuiButton left_ti = (GuiButton)check_left_btn.GetComponent(typeof(GuiButton));
        GuiButton right_ti = (GuiButton)check_right_btn.GetComponent(typeof(GuiButton));

        // 战况数据
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "WarStatuInit"))
        {
            // 前期数据
            this.csw_data = ((CrossServerWar_Data)GameObject.Find("CrossServerWar(Clone)").GetComponent(typeof(CrossServerWar_Data)));

            object userInfo = this.csw_data.userInfo;                // 我自己的个人资料
            // EventParam holds racedetail, fightdetail and guessdetail; the round data, fightdata,
            // sits inside fightdetail.
            object messageData = Reflect.field(e.data, "EventParam"); // 服务器数据
            object racedetail = Reflect.field(messageData, "racedetail");
            object fightdetail = Reflect.field(messageData, "fightdetail");
            object guessdetail = Reflect.field(messageData, "guessdetail");            

            object fightdata = Reflect.field(fightdetail, "fightdata");

            // o race
            string thisRaceName = Reflect.field(racedetail, "race") + string.Empty; // 战况标题
            // race becomes a string through + string.Empty, so a missing race gives an empty
            // string; race_type maps it to the title, and the same string is later stored on both
            // check buttons.
            TextMesh titleName_T = (TextMesh)this.transform.Find("WarStatus_Title_Txt").GetComponent(typeof(TextMesh));
            titleName_T.text = this.csw_data.race_type(thisRaceName);

            TextMesh chip_Ticker_One_T = (TextMesh)this.transform.Find("WarStatus_Ticker_01_Text").GetComponent(typeof(TextMesh));
            chip_Ticker_One_T.text = Reflect.field(racedetail, "chiptype1") + "贝里";

            TextMesh chip_Ticker_Two_T = (TextMesh)this.transform.Find("WarStatus_Ticker_02_Text").GetComponent(typeof(TextMesh));
            chip_Ticker_Two_T.text = Reflect.field(racedetail, "chiptype2") + "贝里";


            // 左边玩家信息
            Transform left_player_t = this.transform.Find("WarStatus_Left_HeroHead");
            CrossServerWar_Click_Event left_player_js = (CrossServerWar_Click_Event)left_player_t.GetComponent(typeof(CrossServerWar_Click_Event));
            // The attacker fills the left side and the defender the right; each head's click
            // handler keeps that uid and the war window's transform.
            left_player_js.uid = Reflect.field(fightdetail, "attacker") + string.Empty;// id
            left_player_js.CrossWar_T = GameObject.Find("CrossServerWar(Clone)").transform;

            TextMesh left_hero_name_T = (TextMesh)this.transform.Find("WarStatus_Left_Hero_Name_Text").GetComponent(typeof(TextMesh));
            left_hero_name_T.text = Reflect.field(this.csw_data.getSingleUserInfo(left_player_js.uid), "nickname") + string.Empty;

            // pic_position gives a [u, v] pair, which setMesh_UV applies to the head's mesh.
            int[] left_soul_u_v = bar.pic_position(left_player_js.uid); // 获取头像的位置
            this.csw_data.setMesh_UV(left_player_t, left_soul_u_v[0], left_soul_u_v[1]);


            // 右边玩家信息
            Transform right_player_t = this.transform.Find("WarStatus_Right_HeroHead");
            CrossServerWar_Click_Event right_player_js = (CrossServerWar_Click_Event)right_player_t.GetComponent(typeof(CrossServerWar_Click_Event));
            right_player_js.uid = Reflect.field(fightdetail, "defender") + string.Empty;// id
            right_player_js.CrossWar_T = GameObject.Find("CrossServerWar(Clone)").transform;

            TextMesh right_hero_name_T = (TextMesh)this.transform.Find("WarStatus_Right_Hero_Name_Text").GetComponent(typeof(TextMesh));
            right_hero_name_T.text = Reflect.field(this.csw_data.getSingleUserInfo(right_player_js.uid), "nickname") + string.Empty;

            int[] right_soul_u_v = bar.pic_position(right_player_js.uid); // 获取头像的位置
            this.csw_data.setMesh_UV(right_player_t, right_soul_u_v[0], right_soul_u_v[1]);

            // 设置双方阵营信息
            CrossServerWar_Click_Event leftclick_js = (CrossServerWar_Click_Event)check_left_btn.GetComponent(typeof(CrossServerWar_Click_Event));
            // Each check button gets the race, the fight id unboxed as an int and the fighter it
            // backs: the attacker for the left button and the defender for the right.
            leftclick_js.race = thisRaceName;                   // 赛事id
            leftclick_js.fightId = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(fightdetail, "id"));            // 战斗id
            leftclick_js.guesswinnerId = Reflect.field(fightdetail, "attacker") + string.Empty;  // 战斗者id
            leftclick_js.CrossWar_T = GameObject.Find("CrossServerWar(Clone)").transform;

            CrossServerWar_Click_Event rightclick_js = (CrossServerWar_Click_Event)check_right_btn.GetComponent(typeof(CrossServerWar_Click_Event));
             rightclick_js.race = thisRaceName;
             rightclick_js.fightId = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(fightdetail, "id"));
             rightclick_js.guesswinnerId = Reflect.field(fightdetail, "defender") + string.Empty;
             rightclick_js.CrossWar_T = GameObject.Find("CrossServerWar(Clone)").transform;

             // 设置进度条
             bar.initTextInfo();
            
             object ids = Reflect.field(fightdata, "ids");
                int fightNum = 0;
                // There are three cases. If ids are present, rounds have run, so both buttons go
                // to click layer 1 and are set off. With no ids and no guessdetail the player can
                // guess, so the layer is 2 and the buttons are on. With no ids but a guessdetail,
                // the buttons stay locked at layer 1.
                if (Boo.Lang.Runtime.RuntimeServices.ToBool(ids))// 有数据就等于1或者2或者3
                {
                    left_ti.MyClickLayer = 1;
                    right_ti.MyClickLayer = 1;

                    this.csw_data.Item_Button_Statu(check_left_btn, check_left_btn.Find("WarStatus_Check_Left_BtnTf"), false);// 确保按钮状态是一致的
                    this.csw_data.Item_Button_Statu(check_right_btn, check_right_btn.Find("WarStatus_Check_Right_BtnTf"), false);// 确保按钮状态是一致的

                    // fightNum is the length of ids and stays 0 in the other two cases, so
                    // set_init then hides every round and the loop below does nothing.
                    fightNum = HxArray.getLength((Array)Boo.Lang.Runtime.RuntimeServices.Coerce(ids, typeof(Array)));
                }
                else if (!Boo.Lang.Runtime.RuntimeServices.ToBool(guessdetail)) // 可以竞猜//
                {
                    left_ti.MyClickLayer = 2;
                    right_ti.MyClickLayer = 2;
                    this.csw_data.Item_Button_Statu(check_left_btn, check_left_btn.Find("WarStatus_Check_Left_BtnTf"), true);// 确保按钮状态是一致的
                    this.csw_data.Item_Button_Statu(check_right_btn, check_right_btn.Find("WarStatus_Check_Right_BtnTf"), true);// 确保按钮状态是一致的

                }
                else
                { 
                    // 没有竞猜, 也没有开始
                    left_ti.MyClickLayer = 1;
                    right_ti.MyClickLayer = 1;
                    this.csw_data.Item_Button_Statu(check_left_btn, check_left_btn.Find("WarStatus_Check_Left_BtnTf"), false);// 确保按钮状态是一致的
                    this.csw_data.Item_Button_Statu(check_right_btn, check_right_btn.Find("WarStatus_Check_Right_BtnTf"), false);// 确保按钮状态是一致的
                }


                // For example, fightNum 2 shows the first two rounds, places their check buttons
                // and sets the bar to half.
                bar.set_init(fightNum);

                // winners is read with the same index as ids, so it needs at least fightNum
                // entries.
                object twoWin = Reflect.field(fightdata, "winners") ;

                for (int i = 0; i <fightNum; i++)
                {
                    CrossServerWar_Click_Event cswce_js = (CrossServerWar_Click_Event)check_btn_T[i].GetComponent(typeof(CrossServerWar_Click_Event));
                    // Round i's check button gets its fight id, and row i's time is replaced by
                    // that round's winner nickname.
                    cswce_js.checkFightID = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array)Boo.Lang.Runtime.RuntimeServices.Coerce(ids, typeof(Array)), i));
                    bar.set_win_tag(i, HxArray.getChildByIndex((Array)Boo.Lang.Runtime.RuntimeServices.Coerce(twoWin, typeof(Array)), i) + string.Empty);

                } 

                // 录入数据
                this.ev = new haxe.lang.DynamicObject();
                // show is posted only after every field is filled, and loading is hidden last.
                Reflect.setField(this.ev, "EventThingsName", "show");
                NotificationCenter.DefaultCenter().PostNotification(this, "on_WarStatus_Show_Hide", this.ev);
                this.csw_data.showHideLoading("Hide");
        }
            // 竞猜数据(没有数据, 玩家已经开始猜或者未结束),先设置按钮的状态锁住
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "WarStatuGuess"))
        { 
            // This locks both buttons at click layer 1 and sets them off, leaving the rest of the
            // panel as it was.
            left_ti.MyClickLayer = 1;
            right_ti.MyClickLayer = 1;
            this.csw_data.Item_Button_Statu(check_left_btn, check_left_btn.Find("WarStatus_Check_Left_BtnTf"), false);// 确保按钮状态是一致的
            this.csw_data.Item_Button_Statu(check_right_btn, check_right_btn.Find("WarStatus_Check_Right_BtnTf"), false);// 确保按钮状态是一致的
        }
    }

    /// <summary>
    /// Looks up the soul id for _id and asks set_soul_pic for its [u, v] pair, falling back to a
    /// default pair as described below.
    /// </summary>
    private int[] pic_position(string _id)
    {
        object ob_info = this.csw_data.getSingleUserInfo(_id);
        string soul_id = Reflect.field(ob_info, "soul") + string.Empty;

        int[] u_v = this.csw_data.set_soul_pic(soul_id);

        // 防止找不到相应的头像, 用默认资源 ;
        int[] result = new int[2];
        // result is a new pair of zeros used as the not-found marker; on a match, gender 0 gives
        // [0, 0], and any other gender value, or none, gives [83, 0].
        if (Boo.Lang.Runtime.RuntimeServices.op_Equality(u_v, result)) // 如果没有找到就赋成默认值
        {
            // 如果有这个性别属性的话就是 0 男 1女
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(ob_info, "gender"), 0))
                u_v = new int[2]; // 这里先取成同一个
            else
                u_v = new int[] { 83, 0 };
        }

        return u_v;
    }

    /// <summary>
    /// num values 1, 2 and 3 set the bar to empty, half and full; any other num, such as 0, leaves
    /// the bar unchanged but still updates the rows.
    /// </summary>
    private void set_init(int num)
    {
        // 设置进度条
        if (num == 1)
            this.set_progess(0f);
        else if (num == 2)
            this.set_progess(0.5f);
        else if (num == 3)
            this.set_progess(1f);

        // 设置动态显示按钮是否需要显示
        // 确保长度一致, 后期可以更改显示的界面
        for (int i = 1;i<4;i++)
            if (i <= num)  
            {
                ((Renderer)this.title_ball[i-1].renderer).enabled = true;
                ((Renderer)this.result_tag[i-1].renderer).enabled = true;

                // Rounds up to num show their ball and result tag, and their check button moves to
                // x 4.704478 with y and z kept.
                this.check_btn_T[i - 1].transform.localPosition = new Vector3(4.704478f, this.check_btn_T[i - 1].transform.localPosition.y, this.check_btn_T[i - 1].transform.localPosition.z);
            }
            else
            { 
                ((Renderer)this.title_ball[i-1].renderer).enabled = false ;
                ((Renderer)this.result_tag[i-1].renderer).enabled = false;

                // Later rounds hide both markers and push their check button to x 1000.
                this.check_btn_T[i - 1].transform.localPosition = new Vector3(1000, this.check_btn_T[i - 1].transform.localPosition.y, this.check_btn_T[i - 1].transform.localPosition.z);
            }
    }

    private void initTextInfo()
    {
        for (int i = 0; i < 3; i++)
        {
            TextMesh tm_T = (TextMesh)this.fightInfoText_T[i].GetComponent(typeof(TextMesh));
            // When timerArr is null the rows keep their previous text; otherwise row i shows
            // timerArr[i] plus a fixed suffix, so timerArr needs three entries.
            if (this.csw_data.timerArr != null)
                tm_T.text = this.csw_data.timerArr[i] + "进行";
        }
    }

    private void set_win_tag(int num, string winnerId)
    {
        // Row num gets the nickname from winnerId's user record in place of its time.
        TextMesh tm_T = (TextMesh)this.fightInfoText_T[num].GetComponent(typeof(TextMesh));
        object winner_UserInfo = this.csw_data.getSingleUserInfo(winnerId);
        tm_T.text = Reflect.field(winner_UserInfo, "nickname")+string.Empty;
    }

    public virtual void set_progess(double times)
    {
        UnityEngine.Transform progess_T = this.transform.Find("WarStatus_SlideTap_value");
        The_2D_Tile_Sprite_MeshUV progess_js = (The_2D_Tile_Sprite_MeshUV)progess_T.GetComponent("The_2D_Tile_Sprite_MeshUV");
        // times is a fraction from 0 to 1: the sprite width becomes 235 × times and the x scale
        // 2.7 × times, so the two change together; set_mesh_uv runs after the width is set.
        progess_js.SpriteWidth = (float)(this.progessWidth * times);
        progess_js.set_mesh_uv();

        Vector3 newSclae = progess_T.transform.localScale;
        newSclae.x = (float)(this.totalNums * times);
        progess_T.transform.localScale = newSclae;
    }

    public virtual void Main()
    {
    }
}
