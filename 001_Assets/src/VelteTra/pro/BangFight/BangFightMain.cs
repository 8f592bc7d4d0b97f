/*
 * Runs the battle HUD and 3D sea-battle scene for a gang fight. It listens on the notification
 * center for two things: "on_event_out" payloads whose EventNode is "GangFight", and
 * "on_fight_over". For each "GangFight" event it branches on EventThingsName to create, update or
 * destroy panels loaded by resource name. An "init" event hides the main scene: it builds the
 * persistent pieces, moves every HideObject aside, moves SceneChat and switches the camera, and
 * "Hide" reverses this. Wall-HP updates drive a set of flags that decide where the 3D camera
 * starts and when the one-time outer-to-inner ship animation plays. Transient windows are created
 * lazily and destroyed as the battle state advances.
 */
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[System.Serializable]
public class BangFightMain : MonoBehaviour
{
    /// <summary>
    /// Scene objects moved by HideValueX along x while the battle view is shown, and moved back
    /// when it closes.
    /// </summary>
    public Transform[] HideObject;
    
    /// <summary>
    /// The string fields ending in "Or" are resource names passed to
    /// Create_Perfab.create_from_resource; the constructor assigns them.
    /// </summary>
    private string GateHpMcOr;
    
    private string FightListMcOr;
    
    private string GateMsgMcOr;
    
    private string GateWallMcOr;
    
    private string GateDieTimeMcOr;
    
    private string EndPannelOr;
    
    private string StandbyPannelOr;
    
    private string AwordPannelOr;
    
    public Transform SceneChat;
    
    private string GuideMcOr;
    
    private string GatePeopleMcOr;
    
    private string GateFireEffectMcOr;
    
    private string IsDefendedIcoMcOr;
    
    private string SeaWarSceneMcOr;
    
    /// <summary>
    /// Instances built from those resource names stay null until first needed. Unity's overloaded
    /// equality treats a destroyed object as null, so the null checks below recreate a panel after
    /// it has been destroyed.
    /// </summary>
    private Transform GateHpMc;
    
    private Transform FightListMc;
    
    private GateFightList FightListMcTxt;
    
    /// <summary>
    /// Offset added to each HideObject's x when hiding and subtracted when showing, so a position
    /// round-trips: an x of 3 becomes -9997 and then 3 again.
    /// </summary>
    private float HideValueX;
    
    /// <summary>
    /// Guards show_hide_main_scecne_obj so a repeated hide or show request does nothing and
    /// HideObject is never shifted twice.
    /// </summary>
    private bool IsHided;
    
    /// <summary>
    /// Raw payload of the last "refreshFightList" event. It is kept so the delayed show_fight_list
    /// can hand it to the panel's create_list.
    /// </summary>
    private object FightListArr;
    
    private Transform GateMsgMc;
    
    private Transform GateWallMc;
    
    private Transform GateDieTimeMc;
    
    private Transform EndPannelMc;
    
    private Transform StandbyPannelMc;
    
    private Transform AwordPannelMc;
    
    // 现在打开的子菜单
    private Transform NowOpenWindows;
    
    /// <summary>
    /// Guide panel. init_all_child writes side-specific text into it, and checkTitle and
    /// set_gate_hp move it between the Out, In and End positions.
    /// </summary>
    private Transform GuideMc;
    
    private bool StartFight;
    
    private Transform GatePeopleMc;
    
    private Transform GateFireEffectMc;
    
    private Transform IsDefendedIcoMc;
    
    private Transform SeaWarSceneMc;
    
    /// <summary>
    /// The Out, In and End vectors are the positions of the HP panel, guide and people panels for
    /// the outer wall, the inner wall and the end of the battle. Every End position uses z = -1000.
    /// </summary>
    private Vector3 HpOutLocation;
    
    private Vector3 HpInLocation;
    
    private Vector3 HpEndLocation;
    
    private Vector3 GuideOutLocation;
    
    private Vector3 GuideInLocation;
    
    private Vector3 GuideEndLocation;
    
    private Vector3 GatePeopleOutLocation;
    
    private Vector3 GatePeopleInLocation;
    
    private Vector3 GatePeopleEndLocation;
    
    // aldd 2014-5-7 这个点的话应该合适（朝向为（26,-90,0）
    private Vector3 CamOutLocation;
    
    // add 2014-8-27 重新调整stage位置后的位置
    private Vector3 CamInLocation;
    
    /// <summary>
    /// Local position of SceneChat saved on hide, so the show branch can put it back.
    /// </summary>
    private Vector3 CurrentSceneChatLocation;
    
    // add 2014-8-17 
    private Vector3 SceneChatLocation;
    
    /// <summary>
    /// Set by init_all_child and cleared by remove_all_child. While it is false, set_redie_up
    /// ignores revive countdowns.
    /// </summary>
    private bool IsBangFightStart;
    
    /// <summary>
    /// True from a "collingTime" event until "hideRelive". While true, new fight lists are
    /// suppressed unless LevelNum is 4.
    /// </summary>
    private bool IsDieing;
    
    /// <summary>
    /// Last "state" value received from a "countDown" event. It stays -1 until the first one
    /// arrives.
    /// </summary>
    private int LevelNum;
    
    /// <summary>
    /// Side of the local player, taken from the "init" payload. It selects the defender or attacker
    /// wording in titles, the guide and the system tips.
    /// </summary>
    private bool IsDefended;
    
    private string BangName;
    
    // add 2014-4-9 是否已经移动到外面
    private bool IsOutHere;
    
    /// <summary>
    /// Set when an inner-wall update arrives before any outer-wall update, meaning the player began
    /// inside. set_ship_obj and init_ship_pos then snap ships and camera to their inner positions.
    /// </summary>
    private bool IsInHere;
    
    // add 2014-4-14 判断动画是否已经播放
    private bool IsAnimated;
    
    // add 2014-4-14 判断动画完成时，船有没有初始化
    private bool IsShipInited;
    
    /// <summary>
    /// Starts true, so checkAnimation only has to wait for IsAnimated until an "on_fight_over"
    /// notification says otherwise.
    /// </summary>
    private bool IsFightOver;
    
    // add 2014-5-7 train用
    private bool IsInNow;
    
    // add 2014-5-12 是否已经进入gate模块
    private bool IsTitleIn;
    
    /// <summary>
    /// Once set, further inner-wall updates cannot restart the out-to-in animation. Only
    /// init_all_child clears it.
    /// </summary>
    private bool IsAnimationLock;
    
    /// <summary>
    /// Click layer saved before ship_bomb_animation raises it, and restored when the camera move
    /// finishes.
    /// </summary>
    private int lastClickLayer;
    
    /// <summary>
    /// Assigns the resource names and fixed layout coordinates when the component is constructed,
    /// before Awake runs.
    /// </summary>
    public BangFightMain()
    {
        GateHpMcOr = "GateHp";
        FightListMcOr = "Fight List";
        // 右下方消息框
        GateMsgMcOr = "GateMsg";
        GateWallMcOr = "GateWall";
        GateDieTimeMcOr = "GateDieTime";
        EndPannelOr = "Win Pannel";
        StandbyPannelOr = "StandByPannel";
        AwordPannelOr = "Aword Pannel";
        GuideMcOr = "BangFightGuide";
        GatePeopleMcOr = "GatePeople";
        GateFireEffectMcOr = "GateFire_effect";
        IsDefendedIcoMcOr = "DefendedIco";
        SeaWarSceneMcOr = "BangFight_3D_Scene";
        // add 2014-4-7 隐藏位置x
        HideValueX = -10000;
        // add 2014-4-9 显示位置
        HpOutLocation = new Vector3(1.29f, 1.19f, - 8f);
        HpInLocation = new Vector3(0.85f, 1.08f, - 8f);
        HpEndLocation = new Vector3(0.581238f, 1.81882f, - 1000f);
        GuideOutLocation = new Vector3(1.65f, 1.64f, - 8f);
        GuideInLocation = new Vector3(1.27f, 1.5f, - 8f);
        GuideEndLocation = new Vector3(0.2952392f, 2.154189f, - 1000f);
        GatePeopleOutLocation = new Vector3(- 2.881973f, 7.398747f, - 8f);
        GatePeopleInLocation = new Vector3(- 4.56674f, 5.994773f, - 8);
        GatePeopleEndLocation = new Vector3(2.379732f, 2.892205f, - 1000f);
        // add 2014-5-7 船队
        CamOutLocation = new Vector3(19.15375f, 9.432997f, 16.00312f);
        // add 2014-8-27
        CamInLocation = new Vector3(12.24529f, 9.432997f, 2.298227f);
        // add 2014-8-17 
        SceneChatLocation = new Vector3(-0.1383653f, -0.5219116f, 0f);
        // -1 marks "no countDown yet". Because it is not 4, a player flagged as dying gets no
        // fight list before the first countDown.
        LevelNum = - 1;
        BangName = string.Empty;
        // Lets the first inner-wall transition after leaving the outer wall play at once if no
        // fight-over notification has cleared this flag.
        IsFightOver = true;
    }
    
    /*
    * add 2014-4-7
    */
    public virtual void Awake()
    {
        // Registered in Awake rather than Start, so fight-over notifications posted before Start
        // still reach this component.
        NotificationCenter.DefaultCenter().AddObserver(this, "on_fight_over");
    }
    
    /*
    * 调试用
    * add 2014-4-7
    */
    public virtual IEnumerator Start()
    {
        // Registering the event listener comes before the debug check, so release builds still
        // receive real events and skip only the sample data below.
        NotificationCenter.DefaultCenter().AddObserver(this, "on_event_out");
        if (!Debug.isDebugBuild) yield break; // 调试数据只在调试包里发
        yield return new WaitForSeconds(1f);
        // Hides the main scene first so the panels exist when the sample wall-HP event below is
        // handled.
        this.show_hide_main_scecne_obj("hide");
        // 调试数据 2014-4-12 改位置改到Start
        yield return new WaitForSeconds(1);
        // Sample "refreshWallHp" payload for the inner wall. It is posted back through
        // on_event_out, and set_gate_hp computes 30000 / 100000 * 100 = 30 for the blood bar.
        DynamicObject wallHp = new DynamicObject();
        Reflect.setField(wallHp, "MaxHp", "100000");
        Reflect.setField(wallHp, "NowHp", "30000");
        Reflect.setField(wallHp, "CurrentWall", "inner");
        DynamicObject backObj = new DynamicObject();
        Reflect.setField(backObj, "EventType", "click");
        Reflect.setField(backObj, "EventNode", "GangFight");
        Reflect.setField(backObj, "EventFrom", "HxGangFight");
        Reflect.setField(backObj, "EventThingsName", "refreshWallHp");
        Reflect.setField(backObj, "EventParam", wallHp);
        NotificationCenter.DefaultCenter().PostNotification(this, "on_event_out", backObj);
    }
    
    public virtual void Update()
    {
    }
    
    /// <summary>
    /// Single entry point for HUD events. Events whose EventNode is not "GangFight" and unmatched
    /// EventThingsName values are ignored, and each matched name forwards EventParam to one handler
    /// or panel.
    /// </summary>
    public virtual void on_event_out(Notification e)
    {
        DynamicObject eventObj = (Boo.Lang.Runtime.RuntimeServices.Coerce(e.data, typeof(DynamicObject)) as DynamicObject);
        DynamicObject tempObj = null;
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(eventObj, "EventNode"), "GangFight"))
        {
            object _local0 = Reflect.field(eventObj, "EventThingsName");
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_local0, "init"))
            {
                //准备界面
                tempObj = (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(eventObj, "EventParam"), typeof(DynamicObject)) as DynamicObject);
                // Side and Tong must be read before hiding. init_all_child uses IsDefended and
                // BangName when it first builds the guide, icon and subtitle, and later "init"
                // events do not rewrite them.
                IsDefended = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(tempObj, "Side"));
                BangName = (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(tempObj, "Tong"), typeof(string)) as string);
                this.show_hide_main_scecne_obj("hide");
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_local0, "refreshFightList"))
            {
                // 战斗点
                this.FightListArr = Reflect.field(eventObj, "EventParam");
                // Run as a coroutine because the list is shown after a short delay, and it may be
                // skipped if the player is dying.
                this.StartCoroutine(this.show_fight_list_by_gate());
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_local0, "refreshScore"))
            {
                // The score payload goes unchanged to GateMsgMc. This line assumes GateMsgMc
                // already exists, which means init_all_child has run.
                this.GateMsgMc.SendMessage("set_ListScore", Reflect.field(eventObj, "EventParam"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_local0, "refreshWallHp"))
            {
                // add 2014-5-29 刷新我方防线累死
                this.set_gate_hp((Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(eventObj, "EventParam"), typeof(DynamicObject)) as DynamicObject));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_local0, "recordInfo"))
            {
                // add 2014-6-30 次数和总分数
                this.GateMsgMc.SendMessage("set_msg_up", Reflect.field(eventObj, "EventParam"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_local0, "ranking"))
            {
                // add 2014-4-10 站名和排名
                this.GateMsgMc.SendMessage("set_msg_down", Reflect.field(eventObj, "EventParam"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_local0, "collingTime"))
            {
                // Marked as dying before set_redie_up, so the flag stays set even when
                // set_redie_up returns early because the battle has not started.
                this.IsDieing = true;
                this.set_redie_up((Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(eventObj, "EventParam"), typeof(DynamicObject)) as DynamicObject));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_local0, "hideRelive"))
            {
                // add 2014-4-13 隐藏重生界面
                this.IsDieing = false;
                // Destroys the revive timer, recreates the wall if needed, and makes the wall
                // clickable again.
                this.show_hide_redie_panel(false);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_local0, "endPanel"))
            {
                // add 2014-5-15 结束了清空东西
                if (this.FightListMc)
                {
                    // Clears every transient window except the end panel, which set_endpanel then
                    // reuses or creates.
                    UnityEngine.Object.Destroy(this.FightListMc.gameObject);
                }
                
                if (this.GateDieTimeMc)
                {
                    UnityEngine.Object.Destroy(this.GateDieTimeMc.gameObject);
                }
                
                if (this.StandbyPannelMc)
                {
                    UnityEngine.Object.Destroy(this.StandbyPannelMc.gameObject);
                }
                
                if (this.AwordPannelMc)
                {
                    UnityEngine.Object.Destroy(this.AwordPannelMc.gameObject);
                }
                
                // add 2014-4-12 显示结束界面
                this.set_endpanel((Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(eventObj, "EventParam"), typeof(DynamicObject)) as DynamicObject));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_local0, "readyPanel"))
            {
                // add 2014-5-7 显示等待界面
                this.set_standy_panel();
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_local0, "countDown"))
            {
                // add 2014-5-7 开始战斗，不过还是需要根据类中的 LevelNum 消息来确认现在在那个界面
                this.set_count_down((Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(eventObj, "EventParam"), typeof(DynamicObject)) as DynamicObject));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_local0, "gangBox"))
            {
                // add 2014-5-15 宝箱数量
                this.set_aword_panel((Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(eventObj, "EventParam"), typeof(DynamicObject)) as DynamicObject));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_local0, "gangBoxRefresh"))
            {
                // add 2014-5-15 刷新宝箱数量，获得宝箱数量改变是刷新，不会刷新pannel
                this.reflash_aword_num(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(eventObj, "EventParam")));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_local0, "refreshRanking"))
            {
                // The ranking payload carries the attacker and defender name arrays that place and
                // label the ships.
                this.set_ship_obj((Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(eventObj, "EventParam"), typeof(DynamicObject)) as DynamicObject));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_local0, "Hide"))
            {
                // Reverses "init": it destroys all battle pieces and restores the main scene and
                // camera.
                this.show_hide_main_scecne_obj("show");
            }
        }
    }
    
    // add 2014-4-1 显示出战列表
    private void show_fight_list()
    {
        // add 2014-6-9 class为null
        if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.FightListArr, null))
        {
            // Both the payload and the panel must exist. The panel can have been destroyed during
            // the 0.2-second wait in show_fight_list_by_gate.
            return;
        }
        
        if (null == this.FightListMc)
        {
            return;
        }
        
        ((AutoFixScreen)this.FightListMc.GetComponent(typeof(AutoFixScreen))).isAutoLocation = true;
        // AutoFixScreen must be switched to auto location before "set_location" is sent, and the
        // list is built only after the panel has been positioned.
        this.FightListMc.SendMessage("set_location");
        this.FightListMc.SendMessage("create_list", this.FightListArr);
    }
    
    // add 2014-5-29 展示出战列表，需要检查层是否可见@haxe-corutine
    private IEnumerator show_fight_list_by_gate()
    {
        // add 2014-6-9 class为null
        if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.FightListArr, null))
        {
            // A "refreshFightList" event that arrives before any payload produces no panel.
            yield break;
        }
        
        // 在死亡的时候不出列表，但是除了大船
        if((IsDieing) && (this.LevelNum != 4))
        {
            // Example: a dying player at LevelNum 3 gets no list, but at LevelNum 4 the list is
            // still shown.
            yield break;
        }
        
        //　没有时new MC 否则就直接展示
        if(null == this.FightListMc)
        {
            // add 2014-5-12 创建时就设置title
            this.FightListMc = Create_Perfab.create_from_resource(this.FightListMcOr);
            // The title is written only when the panel is created, so it reflects IsDefended at
            // that moment.
            this.set_fight_list_title();
            // Records the newly opened window. Nothing shown here reads NowOpenWindows.
            this.NowOpenWindows = this.FightListMc;
            this.FightListMc.parent = this.transform;
        }
        // Gives the freshly created prefab a short delay before it receives set_location and
        // create_list.
        yield return new WaitForSeconds(0.2f);
        this.show_fight_list();
    }
    
    // add 2014-5-12 设置出战口号
    private void set_fight_list_title()
    {
        // add 2014-6-16 
        if(null == this.FightListMc)
        {
            // The list panel may already have been destroyed when this runs, so a missing panel is
            // skipped.
            return;
        }
        // The panel prefab must contain a FightList_Des child with a ColorTextMain component.
        ColorTextMain cText = ((ColorTextMain)this.FightListMc.Find("FightList_Des").GetComponent(typeof(ColorTextMain)));
        if (this.IsDefended)
        {
            // The markup tags inside the string set text size and colours for ColorTextMain.
            cText.change_text("<s:0.048><c:ffff00>您现在是<c:00C8ff> 防守方<c:ffff00> ，请点击列表防御敌人");
        }
        else
        {
            cText.change_text("<s:0.048><c:ffff00>您现在是<c:00ff00> 进攻方<c:ffff00> ，请点击列表进攻敌人");
        }
        
    }
    
    /*
    * add 2014-5-12 设置防线生命
    */
    private void set_gate_hp(DynamicObject _obj)
    {
        // add 2014-5-11 是站在那一边的，真时为转换到宝多，假时为转到进入自己战团区域
        bool IsShipArea = true;
        // Double.Parse throws on a missing or non-numeric value. A MaxHp of "0" does not throw:
        // the percentage below then becomes infinity or NaN.
        double MaxNum = System.Double.Parse((Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(_obj, "MaxHp"), typeof(string)) as string));
        double NowNumber = System.Double.Parse((Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(_obj, "NowHp"), typeof(string)) as string));
        string nowGateWall = (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(_obj, "CurrentWall"), typeof(string)) as string);
        // CurrentWall selects one of three phases: "inner", "out" or "end". Any other value skips
        // them all and only the bars and text below are refreshed.
        if (nowGateWall == "inner")
        {
            // The first inner update starts camera placement. init_ship_pos moves the camera only
            // if the outer wall was never reached.
            if (false == this.IsShipInited)
            {
                this.IsShipInited = true;
                // add 2014-6-2 秒切
                this.StartCoroutine(this.init_ship_pos(nowGateWall));
            }
            // add 2014-5-11 是站在那一边的，真时为转换到宝多，假时为转到进入自己战团区域
            // 这里的话，如果还是假的话说明还没有出去过
            if(false == this.IsOutHere)
            {
                // Reaching the inner wall without ever being outside marks IsInHere, so every
                // later inner update reapplies the inner titles and positions.
                IsShipArea = true;
                this.IsInHere = true;                
            }
            // add 2014-5-12 只在进入Inner 时候发生一次变换
            if(true == this.IsInHere)
            {
                this.checkTitle();
            }
            // add 2014-4-14 进入内部的时候判断
            if(false == this.IsAnimationLock)
            {
                // IsShipArea is true on this path, so this fires on the first inner update after
                // an outer one. checkAnimation starts the animation only if IsFightOver is also
                // true; otherwise on_fight_over retries later.
                if (this.IsOutHere == true && this.IsAnimated != IsShipArea)
                {
                    this.IsAnimationLock = true;
                    this.IsAnimated = true;
                    this.checkAnimation();
                }
            }
            
            // add 2014-4-7 往上移出区域
            int outWallLocateZ = - 1000;
            // On every inner update the GateOut child of the wall is pushed to z = -1000 so it
            // leaves view. The wall prefab must have a GateOut child.
            Vector3 outWallLocate = this.GateWallMc.Find("GateOut").transform.position;
            outWallLocate.z = outWallLocateZ;
            this.GateWallMc.Find("GateOut").transform.position = outWallLocate;
        }
        else if (nowGateWall == "out")
        {
            // add 2014-4-9 状态标记
            this.IsOutHere = true;
            // add 2014-5-13 设置大船播放动画
            this.SeaWarSceneMc.SendMessage("set_big_ship", true, SendMessageOptions.DontRequireReceiver);
            // Only the first outer update starts the explosions and places the camera at the outer
            // viewpoint.
            if (false == this.IsShipInited)
            {
                this.bomb_control_animation("start_boom");
                // add 2014-6-3 测试用外面直接秒切
                this.StartCoroutine(this.init_ship_pos(nowGateWall));
                this.IsShipInited = true;
            }
            // add 2014-4-11 出去就要改标题
            TextEffect TxtMc = ((TextEffect)this.GateHpMc.Find("GateNameTxt").GetComponent(typeof(TextEffect)));
            // Rebuilds the HP title's text effect whenever the outer wall is current.
            TxtMc.rebuild_text();
            // add 2014-4-9 调整位置
            this.GateHpMc.position = this.HpOutLocation;
            this.GuideMc.position = this.GuideOutLocation;
            this.GatePeopleMc.position = this.GatePeopleOutLocation;
        }
        else if (nowGateWall == "end")
        {
            // add 2014-5-14 结束了就放到不显示区域
            this.GateHpMc.position = this.HpEndLocation;
            this.GuideMc.position = this.GuideEndLocation;
            this.GatePeopleMc.position = this.GatePeopleEndLocation;
            // The camera goes to the inner or outer viewpoint depending on whether the inner wall
            // was ever reached.
            this.StartCoroutine(this.init_ship_pos(nowGateWall));
            this.bomb_control_animation("end_boom");
        }
        
        // Broadcast to every child of this object, so any panel with a set_blood method gets the
        // percentage (for example 30 for 30000 of 100000).
        this.BroadcastMessage("set_blood", NowNumber / MaxNum * 100);
        // add2 2014-4-9 显示文字
        this.BroadcastMessage("set_blood_num", _obj);
        // Sends the raw CurrentWall value to all children, including for unrecognised phases.
        this.BroadcastMessage("set_GateWall", Reflect.field(_obj, "CurrentWall"));
    }
    
    /*
    * add 2014-4-13 设置重生信息
    */
    private void set_redie_up(DynamicObject _obj)
    {
        // Revive countdowns are ignored until init_all_child has run and after remove_all_child.
        if (false == this.IsBangFightStart)
        {
            return;
        }
        // Opening the panel also disables wall clicks and closes the fight list before the time
        // and gold are filled in.
        this.show_hide_redie_panel(true);
        string timeNum = (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(_obj, "time"), typeof(string)) as string);
        this.GateDieTimeMc.BroadcastMessage("set_time_txt", timeNum);
        // ToString on the gold field needs a non-null value in the payload.
        this.GateDieTimeMc.BroadcastMessage("set_gold_txt", Reflect.field(_obj, "gold").ToString());
    }
    
    private void show_hide_redie_panel(bool _v)
    {
        // The false branch closes the revive timer and lets the player click the wall again. The
        // true branch does the reverse and also closes the fight list.
        if (false == _v)
        {
            
            // add 2014-7-9 摧毁
            if(this.GateDieTimeMc)
            {
                UnityEngine.Object.Destroy(this.GateDieTimeMc.gameObject);
            }
            // The wall may be missing here and is recreated so clicks can be re-enabled.
            if (null == this.GateWallMc)
            {
                this.GateWallMc = Create_Perfab.create_from_resource(this.GateWallMcOr);
                this.GateWallMc.parent = this.transform;
            }
            
            this.GateWallMc.BroadcastMessage("set_IsCanClick", true);
        }
        else
        {
            
            // 死亡时设定不可点击wall
            if(this.GateWallMc)
            {
                // The wall is checked for null before sending, because it is absent before
                // init_all_child and after remove_all_child.
                this.GateWallMc.BroadcastMessage("set_IsCanClick", false);
            }
            
            // add 2014-7-9 更好写法
            if(this.FightListMc)
            {
                UnityEngine.Object.Destroy(this.FightListMc.gameObject);
            }
            
            // The timer panel is created once per death. Countdown updates then only change its
            // text.
            if (null == this.GateDieTimeMc)
            {
                this.GateDieTimeMc = Create_Perfab.create_from_resource(this.GateDieTimeMcOr);
                this.NowOpenWindows = this.GateDieTimeMc;
                this.GateDieTimeMc.parent = this.transform;
            }
        }
    }
    
    // mod 2014-5-7 隐藏out ,2014-5-29 摧毁
    private void show_hide_main_scecne_obj(string _v)
    {
        // add 2014-4-14 为一次性使用的变量
        bool IsOneUsed = true;
        // Any value other than "hide" takes the show branch.
        if (_v == "hide")
        {
            // modify 2014-4-11
            if(this.IsHided == IsOneUsed)
            {
                // IsOneUsed is always true, so this returns when the view is already hidden and
                // the show branch returns when it is already shown.
                return;
            }
            // Set before the loop below, which reads IsHided to choose the direction of the shift.
            this.IsHided = true;
            // add 2014-4-8 所有组件初始化
            this.init_all_child();
            // add 2014-8-17 bangfight 切换显示模式
            Goals.NowFightScence = "Scence3DModle_BangFight";
            // 设置舞台位置，先记录现在舞台的位置
            this.CurrentSceneChatLocation = this.SceneChat.localPosition;
            // 然后调整到设置位置
            this.SceneChat.localPosition = this.SceneChatLocation;
            // The scene position is recorded before it is overwritten, and the camera switches to
            // the battle setup last.
            xCamera.instance().Switch("Bangfight");
        }
        else
        {
            // modify 2014-4-11
            if(IsOneUsed != this.IsHided)
            {
                return;
            }
            // Cleared before the loop so every HideObject is shifted back by the same offset.
            this.IsHided = false;
            // add 2014-4-8 所有组件销毁
            this.remove_all_child();
            // add 2014-8-17 bangfight 切换显示模式
            Goals.NowFightScence = "Scence3DModle_Normal";
            // 恢复之前记录的舞台位置
            this.SceneChat.localPosition = this.CurrentSceneChatLocation;
            // Restores the main camera after SceneChat has been returned to its recorded spot.
            xCamera.instance().Switch("SHmain");
        }
        Transform[] hideItems = this.HideObject;
        // HideObject must be assigned in the inspector. Each item's x is shifted relative to where
        // it currently is.
        for (int index = 0; index < hideItems.Length; index++)
        {
            Transform item = hideItems[index];
            if (this.IsHided)
            {
                // 往前移动到隐藏区
                Vector3 hidePosition = item.position;
                hidePosition.x = item.position.x + this.HideValueX;
                item.position = hidePosition;
            }
            else
            {
                // 往后去到显示区
                Vector3 showPosition = item.position;
                showPosition.x = item.position.x - this.HideValueX;
                item.position = showPosition;
            }
            
        }
        
    }
    
    // add 2014-4-12 为结束场景
    private void set_endpanel(DynamicObject _v)
    {
        // The end panel is created once and reused, and each call only passes a new message
        // payload.
        if (null == this.EndPannelMc)
        {
            this.EndPannelMc = Create_Perfab.create_from_resource(this.EndPannelOr);
            this.NowOpenWindows = this.EndPannelMc;
            this.EndPannelMc.parent = this.transform;
        }
        this.EndPannelMc.SendMessage("set_msg", _v);
    }
    
    // add 2014-5-7 等待时间
    private void set_standy_panel()
    {
        // Only creates the standby panel. Its countdown text is sent separately by set_count_down.
        if (null == this.StandbyPannelMc)
        {
            this.StandbyPannelMc = Create_Perfab.create_from_resource(this.StandbyPannelOr);
            this.NowOpenWindows = this.StandbyPannelMc;
            this.StandbyPannelMc.parent = this.transform;
        }
    }
    
    // add 2014-5-15 宝箱数量
    private void set_aword_panel(DynamicObject _v)
    {
        
        // add 2014-5-15 结束了清空东西
        if(this.EndPannelMc)
        {
            // Switching to the reward phase closes the end panel, fight list and revive timer
            // before the award panel opens.
            UnityEngine.Object.Destroy(this.EndPannelMc.gameObject);
        }
        
        if(this.FightListMc)
        {
            UnityEngine.Object.Destroy(this.FightListMc.gameObject);
        }
        
        if(this.GateDieTimeMc)
        {
            UnityEngine.Object.Destroy(this.GateDieTimeMc.gameObject);
        }
                
        if (null == this.AwordPannelMc)
        {
            this.AwordPannelMc = Create_Perfab.create_from_resource(this.AwordPannelOr);
            this.NowOpenWindows = this.AwordPannelMc;
            this.AwordPannelMc.parent = this.transform;
        }
        // Each "gangBox" event sends the payload again, even when the panel already exists.
        this.AwordPannelMc.SendMessage("set_msg", _v);
    }
    
    // add 2014-5-15　刷新宝箱数量
    private void reflash_aword_num(int _v)
    {
        // Box-count refreshes are dropped unless the award panel exists; Unity's boolean
        // conversion is false for null or destroyed objects.
        if (this.AwordPannelMc == true)
        {
            this.AwordPannelMc.SendMessage("set_bag", _v.ToString());
        }
    }
    
    // add 2014-5-7 设置参战倒计时
    private void set_count_down(DynamicObject _v)
    {
        // "state" must unbox to an int and "time" to a string. A state other than 3 to 6 is only
        // stored in LevelNum.
        int _level = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_v, "state"));
        string time = (Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(_v, "time"), typeof(string)) as string);
        // Stored before acting, so a fight list requested later can check whether this state
        // allows it while dying.
        this.LevelNum = _level;
        // level = 3  standyby pannel
        // level = 4  show MC title 宝多岛争夺战开始倒计时
        // level = 5  show MC title 发宝箱倒计时
        // level = 6  show MC title 已开始分发宝物！ 00:00:00
        int nowLevel = _level;
        if (nowLevel == 3)
        {
            // State 3 creates the standby panel if needed, shows the time and locks the wall.
            this.set_standy_panel();
            this.StandbyPannelMc.SendMessage("set_time", time);
            // 设定不可点击wall
            this.GateWallMc.BroadcastMessage("set_IsCanClick", false);
        }
        else if (nowLevel == 4)
        {
            // add 2014-4-9 其他的不要了，这里自然不存在了
            if((this.GateMsgMc == true))
            {
                // State 4 sets the countdown title and time on the message panel if it exists.
                this.GateMsgMc.SendMessage("set_TimeTitleTxt", "争夺战开始倒计时：");
                this.GateMsgMc.SendMessage("set_time", time);
            }
            // 设定不显示pannel
            if((this.StandbyPannelMc == true))
            {
                this.StandbyPannelMc.SendMessage("set_time", "00:00:00");
            }
            // 设定可点击wall
            // add 2014-5-15 add die ture
            if(false == this.GateDieTimeMc)
            {
                // The wall becomes clickable only when no revive timer is open; a destroyed timer
                // also counts as absent.
                this.GateWallMc.BroadcastMessage("set_IsCanClick", true);
            }
            if (this.StandbyPannelMc)
            {
                this.StandbyPannelMc.SendMessage("set_time", "00:00:00");
            }
        }
        else if (nowLevel == 5)
        {
            // 清空倒计时pannel
            
            // add 2014-5-15 结束了清空东西
            if(this.FightListMc)
            {
                // State 5 closes the fight list and revive timer, then shows the box countdown and
                // marks the battle as over.
                UnityEngine.Object.Destroy(this.FightListMc.gameObject);
            }
            
            if(this.GateDieTimeMc)
            {
                UnityEngine.Object.Destroy(this.GateDieTimeMc.gameObject);
            }
            
            if((this.GateMsgMc == true))
            {
                this.GateMsgMc.SendMessage("set_TimeTitleTxt", "发宝箱倒计时：");
                this.GateMsgMc.SendMessage("set_time", time);
                this.GateMsgMc.BroadcastMessage("IsBangFightOver", true);
            }
            
            if((this.AwordPannelMc == true))
            {
                // The award panel may already be open, so it also receives the countdown time.
                this.AwordPannelMc.SendMessage("set_time", time);
            }
            // 设定不可点击wall
            this.GateWallMc.BroadcastMessage("set_IsCanClick", false);
        }
        else if (nowLevel == 6)
        {
            if((this.GateMsgMc == true))
            {
                // State 6 only marks the message panel as over and locks the wall.
                this.GateMsgMc.BroadcastMessage("IsBangFightOver", true);
            }
            // 设定不可点击wall
            this.GateWallMc.BroadcastMessage("set_IsCanClick", false);
        }
        
    }
    
    /*
    * add 2014-4-8 初始化所有组件，添加
    * mod 2014-5-12 添加已方分队
    */
    private void init_all_child()
    {
        //　显示防线信息
        if(null == this.GateHpMc)
        {
            // Each persistent piece is created only if missing and is parented to this transform,
            // so a repeated hide never duplicates it.
            this.GateHpMc = Create_Perfab.create_from_resource(this.GateHpMcOr);
            this.GateHpMc.parent = this.transform;
        }
        // 显示防线，出去的话，就显示里面的血量，血量就血条伤着画面显示
        if(null == this.GateWallMc)
        {
            this.GateWallMc = Create_Perfab.create_from_resource(this.GateWallMcOr);
            this.GateWallMc.parent = this.transform;
        }
        // 显示防线处的信息，点击这个进页面
        if(null == this.GateMsgMc)
        {
            this.GateMsgMc = Create_Perfab.create_from_resource(this.GateMsgMcOr);
            this.GateMsgMc.parent = this.transform;
        }
        // 显示 进攻标识与否 效果显示，宝多具体防线显示
        if(null == this.IsDefendedIcoMc)
        {
            this.IsDefendedIcoMc = Create_Perfab.create_from_resource(this.IsDefendedIcoMcOr);
            this.IsDefendedIcoMc.parent = this.transform;
        }
        // The guide must be created after the icon and message panels above, because its setup
        // reads children of both. Its text is written only on creation.
        if(null == this.GuideMc)
        {
            this.GuideMc = Create_Perfab.create_from_resource(this.GuideMcOr);
            this.GuideMc.parent = this.transform;
            TextMesh guideTxt = ((TextMesh)this.GuideMc.Find("Board/GuideTxt3").GetComponent(typeof(TextMesh)));
            The_2D_Tile_Sprite_MeshUV defendedIco = ((The_2D_Tile_Sprite_MeshUV)this.IsDefendedIcoMc.Find("IsDefendedIco").GetComponent("The_2D_Tile_Sprite_MeshUV"));
            TextMesh defendedIcoTxt = ((TextMesh)this.IsDefendedIcoMc.Find("IsDefendedIco_txt").GetComponent(typeof(TextMesh)));
            TextMesh subTitleTxt = ((TextMesh)this.GateMsgMc.Find("sub_title_txt").GetComponent(typeof(TextMesh)));
            // add 2014-5-12 改改字什么给予的问题
            if (this.IsDefended)
            {
                // Defender wording. The sprite coordinates and labels differ per side, and
                // BangName is appended to the subtitle.
                guideTxt.text = "抵御进攻";
                defendedIco.SpriteX = 384;
                defendedIco.SpriteY = 320;
                defendedIcoTxt.text = "守";
                subTitleTxt.text = "防守联盟: " + this.BangName;
            }
            else
            {
                guideTxt.text = "开始进攻";
                defendedIco.SpriteX = 444;
                defendedIco.SpriteY = 434;
                defendedIcoTxt.text = "攻";
                subTitleTxt.text = "进攻联盟: " + this.BangName;
            }
            
            // Called after either branch has set SpriteX and SpriteY.
            defendedIco.set_mesh_uv();
        }
        // 显示保护宝多与开始进攻，gate的标题，进入宝多的标题
        if(null == this.GatePeopleMc)
        {
            this.GatePeopleMc = Create_Perfab.create_from_resource(this.GatePeopleMcOr);
            this.GatePeopleMc.parent = this.transform;
        }
        // 防线火焰动画
        if(null == this.GateFireEffectMc)
        {
            this.GateFireEffectMc = Create_Perfab.create_from_resource(this.GateFireEffectMcOr);
            this.GateFireEffectMc.parent = this.transform;
        }
        // 3D海战场景
        if(null == this.SeaWarSceneMc)
        {
            this.SeaWarSceneMc = Create_Perfab.create_from_resource(this.SeaWarSceneMcOr);
            this.SeaWarSceneMc.parent = this.transform;
        }
        // add 2014-4-14 初始化的时候设置状态
        this.IsBangFightStart = true;
        // Every hide resets the battle flags, so each battle replays camera placement and the
        // out-to-in animation from scratch.
        this.IsOutHere = false;
        this.IsInHere = false;
        this.IsAnimated = false;
        this.IsShipInited = false;
        this.IsAnimationLock = false;
        this.IsInNow = false;
        this.IsTitleIn = false;
    }
    
    /*
    * add 2014-4-8 销毁所有组件
    */
    private void remove_all_child()
    {
        if(this.GateHpMc)
        {
            // Destroy takes effect at the end of the frame. The fields keep their references,
            // which then compare equal to null, and init_all_child recreates them.
            UnityEngine.Object.Destroy(this.GateHpMc.gameObject);
        }
        
        if(this.GateMsgMc)
        {
            UnityEngine.Object.Destroy(this.GateMsgMc.gameObject);
        }
        
        if(this.GateWallMc)
        {
            UnityEngine.Object.Destroy(this.GateWallMc.gameObject);
        }
        
        if(this.GuideMc)
        {
            UnityEngine.Object.Destroy(this.GuideMc.gameObject);
        }
        
        if(this.GatePeopleMc)
        {
            UnityEngine.Object.Destroy(this.GatePeopleMc.gameObject);
        }
        
        if(this.GateFireEffectMc)
        {
            UnityEngine.Object.Destroy(this.GateFireEffectMc.gameObject);
        }
        
        if(this.IsDefendedIcoMc)
        {
            UnityEngine.Object.Destroy(this.IsDefendedIcoMc.gameObject);
        }
        
        if(this.SeaWarSceneMc)
        {
            UnityEngine.Object.Destroy(this.SeaWarSceneMc.gameObject);
        }
        
        // Transient windows are closed too, so nothing from a finished battle remains under this
        // transform.
        this.remove_open_window();
        // add 2014-4-14 结束的时候设置状态
        this.IsBangFightStart = false;
    }
    
    /*
    * add 2014-4-12 取消打开的子窗口
    */
    private void remove_open_window()
    {
        // Closes every window that can be open. It is also called from the show path.
        if(this.FightListMc)
        {
            UnityEngine.Object.Destroy(this.FightListMc.gameObject);
        }
        
        if(this.GateDieTimeMc)
        {
            UnityEngine.Object.Destroy(this.GateDieTimeMc.gameObject);
        }
        
        if(this.EndPannelMc)
        {
            UnityEngine.Object.Destroy(this.EndPannelMc.gameObject);
        }
        
        if(this.StandbyPannelMc)
        {
            UnityEngine.Object.Destroy(this.StandbyPannelMc.gameObject);
        }
        
        if(this.AwordPannelMc)
        {
            UnityEngine.Object.Destroy(this.AwordPannelMc.gameObject);
        }
        
    }
    
    /*
    * add 2014-5-12 out to in 的动画@haxe-corutine
    */
    private IEnumerator out_to_in_animation()
    {
        // Clearing IsAnimated means a later checkAnimation call cannot start this sequence again.
        // IsAnimationLock also stays set.
        this.IsAnimated = false;
        this.bomb_control_animation("end_boom");
        this.SeaWarSceneMc.SendMessage("set_big_ship", false, SendMessageOptions.DontRequireReceiver);
        // The system tip wording depends on the side.
        if (this.IsDefended == true)
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>保护宝多岛！！！");
        }
        else
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>向宝多岛前进！！！");
        }
        
        // The big ship and small-ship moves start here, and the camera move waits until they have
        // run for 5.5 seconds.
        this.ship_bomb_animation();
        yield return new WaitForSeconds(5.5f);
        // add 2014-7-1 移动相机
        StartCoroutine(this.cam_out_to_in_animation());
        // Explosions restart together with the camera move into the inner area.
        this.bomb_control_animation("start_boom");
        yield break;
    }
    
    // add 2014-7-1 炸弹control的部分代码都放在这里了
    private void bomb_control_animation(string n)
    {
        // Every bomb command goes to the scene root. A missing receiver is not suppressed here,
        // unlike the big-ship messages.
        this.SeaWarSceneMc.SendMessage(n);
    }
    
    // add 2014-5-12 大船动画
    private void ship_bomb_animation()
    {
        // The current click layer is saved and replaced by 100000 for the whole animation;
        // cam_out_to_in_animation restores it.
        lastClickLayer = ClickLayer.NowClickLayer;
        ClickLayer.NowClickLayer = 100000;
        // The HP panel and guide are pushed off view while the big ship plays.
        this.GateHpMc.position = this.HpEndLocation;
        this.GuideMc.position = this.GuideEndLocation;
        // The scene prefab must contain a BigShip child with an Animation that has a
        // "BigShipAnimation" clip.
        Animation bigShipAni = ((Animation)this.SeaWarSceneMc.Find("BigShip").GetComponent(typeof(Animation)));
        bigShipAni.Play("BigShipAnimation");
        StartCoroutine(this.d_and_a_fallback_animation());
    }
    
    // add 2014-7-2 小船的动画
    private IEnumerator d_and_a_fallback_animation()
    {
        // add 2014-7-2 改名完成的话，就可以改大小ship
        Transform ship_obj = null;
        // Defender ships 1 to 5 start first. A missing ship path is skipped, and ships without a
        // start_move handler are tolerated.
        for (int i = 1; i < 6; i++)
        {
            ship_obj = this.SeaWarSceneMc.Find("Ship/Ship_D" + i + "/ShipObj");
            if (ship_obj != null)
            {
                ship_obj.SendMessage("start_move", null, SendMessageOptions.DontRequireReceiver);
            }
        }
        // Attacker ships start 1.5 seconds after the defenders.
        yield return new WaitForSeconds(1.5f);
        for(int i = 1; i < 6; i++)
        {
            ship_obj = this.SeaWarSceneMc.Find("Ship/Ship_A" + i + "/ShipObj");
            if (ship_obj != null)
            {
                ship_obj.SendMessage("start_move", null, SendMessageOptions.DontRequireReceiver);
            }
        }
        yield break;
    }
    
    // add 2014-5-7 检测是否可以开始动画 add 站位置@haxe-corutine
    private IEnumerator cam_out_to_in_animation()
    {
        // add 2014-6-16 重复播放确认
        if (true == IsInNow)
        {
            // If the camera has already moved in, a repeat call exits without restoring the click
            // layer.
            yield break;
        }
        
        Animation cam_ani = (Animation)this.SeaWarSceneMc.GetComponent(typeof(Animation));
        cam_ani.Play("Default Take_copy");
        // Waits for the length of the Animation component's default clip before continuing.
        yield return new WaitForSeconds(cam_ani.clip.length);
        // IsInNow marks the camera as inside. Later ranking updates then snap ships to their path
        // starts, and the end phase keeps the inner camera.
        IsInNow = true;
        ClickLayer.NowClickLayer = this.lastClickLayer;
        this.checkTitle();
    }
    
    // add 2014-8-18 初始化摄像机位置
    private IEnumerator init_ship_pos(string pos)
    {
        // The scene prefab must contain a child named Camera; it is placed according to the wall
        // phase.
        Transform cam3d = this.SeaWarSceneMc.Find("Camera");
        switch(pos)
        {
            case "inner":
                // add 2014-8-18 正常流程
                if(!IsOutHere)
                {
                    // The inner position and delayed explosions apply only to a battle that began
                    // inside. After an outer phase, the out-to-in animation handles the move.
                    cam3d.position = this.CamInLocation;
                    yield return new WaitForSeconds(1f);
                    this.bomb_control_animation("start_boom");
                }
                break;
            case "out":
                cam3d.position = this.CamOutLocation;
                break;
            // add 2014-8-28 可能录像回放，从这边出来，要从外面开始看赛事#问题3
            case "end":
                // For the end phase, the inner viewpoint is used if the player ever reached the
                // inner area by any path; otherwise the outer one.
                if(this.IsInHere || this.IsInNow)
                {
                    cam3d.position = this.CamInLocation;
                }
                else
                {
                    cam3d.position = this.CamOutLocation;
                }
                break;
        }
    }
    
    public virtual void on_fight_over(Notification e)
    {
        // The notification data must unbox to a bool. Retrying checkAnimation lets the animation
        // start no matter whether the fight-over or inner-wall signal arrives first.
        IsFightOver = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(e.data);
        checkAnimation();
    }
    
    // add 2014-5-30 把船移动到开始位置
    public virtual void set_ship_pos(Transform ship)
    {
        // Moves the ship's ShipObj to its BangTweenPath's first node, so path[0] must exist.
        Transform ship_move_obj = ship.Find("ShipObj");
        BangTweenPath path_controller = ((BangTweenPath)ship_move_obj.GetComponent(typeof(BangTweenPath)));
        Transform target_obj = path_controller.path[0];
        ship_move_obj.transform.position = target_obj.transform.position;
    }
    
    // add 2014-6-6 重新设计set_ship_pos
    // 循环每条船初始化位置
    public virtual void set_ship_obj(DynamicObject _s)
    {
         // 进攻方
         object ATeam = Reflect.field(_s, "attacker");
         // 防守方
         object DTeam = Reflect.field(_s, "defender");
         // Both arrays are read by index. Ship i uses the scene child Ship_A(i+1) or Ship_D(i+1),
         // so three attackers fill Ship_A1 to Ship_A3.
         int AteamLen = HxArray.getLength(Boo.Lang.Runtime.RuntimeServices.Coerce(ATeam, typeof(Array)) as Array);
         int DteamLen = HxArray.getLength(Boo.Lang.Runtime.RuntimeServices.Coerce(DTeam, typeof(Array)) as Array);
         // 临时变量
         Transform tempObj = null;
         TextMesh tempName = null;
         TextEffect tempNameE = null;
         // 摆放A船队
         for(int i = 0; i<AteamLen; i++)
         {
            tempObj = this.SeaWarSceneMc.Find("Ship/Ship_A"+(i+1));
            // Ships are activated here. Slots beyond the current team length are left as they
            // were.
            tempObj.gameObject.SetActive(true);
            tempName = ((TextMesh)tempObj.Find("name").GetComponent(typeof(TextMesh)));
            tempNameE = ((TextEffect)tempObj.Find("name").GetComponent("TextEffect"));
            tempName.text = Boo.Lang.Runtime.RuntimeServices.Coerce(HxArray.getChildByIndex(Boo.Lang.Runtime.RuntimeServices.Coerce(ATeam, typeof(Array)) as Array, i), typeof(string)) as string;
            tempNameE.rebuild_text();
            // Ships snap to their path start only once the camera is in the inner area; otherwise
            // they keep their positions for the later move-in.
            if ((true == IsInHere) || (true == IsInNow))
            {
                this.set_ship_pos(tempObj);
            }
         }
         // 摆放D船队
         for(int i = 0; i<DteamLen;i++)
         {
            tempObj = this.SeaWarSceneMc.Find("Ship/Ship_D"+(i+1));
            tempObj.gameObject.SetActive(true);
            tempName = ((TextMesh)tempObj.Find("name").GetComponent(typeof(TextMesh)));
            tempNameE = ((TextEffect)tempObj.Find("name").GetComponent("TextEffect"));
            tempName.text = Boo.Lang.Runtime.RuntimeServices.Coerce(HxArray.getChildByIndex(Boo.Lang.Runtime.RuntimeServices.Coerce(DTeam, typeof(Array)) as Array, i), typeof(string)) as string;
            tempNameE.rebuild_text();
             if ((true == IsInHere) || (true == IsInNow))
             {
                 this.set_ship_pos(tempObj);
             }
         }
         DynamicObject sendObj = new DynamicObject();
         Reflect.setField(sendObj, "a_num", AteamLen);
         Reflect.setField(sendObj, "d_num", DteamLen);
         // The scene receives both team sizes after all ships have been labelled.
         this.SeaWarSceneMc.SendMessage("set_team_num", sendObj);
    }
    
    // add 2014-7-3 check动画
    public virtual void checkAnimation()
    {
        // Both a pending transition (IsAnimated) and a finished fight (IsFightOver) are needed.
        // Either caller may be the one that completes the condition.
        if((IsAnimated == true) && (IsFightOver == true))
        {
            StartCoroutine(this.out_to_in_animation());
        }
    }
    
    // add 2014-6-16 check title
    public virtual void checkTitle()
    {
        // add 2014-8-30 文字代码
        TextMesh GateHpMcText = (this.GateHpMc.Find("GateNameTxt").GetComponent(typeof(TextMesh)) as TextMesh);
        // Needs the HP panel, guide and people panel from init_all_child. It sets the inner titles
        // and moves all three to their In positions.
        GateHpMcText.text = "宝多岛";
        // add 2014-8-30 动画
        GateHpMc.position = HpInLocation;
        // add 2014-8-30 文字代码
        TextMesh GuideTxt = (GuideMc.Find("Board/GuideTxt2").GetComponent(typeof(TextMesh)) as TextMesh);
        GuideTxt.text = "宝多岛";
        // add 2014-8-30 动画    
        TextEffect TxtMc = (GateHpMc.Find("GateNameTxt").GetComponent(typeof(TextEffect)) as TextEffect);
        // The text effect is rebuilt after the TextMesh text changes, so the shown title matches
        // it.
        TxtMc.rebuild_text();
        // add 2014-8-30
        GuideMc.position = GuideInLocation;
        // add 2014-8-30
        GatePeopleMc.position = GatePeopleInLocation;
    }
    
    public virtual void Main()
    {
    }
}
