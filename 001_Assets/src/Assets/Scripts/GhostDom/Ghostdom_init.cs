/*
 * Drives a chapter-based stage window: it listens for two notifications, reads each payload's
 * fields by dynamic lookup and writes the values into text meshes, sprite coordinates, button
 * click layers and the positions of panel transforms. The close handler opens or tears down the
 * window, while the init handler dispatches on EventThingsName to refresh the chapter view, the
 * reward list, the ranking, the tip panels or the entry counters. Every chapter refresh goes
 * through commom_set, which updates the level reward box, the arrow buttons and the eight stage
 * items. The inprogress flag saved on Init is reused by later TurnPage refreshes, and drag_T's
 * Slip is fetched in Awake before any handler uses it.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class Ghostdom_init : MonoBehaviour
{
    public Transform drag_T;//地块拖拽
    public Transform Drag_T1;//地块拖拽1
    public Transform current_reward_t;
    public Transform current_t;
    public Transform star_level_t;//获得总星级
    public Transform levelRewardBox_T;
    public Transform levelRewardBox_State;
    public Transform starsRewardBox_State;
    public Transform tips_t;
    public Transform rewar_list_t;
    public Transform rank_T;//排行榜 背景
    public Transform rank_cut_T;//排行榜切换
    public Transform rank_txt;
    public Transform enter_num_t;
    public Transform buy_num_t;
    public Transform left_btn_T;
    public Transform right_btn_T;
    public Transform rewardTips_T;
    public Transform[] item_T;
    public Transform[] rewardListItem;
    public Material[] materials;
    /// <summary>
    /// Set to 1 by commom_set only when the current chapter's reward can be drawn and has not been;
    /// set back to 0 in every other case and after ReceiveLayerReward.
    /// </summary>
    public int isGetlayerReward;

    private Ghostdom_Click_Event left_btn_js;
    private Ghostdom_Click_Event right_btn_js;
    /// <summary>
    /// Slip on drag_T, fetched in Awake; reset on Show and on TurnPage.
    /// </summary>
    private Slip _slip;
    /// <summary>
    /// Slip on Drag_T1, fetched in Start.
    /// </summary>
    private Slip _slip1;
    /// <summary>
    /// Remaining entry count from the last Init or BuyCount payload; the same value is written to
    /// enter_num_t.
    /// </summary>
    public float enterNum;
    /// <summary>
    /// Copy of the payload's inprogress flag from the last Init; set_middle_data reads it for every
    /// stage item, including on TurnPage refreshes that don't resend it.
    /// </summary>
    private bool istip;

    public virtual void  Awake()
    {
        // Each registered name matches a private handler below; the arrow buttons'
        // Ghostdom_Click_Event components are cached here for set_left_right_btn_state.
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGhostlandsShowClose");
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGhostlands_Init");

        left_btn_js = (Ghostdom_Click_Event)left_btn_T.GetComponent("Ghostdom_Click_Event");
        right_btn_js = (Ghostdom_Click_Event)right_btn_T.GetComponent("Ghostdom_Click_Event");
        _slip = (Slip)drag_T.GetComponent(typeof(Slip));

        isGetlayerReward = 0;
    }
    public virtual void  Start()
    {
        // Drag_T1's Slip gets an end edge distance of 11 along y here, while drag_T's distance of
        // 14 along x is applied only on Show.
        _slip1 = (Slip)Drag_T1.GetComponent(typeof(Slip));
        _slip1.reset_page_pos();

        _slip1.set_end_edge_pos_dis(new Vector3(0, 11, 0));
    }
    private void on_HxGhostlandsShowClose(Notification e)
    {
        // The command comes back as an object, so it is compared with Boo's equality operator; any
        // value other than Show or Hide is ignored.
        object _cmd = Reflect.@field(e.data, "EventThingsName");

        if (RuntimeServices.EqualityOperator(_cmd, "Show"))
        {
            // Show sets the global click layer to 1 and Hide to 0; the sub-panels opened by the
            // init handler set it to 2.
            ClickLayer.NowClickLayer = 1;
            animation.Play("Windows_Show");
            strar_drag();

        }
        else if (RuntimeServices.EqualityOperator(_cmd, "Hide"))
        {
            ClickLayer.NowClickLayer = 0;
            animation.Play("Windows_Hide");
            DestroyImmediate(transform.gameObject);
        }
    }

    private void strar_drag()
    {
        // The edge distance is set before reset_page_pos is called on the same Slip.
        _slip.set_end_edge_pos_dis(new Vector3(14, 0, 0));
        _slip.reset_page_pos();
    }

    private void on_HxGhostlands_Init(Notification e)
    {
        // Each command carries its payload in EventParam, and its shape depends on the command: an
        // object with chapter data for Init and TurnPage, an array for RewardList and Ranking,
        // counters for BuyCount, and a value appended to text for the tip commands.
        object _data = Reflect.@field(e.data, "EventParam");
        object on = Reflect.@field(e.data, "EventThingsName");
        // A direct cast, so a non-string EventThingsName throws here, while a null one matches no
        // case.
        string _cmd = (string)on;

        switch (_cmd)
        {
            case "Init":
                // Init reads the header values that TurnPage doesn't resend (in-progress flag,
                // total stars, entries and purchases left, rank, star reward), then shares the
                // chapter refresh with TurnPage.
                istip = (Boolean)RuntimeServices.UnboxBoolean(Reflect.@field(_data, "inprogress"));
                set_text_content(star_level_t, Reflect.@field(_data, "totalStarLv") + string.Empty);
                enterNum = (float)RuntimeServices.UnboxSingle(Reflect.@field(_data, "leftenterCount"));
                set_text_content(enter_num_t, enterNum + string.Empty);
                set_text_content(buy_num_t, "今天还可购买" + Reflect.@field(_data, "leftbuyCount") + "次");

                int rank = (int)RuntimeServices.UnboxInt32(Reflect.@field(_data, "rank"));
                // Rank 0 shows a fixed unranked label instead of a number.
                if (rank == 0)
                {
                    set_text_content(rank_txt, "未上榜");
                }
                else
                    set_text_content(rank_txt, rank + string.Empty);

                bool _temp = (Boolean)RuntimeServices.UnboxBoolean(Reflect.@field(_data, "starReward"));
                // The star reward box is toggled by position, not by renderer: y is 20 when
                // starReward is true and -1000 otherwise.
                if (_temp)
                {
                    Vector3 starPos = starsRewardBox_State.transform.localPosition;
                    starPos.y = 20;
                    starsRewardBox_State.transform.localPosition = starPos;
                }
                else
                {
                    Vector3 starPos = starsRewardBox_State.transform.localPosition;
                    starPos.y = -1000;
                    starsRewardBox_State.transform.localPosition = starPos;
                }

                commom_set(_data);
                break;
            case "TurnPage":
                // TurnPage resets drag_T's page and refreshes only the chapter part, keeping the
                // header values and istip from the last Init.
                _slip.reset_page_pos();
                commom_set(_data);
                break;
            case "RewardList":
                // Each array entry updates the reward row with the same index, so the array must
                // not be longer than rewardListItem.
                int n = HxArray.getLength((object)_data as Array);
                for (int i = 0; i < n; i++)
                {
                    reward_list_get_state(i, HxArray.getChildByIndex((object)_data as Array, i));
                }

                ClickLayer.NowClickLayer = 2;
                // The list panel is brought in by placing it at a fixed local position; the
                // ranking and tip panels below do the same with their own z values.
                rewar_list_t.transform.localPosition = new Vector3(0.8113098f, 0, 10);
                break;
            case "Ranking":
                ClickLayer.NowClickLayer = 2;
                
                int nrank = HxArray.getLength((object)_data as Array);
                //场景脚本
                Ghostdom_Rank_init HxRank_js = (Ghostdom_Rank_init)rank_cut_T.Find("Ranking_cut_set").GetComponent("Ghostdom_Rank_init");
                HxRank_js.HxRanking_Create_all_Txt(nrank);
                for (int j = 0; j < nrank; j++)
                {
                    HxRank_js.HxRankingAccept_Set(j, HxArray.getChildByIndex((object)_data as Array, j));
                }

                // Ten entries per page, rounded up: 23 entries give ceil(2.3) = 3 pages, 10 give
                // 1, and an empty array gives 0.
                int _page = (int)Math.Ceiling((nrank / 10f));
                Set_page_num(_page);
                rank_T.transform.localPosition = new Vector3(0.2225745f, 0.5370505f, 20);
                break;
            case "LayerRewardTips":
                rewardTips_T.transform.localPosition = new Vector3(0, 0, 20);
                ColorTextMain lyout = (ColorTextMain)rewardTips_T.Find("Ghostdom_SmallTipRect_ColorFont").GetComponent("ColorTextMain");
                lyout.change_text("<s:0.042><c:ffffff>" + _data);
                ClickLayer.NowClickLayer = 2;
                break;
            case "ReceiveLayerReward":
                // Same result as the unclaimable branch of commom_set: the level reward box goes
                // back to y -100 and the flag to 0.
                Vector3 rewardBoxPos = levelRewardBox_State.transform.localPosition;
                rewardBoxPos.y = -100;
                levelRewardBox_State.transform.localPosition = rewardBoxPos;
                isGetlayerReward = 0;
                break;
            case "BuyCountTips":
                ClickLayer.NowClickLayer = 2;
                // EventParam is read again as a string; if it isn't one the result is null and
                // only the markup prefix is passed on.
                string tips = Reflect.@field(e.data, "EventParam") as string;
                Transform t_uip = tips_t.Find("Ghostdom_Tip_text");
                ColorTextMain CL_js = (ColorTextMain)t_uip.GetComponent(typeof(ColorTextMain));
                CL_js.change_text("<s:0.048><c:ffffff>" + tips);

                tips_t.transform.localPosition = new Vector3(0, 0, 16);
                break;
            case "BuyCount":
                // BuyCount refreshes only the two counters, with the same text as Init.
                enterNum = (float)RuntimeServices.UnboxSingle(Reflect.@field(_data, "leftenterCount"));
                set_text_content(enter_num_t, enterNum + string.Empty);
                set_text_content(buy_num_t, "今天还可购买" + Reflect.@field(_data, "leftbuyCount") + "次");
                break;
        }
    }

    /// <summary>
    /// 领取列表 获取状态
    /// </summary>
    /// <param name="num"></param>
    /// <param name="rewardData"></param>
    private void reward_list_get_state(int num, object rewardData)
    {
        // num indexes both the payload array and rewardListItem, so each row is refreshed in
        // place.
        Transform _item = rewardListItem[num] as Transform;

        Transform _unDraw = _item.Find("MyRewardItem_Recevie_Button_un");
        Transform _btn = _item.Find("MyRewardItem_Recevie_Button");
        Transform _drawed = _item.Find("MyRewardItem_Recevie_Button_get");

        bool _canDraw = (Boolean)RuntimeServices.UnboxBoolean(Reflect.@field(rewardData, "canDraw"));
        bool _hasDraw = (Boolean)RuntimeServices.UnboxBoolean(Reflect.@field(rewardData, "hasDraw"));
        string _passId = Reflect.@field(rewardData, "id") + string.Empty;

        Ghostdom_Click_Event btn_JS = (Ghostdom_Click_Event)_btn.GetComponent("Ghostdom_Click_Event");
        btn_JS.set_passId(_passId);

        // The claimed marker is hidden first so every refresh starts from the same state; it is
        // re-enabled only for claimed entries.
        _drawed.renderer.enabled = false;
        // Three cases: claimable (can draw, not drawn) puts the button at z 5 and the disabled
        // button at z -1000; claimed swaps the two and shows only the claimed marker; not yet
        // claimable also swaps them but keeps the disabled button with its claim label.
        if (_canDraw && !_hasDraw)
        {
            //领取中
            Vector3 unDrawPos = _unDraw.transform.localPosition;
            unDrawPos.z = -1000;
            _unDraw.transform.localPosition = unDrawPos;
            Vector3 btnPos = _btn.transform.localPosition;
            btnPos.z = 5;
            _btn.transform.localPosition = btnPos;

        }
        else
        {
            Vector3 unDrawPos = _unDraw.transform.localPosition;
            unDrawPos.z = 5;
            _unDraw.transform.localPosition = unDrawPos;
            Vector3 btnPos = _btn.transform.localPosition;
            btnPos.z = -1000;
            _btn.transform.localPosition = btnPos;

            Transform _text_t = _unDraw.Find("MyRewardItem_Recevie_Button_un_text");

            if (_hasDraw)
            {
                _drawed.renderer.enabled = true;
                _unDraw.renderer.enabled = false;
                _text_t.renderer.enabled = false;
            }
            else
            {
                set_text_content(_text_t, "领取");
            }
        }
    }

    public virtual void Set_page_num(int total)
    {
        Page_Drag_H js = (Page_Drag_H)rank_cut_T.GetComponent("Page_Drag_H");
        js.init_page_info(total, 1, 3);
    }

    private void commom_set(object _data)
    {
        // chapter is the current layer number; it drives the arrow buttons and both layer labels.
        int nBox = (int)RuntimeServices.UnboxInt32(Reflect.@field(_data, "chapter"));
        bool hasDraw = (Boolean)RuntimeServices.UnboxBoolean(Reflect.@field(Reflect.@field(_data, "rewardVo"), "hasDraw"));
        bool canDraw = (Boolean)RuntimeServices.UnboxBoolean(Reflect.@field(Reflect.@field(_data, "rewardVo"), "canDraw"));

        // Only a reward that can be drawn and hasn't been sets the flag to 1 and moves the box to
        // y 0; anything else gives 0 and y -100.
        if (canDraw && !hasDraw)
        {
            isGetlayerReward = 1;
            Vector3 boxPos = levelRewardBox_State.transform.localPosition;
            boxPos.y = 0;
            levelRewardBox_State.transform.localPosition = boxPos;
        }
        else
        {
            isGetlayerReward = 0;
            Vector3 boxPos = levelRewardBox_State.transform.localPosition;
            boxPos.y = -100;
            levelRewardBox_State.transform.localPosition = boxPos;
        }

        set_left_right_btn_state(nBox);
        set_text_content(current_reward_t, "第" + nBox + "层奖励");
        set_text_content(current_t, "第" + nBox + "层");

        // passInfos is read by set_middle_data as an array of at least eight entries.
        set_middle_data(Reflect.@field(_data, "passInfos"));
    }

    /// <summary>
    /// Chapters 1 and 5 are the edges here: at 1 or below the left button gets click layer 0 and
    /// the right 1, at 5 or above the reverse, and in between both get 1. Chapter 3, for example,
    /// enables both and calls set_index_up on the right and set_index_down on the left. Both keep
    /// sprite (220, 767) in every case.
    /// </summary>
    private void set_left_right_btn_state(int currentNum)
    {
        if (currentNum <= 1)
        {  //1
            set_btn_statu(left_btn_T, 220, 767, 0);
            set_btn_statu(right_btn_T, 220, 767, 1);
            right_btn_js.set_index_up();
        }
        else if (currentNum >= 5)
        {//5
            left_btn_js.set_index_down();
            set_btn_statu(left_btn_T, 220, 767, 1);
            set_btn_statu(right_btn_T, 220, 767, 0);
        }
        else
        {
            set_btn_statu(left_btn_T, 220, 767, 1);
            set_btn_statu(right_btn_T, 220, 767, 1);
            right_btn_js.set_index_up();
            left_btn_js.set_index_down();
        }
    }

    private void select_state_set()
    {
        // Hides the selection frame on the first eight items.
        for (int i = 0; i < 8; i++)
        {
            Transform itemObj = item_T[i] as Transform;
            Transform t_uip = itemObj.Find("Ghostdom_middle_select_kuang");
            t_uip.renderer.enabled = false;
        }
    }


    private bool get_tip_state(object listData)
    {
        bool _tip = default(bool);

        for (int i = 0; i < 8; i++)
        {
            object data = HxArray.getChildByIndex(listData as Array, i);
            string state = (Reflect.@field(data, "state") + string.Empty);

            if (state == "INPROGRESS")
            {
                _tip = false;
                break;
            }
        }

        return _tip;

    }

    /// <summary>
    /// Fills exactly eight stage items from the first eight entries of passInfos, so both passInfos
    /// and item_T need at least eight; each item gets its stars, name, passId, selection frame
    /// (INPROGRESS only), isTip flag and clickable or locked look.
    /// </summary>
    private void set_middle_data(object listData)
    {
        for (int i = 0; i < 8; i++)
        {
            object data = HxArray.getChildByIndex(listData as Array, i);
            string state = (Reflect.@field(data, "state") + string.Empty);
            int star = (int)RuntimeServices.UnboxInt32(Reflect.@field(data, "maxStarLv"));
            string name = (Reflect.@field(data, "name") + string.Empty);
            string passId = (Reflect.@field(data, "passId") + string.Empty);

            Transform itemObj = item_T[i] as Transform;
            Ghostdom_Item item_js = (Ghostdom_Item)itemObj.GetComponent("Ghostdom_Item");
            
            set_star_state(item_js.star_t, star);
            Transform t_uip;
            t_uip = itemObj.Find("Ghostdom_TitleBg_text");
            TextMesh TMesh_js = (TextMesh)t_uip.GetComponent(typeof(TextMesh));
            TMesh_js.text = name;

            Transform bg_t = itemObj.Find("Ghostdom_Bg");
            Ghostdom_Click_Event cli_js = (Ghostdom_Click_Event)bg_t.GetComponent("Ghostdom_Click_Event");
            cli_js.set_passId(passId);


            Transform overt = itemObj.Find("Ghostdom_over_tag");
            Transform shieldt = itemObj.Find("Ghostdom_Shield");//遮罩
            Transform t_uip4 = itemObj.Find("Ghostdom_middle_select_kuang");//框
            Transform seat = itemObj.Find("Ghostdom_seat");//具体图片

            if (state == "INPROGRESS")
                t_uip4.renderer.enabled = true;
            else
                t_uip4.renderer.enabled = false;

            // isTip depends on both istip and the stage state: with istip true every item gets
            // false; otherwise only OPEN and PASSED get true, so an INPROGRESS item keeps false.
            if (istip)
            {
                //有正在进行的地图
                cli_js.isTip = false;
            }
            else if (state == "OPEN" || state == "PASSED")
            {//开放
                cli_js.isTip = true;

            }
            else//未开
                cli_js.isTip = false;


            // OPEN, INPROGRESS and PASSED use material 0 and background sprite (0, 574) with the
            // shield hidden; any other state uses material 1 and sprite (533, 725), hides the seat
            // and shows the shield. Both looks keep click layer 1 and the same seat sprite, and
            // only PASSED shows the over tag.
            if (state == "OPEN" || state == "INPROGRESS" || state == "PASSED")
            {//可点击
                shieldt.renderer.enabled = false;
                set_pic_position(seat, 178, 824);
                t_uip.renderer.material = materials[0];
                set_btn_statu(bg_t, 0, 574, 1);
                seat.renderer.enabled = true;


                if (state == "PASSED")
                    overt.renderer.enabled = true;
                else
                    overt.renderer.enabled = false;

            }
            else//不可点击
            {
                set_pic_position(seat, 178, 824);
                t_uip.renderer.material = materials[1];
                set_btn_statu(bg_t, 533, 725, 1);
                seat.renderer.enabled = false;
                overt.renderer.enabled = false;

                shieldt.renderer.enabled = true;
            }
        }
    }

    /// <summary>
    /// Lights the first lv of five stars: lv 3 gives sprite (268, 767) to stars 0 to 2 and (309,
    /// 767) to stars 3 and 4; lv 0 or below lights none and lv above 5 lights all. starArr needs at
    /// least five entries.
    /// </summary>
    private void set_star_state(Transform[] starArr, int lv)
    {
        for (int i = 0; i < 5; i++)
        {
            if (lv > i)
                set_pic_position(starArr[i], 268, 767);
            else
                set_pic_position(starArr[i], 309, 767);
        }

    }

    /// <summary>
    /// Both coordinates are set before set_mesh_uv is called.
    /// </summary>
    private void set_pic_position(Transform obj, int _X, int _Y)
    {
        The_2D_Tile_Sprite_MeshUV t_uip = (The_2D_Tile_Sprite_MeshUV)(obj.GetComponent("The_2D_Tile_Sprite_MeshUV"));
        t_uip.SpriteX = _X;
        t_uip.SpriteY = _Y;
        t_uip.set_mesh_uv();
    }

    /// <summary>
    /// Changes a button's sprite and its GuiButton click layer together; callers here pass 0 or 1.
    /// </summary>
    private void set_btn_statu(Transform btn, int _X, int _Y, int _clickNum)
    {
        set_pic_position(btn, _X, _Y);

        GuiButton t_uip = (GuiButton)btn.GetComponent(typeof(GuiButton));
        t_uip.MyClickLayer = _clickNum;
    }

    private void set_text_content(Transform obj, string str)
    {
        TextMesh t_uip = (TextMesh)obj.GetComponent(typeof(TextMesh));
        t_uip.text = str;
    }

    /// <summary>
    /// Resets Drag_T1's page before changing its end edge distance, the reverse of the order used
    /// in Start.
    /// </summary>
    private void Set_Drag_nums(Vector3 _v)
    {
        _slip1.reset_page_pos();
        _slip1.set_end_edge_pos_dis(_v);
    }
    
    public virtual void  Main()
    {
    }
}
