/*
 * Drives a Unity shop screen with four sub-pages: industry, plunder, info and slaver. Awake
 * registers the component with NotificationCenter, and the on_Hx… handlers read EventThingsName
 * and EventParam from each notification's dynamic data to pick what to show. Pages and parts are
 * never deactivated; set_gameobject_show_hide moves them to y 0 or y -20 by Transform path.
 * Industry entries pass through common_set_funciton into set_industry_state, which picks one of
 * four layouts by state. Plunder data lays out up to five boats in random slots. Update recomputes
 * the refresh cooldown from LeaveTimer and PlunderTagTime about once per second while window id 5
 * is open.
 */
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class BlackShop_Init : MonoBehaviour
{

    /// <summary>
    /// Added to each log's server time before it is formatted as hours and minutes; 28,800,000 ms
    /// is eight hours.
    /// </summary>
    [System.NonSerialized]
    public static double EightTime = 28800000;

    /// <summary>
    /// Confirmation popup parts: the page itself, its confirm and cancel buttons, its text and an
    /// inner tip block that on_HxBlackShopTipShowClose moves per tip type.
    /// </summary>
    public Transform tipPage_T;
    public Transform tipPageSureBtn_T;
    public Transform tipPageCannalBtn_T;
    public Transform tipInfoText_T;
    public Transform tipPageTip_T;

    /// <summary>
    /// Indexed by get_color_num (0 to 5) and by set_gameobject_text_coolingTime (0 and 6), so the
    /// array needs at least seven entries.
    /// </summary>
    public Material[] textMaterials;
    /// <summary>
    /// Click_Open_Button_Statu always applies index 2 to the button text and index 1 or `num` to
    /// the button body.
    /// </summary>
    public Material[] clickMaterials;

    /// <summary>
    /// Milliseconds left before the plunder refresh; Update sets it each second and
    /// refresh_timer_set reads its sign.
    /// </summary>
    public double CountdownTimer = 0;
    /// <summary>
    /// Cooldown length from the plunder data's refreshTime, counted from PlunderTagTime.
    /// </summary>
    public double LeaveTimer = 0;
    /// <summary>
    /// Timestamp taken when the plunder page was opened or refreshed; the start of the cooldown.
    /// </summary>
    public double PlunderTagTime = 0;
    /// <summary>
    /// Start time handed to each running industry's countdown; set on the first industry open and
    /// again on ManageShow.
    /// </summary>
    public double IndustryTagTime = 0;

    /// <summary>
    /// Holds the Slip component that Set_Drag_nums resizes for the log list.
    /// </summary>
    public Transform BlackShop_Slaver_Bottom_Drag_Back_T;

    /// <summary>
    /// Prefab cloned once per log row in on_HxBlackShopInfo.
    /// </summary>
    public Transform LogTipsItem;
    /// <summary>
    /// Vertical gap between log rows, also used to size the drag area: six rows need 1.15 * 6 = 6.9
    /// units.
    /// </summary>
    public float TipsItem_padding = 1.15f;
    public Transform LogTipsItem_StartPoint;

    /// <summary>
    /// Rows built by the last info load, kept so destroyLogTipsList can destroy them before the
    /// next build.
    /// </summary>
    ArrayList LogTipsObjArr = new ArrayList();

    /// <summary>
    /// One flag per boat slot (1 = taken); getBoatNumRandom uses it to pick distinct slots.
    /// </summary>
    int[] boatNumArr = new int[5];

    /// <summary>
    /// Local x/y for the five boat slots, indexed by the slot number from getBoatNumRandom.
    /// </summary>
    [System.NonSerialized]
    public static Vector2[] boatPos = new Vector2[]
    {
		new Vector2(-1.68193f,0.6393128f), new Vector2(-0.5470977f,1.500348f), new Vector2(0.547528f,-0.06213763f), new Vector2(1.71474f,0.7600632f), new Vector2(2.766086f,1.546481f)
    };

    /// <summary>
    /// Set by plunder_set_init; until then Update skips refresh_timer_set.
    /// </summary>
    GuiButton refreshBtn = null;
    /// <summary>
    /// Index of the last boat hidden after a successful plunder.
    /// </summary>
    int plunderNum = 0;

    The_2D_Tile_Sprite_MeshUV script_p = null;

    public int logNum = 6;

    /// <summary>
    /// nextTime of -1 makes the first Update tick pass its 1000 ms check at once. Each AddObserver
    /// name is a method on this class that the center calls when that notification is posted.
    /// </summary>
    public virtual void Awake()
    {
        nowTime = 0;
        nextTime = -1;

        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBlackShopIndustry");
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBlackShopPlunder");
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBlackShopInfo");
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxManagementChoosed");
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxIndustryShowClose");

        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBlackShopTipShowClose");

        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBlackShopSlaversShow");
    }

    /// <summary>
    /// Shows only the slaver page and hides the bottom log list, which the other pages show.
    /// </summary>
    public virtual void on_HxBlackShopSlaversShow()
    {
        set_gameobject_show_hide("BlackShop_industry", false);
        set_gameobject_show_hide("BlackShop_plunder", false);
        set_gameobject_show_hide("BlackShop_info", false);
        set_gameobject_show_hide("BlackShop_Slaver_Page", true);
        set_gameobject_show_hide("BlackShop_Bottom_logList", false);
    }


    /// <summary>
    /// Sets up and shows the shared confirmation popup. The tip type picks where the inner tip
    /// block sits and which action name the confirm button carries. The EventParam text goes into
    /// the popup either way.
    /// </summary>
    public virtual void on_HxBlackShopTipShowClose(Notification e)
    {

        string s = "";
        s = (string)Reflect.field(e.data, "EventThingsName");

        BlackShopTip_Ask_Page_Sure_Btn btnSureClick_s = (BlackShopTip_Ask_Page_Sure_Btn)tipPageSureBtn_T.GetComponent("BlackShopTip_Ask_Page_Sure_Btn");
        BlackShopTip_Ask_Page_Cannal_Btn btnCannalClick_s = (BlackShopTip_Ask_Page_Cannal_Btn)tipPageCannalBtn_T.GetComponent("BlackShopTip_Ask_Page_Cannal_Btn");
        ColorTextMain text_s = (ColorTextMain)tipInfoText_T.GetComponent("ColorTextMain");

        // Raises the click layer so input goes to the popup rather than the page beneath.
        ClickLayer.NowClickLayer = 3;

        // Concatenating with "" turns any value into text, including a number.
        string s_n = Reflect.field(e.data, "EventParam") + "";

        switch (s)
        {
            case "UpSpeedTip":
                int num_s = -10;
                Vector3 v3_s = tipPageTip_T.transform.localPosition;
                v3_s.y = num_s;
                tipPageTip_T.transform.localPosition = v3_s;

                // The confirm button will carry this name when clicked, so the same popup can
                // confirm different actions.
                btnSureClick_s.EventThingsName = "UpSpeed";

                // Both buttons get layer 1, presumably the layer to restore on close.
                btnSureClick_s.ParentLayer = 1;
                btnCannalClick_s.ParentLayer = 1;
                break;

            case "GoldRefreshTip":
                int num_n = 0;
                Vector3 v3_n = tipPageTip_T.transform.localPosition;
                v3_n.y = num_n;
                tipPageTip_T.transform.localPosition = v3_n;

                btnSureClick_s.EventThingsName = "GoldRefresh";

                btnSureClick_s.ParentLayer = 1;
                btnCannalClick_s.ParentLayer = 1;

                break;

            // An unknown tip name leaves the button settings as they were but still shows the
            // popup.
            default:
                break;
        }
        text_s.change_text(s_n);

        // Moves the popup into view; elsewhere parts are hidden by moving them to y -20.
        float nums = 1.067934f;
        Vector3 v3 = tipPage_T.transform.localPosition;
        v3.y = nums;
        tipPage_T.transform.localPosition = v3;

    }


    /// <summary>
    /// Handles all industry events by name. The initial open switches to the industry page and
    /// redraws all five buildings. Single-building events (UpSpeed, Gain) redraw just the one
    /// building in EventParam.
    /// </summary>
    public virtual void on_HxBlackShopIndustry(Notification e)
    {
        string str_s = "";
        str_s = (string)Reflect.field(e.data, "EventThingsName");

        switch (str_s)
        {
            case "onBlackShopIndustry":
                set_gameobject_show_hide("BlackShop_plunder", false);
                set_gameobject_show_hide("BlackShop_info", false);
                set_gameobject_show_hide("BlackShop_Slaver_Page", false);
                set_gameobject_show_hide("BlackShop_industry", true);
                set_gameobject_show_hide("BlackShop_Bottom_logList", true);

                // The countdown base is taken only on the first open, so reopening the page does
                // not reset running timers. ManageShow sets it again.
                if (IndustryTagTime == 0)
                {
                    IndustryTagTime = HxDate.timestamp_utc;
                }
    
                object data = Reflect.field(e.data, "EventParam");
                // Reads EventParam.data, so the payload must hold the five-entry array as well as
                // the summary fields below.
                set_industrys_statu(e);

                set_gameobject_text_contents("BlackShop_bg/BlackShop_Top_Btn/GatherHero_Button_Title3/slaveIconInfo_value", (string)Reflect.field(data, "slaveIconInfo"));
                set_gameobject_text_contents("BlackShop_industry/BlackShop_lindustry_evel_text", Reflect.field(data, "level") + "级");
                set_gameobject_text_contents("BlackShop_industry/BlackShop_plunder_evel_text", (string)Reflect.field(data, "robInfo"));
                set_gameobject_text_contents("BlackShop_industry/BlackShop_grip_evel_text", (string)Reflect.field(data, "slaveInfo"));

            break;

            // Forwards the same data as an on_HxIndustryShowClose notification, so every observer
            // of that name receives it, this component included.
            case "Open":
                NotificationCenter.DefaultCenter().PostNotification(this, "on_HxIndustryShowClose", e.data);
                break;


            case "ManageShow":
                IndustryTagTime = HxDate.timestamp_utc;
                // Init is posted before ShowClose so the management panel holds the data before it
                // is shown.
                NotificationCenter.DefaultCenter().PostNotification(this, "on_HxManagementInit", e.data);
                NotificationCenter.DefaultCenter().PostNotification(this, "on_HxManagementShowClose", e.data);
                break;


            case "UpSpeed":
                set_industry_statu(e);
                break;

            case "Gain":
                set_industry_statu(e);
                break;


            default:
            break;
        }
    }


    /// <summary>
    /// Redraws the chosen building when EventThingsName is "Choose". The building's data must be
    /// the EventParam itself, as set_industry_statu expects.
    /// </summary>
    public virtual void on_HxManagementChoosed(Notification e)
    {
        string str_s = (string)Reflect.field(e.data, "EventThingsName");

        switch (str_s)
        {
            case "Choose":
                set_industry_statu(e);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Redraws a building after a purchase is confirmed ("SureBuy"); other names are ignored here.
    /// </summary>
    public virtual void on_HxIndustryShowClose(Notification e)
    {
        string str_s = (string)Reflect.field(e.data, "EventThingsName");
        switch (str_s)
        {
            case "SureBuy":
                set_industry_statu(e);
                break;

            default:
            break;
        }
    }

    /// <summary>
    /// Redraws every building from the array in EventParam.data. It reads exactly indices 0 to 4,
    /// so the array must have at least five entries.
    /// </summary>
    public virtual void set_industrys_statu(Notification e)
    {
        object data = Reflect.field(e.data, "EventParam");
		object industrysData = Reflect.field(data, "data");

        for (int i = 0; i < 5; i++)
		{
			object json = HxArray.getChildByIndex((Array)RuntimeServices.Coerce(industrysData, typeof(Array)), i);
            common_set_funciton((DynamicObject)RuntimeServices.Coerce(json, typeof(DynamicObject)));
        }

    }

    /// <summary>
    /// Turns one server building record into the flat object set_industry_state reads. Fields are
    /// copied only for the states that use them: icon and color for 2 and 3, isGray for 0, robCount
    /// for 3. The state, page path name, location number, remaining time and content text are
    /// always copied.
    /// </summary>
    public virtual void common_set_funciton(DynamicObject industryData)
    {

        string data = (string)Reflect.field(industryData, "data");
        int state_s = RuntimeServices.UnboxInt32(Reflect.field(industryData, "state"));

        int oreintype = RuntimeServices.UnboxInt32(Reflect.field(industryData, "location"));

        // The raw location value goes to the name lookup, so 1 to 5 pick the page branch; any
        // other value gets a null name.
        string typename = get_industry_building_name(Reflect.field(industryData, "location"));
        double downtime = RuntimeServices.UnboxDouble(Reflect.field(industryData, "time"));


        DynamicObject json = new DynamicObject();
        if (state_s == 2 || state_s == 3)
        {
            Reflect.setField(json, "icon", Reflect.field(industryData, "icon"));
            Reflect.setField(json, "color", Reflect.field(industryData, "color"));
        }
        else if (state_s == 0)
        {
            Reflect.setField(json, "isGray", Reflect.field(industryData, "isGray"));
           
        }

        if (state_s == 3)
        {
            Reflect.setField(json, "robCount", Reflect.field(industryData, "robCount"));
        }


        Reflect.setField(json, "contents", data);
        Reflect.setField(json, "state", state_s);
        Reflect.setField(json, "typename", typename);
        Reflect.setField(json, "location", oreintype);
        Reflect.setField(json, "downtime", downtime);

        set_industry_state(json);
    }

    /// <summary>
    /// Single-building path: EventParam must itself be a building record, not a wrapper with a data
    /// array.
    /// </summary>
    public virtual void set_industry_statu(Notification e)
    {
        object data = Reflect.field(e.data, "EventParam");

        common_set_funciton((DynamicObject)RuntimeServices.Coerce(data, typeof(DynamicObject)));
    }


    /// <summary>
    /// Plunder page events. "onBlackShopPlunder" and "Refresh" both restart the cooldown and
    /// rebuild the boats. "PlunderOther" applies the result of one raid.
    /// </summary>
    public virtual void on_HxBlackShopPlunder(Notification e)
    {
        
        string eventThingsName_s = (string)Reflect.field(e.data, "EventThingsName");

        switch (eventThingsName_s)
        {

            case "onBlackShopPlunder":

                set_gameobject_show_hide("BlackShop_industry", false);
                set_gameobject_show_hide("BlackShop_plunder", true);
                set_gameobject_show_hide("BlackShop_info", false);
                set_gameobject_show_hide("BlackShop_Slaver_Page", false);
                set_gameobject_show_hide("BlackShop_Bottom_logList", true);

                // Restarts the cooldown base; Update computes the remaining time from it together
                // with the new refreshTime.
                PlunderTagTime = HxDate.timestamp_utc;


                plunder_set_init(e);
                break;


            case "PlunderOther":


                object data = Reflect.field(e.data, "EventParam");

                // Hides the raided boat only on success, but updates the plunder count whatever
                // the result.
                if (RuntimeServices.EqualityOperator(Reflect.field(data, "result"), "success"))
                {
                    // `num` is the boat's list index, so it picks the boat object by name, not the
                    // random slot it was drawn in.
                    plunderNum = RuntimeServices.UnboxInt32(Reflect.field(data, "num"));
                    set_gameobject_show_hide("BlackShop_plunder/BlackShop_plunder_building_" + get_plunder_building_name(plunderNum), false);
                }


                set_gameobject_text_contents("BlackShop_plunder/BlackShop_plunder_Page_Up_Info/BlackShop_plunder_Page_Up_Info_plunder_num_Value", Std.@string(Reflect.field(data, "robCount")));
                break;

            case "Refresh":
                PlunderTagTime = HxDate.timestamp_utc;
                plunder_set_init(e);
                break;

            default:
                break;
        }
       
    }

    /// <summary>
    /// Older info page layout that writes all logs into one text block and the help text into a
    /// second. Awake registers only on_HxBlackShopInfo, so no notification reaches this method.
    /// </summary>
    public virtual void on_HxBlackShopInfo_backup(Notification e)
    {
        string eventThingsName_s = (string)Reflect.field(e.data, "EventThingsName");

        switch (eventThingsName_s)
        {

            case "onBlackShopInfo":

                set_gameobject_show_hide("BlackShop_industry", false);
                set_gameobject_show_hide("BlackShop_plunder", false);
                set_gameobject_show_hide("BlackShop_Slaver_Page", false);
                set_gameobject_show_hide("BlackShop_info", true);
                set_gameobject_show_hide("BlackShop_Bottom_logList", true);
                
                object log_ser = Reflect.field(e.data, "EventParam");
                int logs_count = HxArray.getLength((Array)RuntimeServices.Coerce(log_ser, typeof(Array)));
                int i;


                string root = "BlackShop_info/BlackShop_info_bg";

                ColorTextMain logs_1 = (ColorTextMain)transform.Find(root + "1/ColorFont").GetComponent("ColorTextMain");

                string logArea_1 = "";

                for (i = 0; i < logs_count; i++)
                {

                    DynamicObject list = (DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(Reflect.field(e.data, "EventParam"), typeof(Array)), i), typeof(DynamicObject));


                    string type = (string)Reflect.field(list, "type");
                    object storeName = Reflect.field(list, "storeName");
                    object content = Reflect.field(list, "content");

                    double time = RuntimeServices.UnboxDouble(Reflect.field(list, "time"));

                    // Shifts the timestamp by EightTime before formatting as hours and minutes.
                    double myTime = time + EightTime;

                    object name = Reflect.field(list, "name");


                    // Log types other than HARVEST, ROB and ROBBED add nothing to the text.
                    switch (type)
                    {
                        case "HARVEST":
                             logArea_1 = logArea_1 + "<s:0.048><c:FFFFFF>" + storeName + "<c:FFFF33>" + HxDate.time_to_string_format(myTime, "HH点mm分") + "<c:FFFFFF>收获了<c:FFFF33>" + content + "<n>";
                            break;

                        case "ROB":
                             logArea_1 = logArea_1 + "<s:0.048><c:FFFF33>" +  HxDate.time_to_string_format(myTime, "HH点mm分") + "<c:FFFFFF>成功抢夺[<c:FFFF33>" + name + "<c:FFFFFF>]" + content + "<n>";
                            break;

                        case "ROBBED":

                            logArea_1 = logArea_1 + "<s:0.048><c:FFFFFF>" + storeName + "<c:FFFF33>" + HxDate.time_to_string_format(myTime, "HH点mm分") + "<c:FFFFFF>被[<c:FFFF33>" + name + "<c:FFFFFF>]" + content + "<n>";
                            
                            break;

                    }

                }

                logs_1.change_text(logArea_1);


                ColorTextMain logs_2 = (ColorTextMain)transform.Find(root + "2/ColorFont").GetComponent("ColorTextMain");


                // Fixed help text in the ColorTextMain markup: <s:> sets size, <c:> sets a hex
                // colour and <n> breaks the line.
                string logArea_2 = "<s:0.048><c:FFFFFF>产业<n>1.海盗船共108级，每参悟一个伙伴，升一级，等级越高产出越高；<n>2.海盗船经营可以获得体力、贝里、声望以及霸气丹等；<n>3.海盗船等级越高，经营产业的收益越高；<n>4.经营伙伴霸气，品质越高，经营产业的收益越高；<n>5.每个店会产出唯一且不同类型的资源<n><n>掠夺<n>1.掠夺其他玩家可以夺得玩家当前收益的一半；<n>2.正在经营中的店不会被掠夺，只有经营结束为可收获的海盗船才会被掠夺<n><n><n><n>";


                logs_2.change_text(logArea_2);



                break;

        }

    }

    /// <summary>
    /// Rebuilds the bottom log list: it destroys the old rows, sizes the drag area to fit, then
    /// clones one row per log. Each row gets a type icon and a line of coloured text.
    /// </summary>
    public virtual void on_HxBlackShopInfo(Notification e)
    {
        string eventThingsName_s = (string)Reflect.field(e.data, "EventThingsName");

        switch (eventThingsName_s)
        {
            case "onBlackShopInfo":
                               
                // Done first so rows from an earlier load don't pile up under the new ones.
                destroyLogTipsList();

                // Stored as a float so it feeds straight into the height sum.
                float logs_num = HxArray.getLength((Array)RuntimeServices.Coerce(Reflect.field(e.data, "EventParam"), typeof(Array)));

                DynamicObject list = null;
                Transform logs_t = null;

                Vector3 pos_v3 = new Vector3(0, TipsItem_padding * logs_num, 0);
                // Index 0 picks the Slip on BlackShop_Slaver_Bottom_Drag_Back_T. The scroll limit
                // is the total height of all rows.
                Set_Drag_nums(pos_v3,0);

                float LogTipsItem_StartPoint_x = LogTipsItem_StartPoint.localPosition.x;
                float LogTipsItem_StartPoint_y = LogTipsItem_StartPoint.localPosition.y;
               

                for (int i = 0; i < logs_num; i++)
                {

                    logs_t = (Transform)Transform.Instantiate(LogTipsItem);

                    // Sets the clone's descendants to layer "15" so they match the log list's
                    // display.
                    change_layers_recursively(logs_t, "15");

                    logs_t.parent = transform.Find("BlackShop_Bottom_logList/BlackShop_Slaver_Bottom_content").transform;
                    // Rows stack upward from the start point: with padding 1.15 and start y 0, row
                    // 2 sits at y 2.3.
                    logs_t.localPosition = new Vector3(LogTipsItem_StartPoint_x, TipsItem_padding * i + LogTipsItem_StartPoint_y,0);
                    // Re-reads the whole EventParam array for each row and takes entry i.
                    list = (DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(Reflect.field(e.data, "EventParam"), typeof(Array)), i), typeof(DynamicObject));


                    ColorTextMain logs = (ColorTextMain)logs_t.Find("LogTipItem_colorText").GetComponent("ColorTextMain");


                    string logs_content = "";


                    string type = (string)Reflect.field(list, "type");
                    object storeName = Reflect.field(list, "storeName");
                    object content = Reflect.field(list, "content");

                    double time = RuntimeServices.UnboxDouble(Reflect.field(list, "time"));

                    double myTime = time + EightTime;

                    object name = Reflect.field(list, "name");

                    // Each log type picks a sprite region with the same X and a different Y;
                    // set_mesh_uv then applies it.
                    The_2D_Tile_Sprite_MeshUV icon_script = (The_2D_Tile_Sprite_MeshUV)logs_t.Find("icon").GetComponent("The_2D_Tile_Sprite_MeshUV");

                    switch (type)
                    {

                        case "HARVEST":

                            icon_script.SpriteX = 989;
                            icon_script.SpriteY = 34;
                            logs_content = logs_content + "<s:0.048><c:FFFFFF>" + storeName + "<c:FFFF33>" + HxDate.time_to_string_format(myTime, "HH点mm分") + "<c:FFFFFF>收获了<c:FFFF33>" + content + "<n>";
                            break;

                        case "ROB":

                            icon_script.SpriteX = 989;
                            icon_script.SpriteY = 5;
                            logs_content = logs_content + "<s:0.048><c:FFFF33>" + HxDate.time_to_string_format(myTime, "HH点mm分") + "<c:FFFFFF>成功抢夺[<c:FFFF33>" + name + "<c:FFFFFF>]" + content + "<n>";
                            break;

                        case "ROBBED":

                            icon_script.SpriteX = 989;
                            icon_script.SpriteY = 64;
                            logs_content = logs_content + "<s:0.048><c:FFFFFF>" + storeName + "<c:FFFF33>" + HxDate.time_to_string_format(myTime, "HH点mm分") + "<c:FFFFFF>被[<c:FFFF33>" + name + "<c:FFFFFF>]" + content + "<n>";
                            break;

                    }

                    // Runs for every type; an unknown type keeps the prefab's sprite region and
                    // gets empty text.
                    icon_script.set_mesh_uv();



                    logs.Text = logs_content;
                    // Text is set as a field and passed to change_text as well.
                    logs.change_text(logs_content);

                    // Kept so the next info load can destroy this row.
                    LogTipsObjArr.Add(logs_t);


                }
                break;

        }
    }

    /// <summary>
    /// Restyles a button and its label, both found by path under this object, and sets the button's
    /// sprite region. When flag is true it uses a fixed material (index 1) and region
    /// 681,173,110,43. Otherwise it uses material `num` and the given region. In the shown call
    /// from set_industry_state, flag is false and num is 0.
    /// </summary>
    public virtual void Click_Open_Button_Statu(string urlStr, string textUrl, int num, string textStr, int _X, int _Y, int _W, int _H, bool flag)
    {
        Transform Btn_Open_urlStr = transform.Find(urlStr);
        Transform Btn_Open_textUrlStr = transform.Find(textUrl);

        The_2D_Tile_Sprite_MeshUV script_p = (The_2D_Tile_Sprite_MeshUV)Btn_Open_urlStr.GetComponent("The_2D_Tile_Sprite_MeshUV");



        if (flag)
        {
            Btn_Open_textUrlStr.GetComponent(typeof(MeshRenderer)).renderer.material = clickMaterials[2];
            Btn_Open_urlStr.GetComponent(typeof(MeshRenderer)).renderer.material = clickMaterials[1];

            set_gameobject_text_contents(textUrl, textStr);

            script_p.SpriteX = 681;
            script_p.SpriteY = 173;
            script_p.SpriteWidth = 110;
            script_p.SpriteHeight = 43;
        }
        else
        {
            Btn_Open_textUrlStr.GetComponent(typeof(MeshRenderer)).renderer.material = clickMaterials[2];
            Btn_Open_urlStr.GetComponent(typeof(MeshRenderer)).renderer.material = clickMaterials[num];
            set_gameobject_text_contents(textUrl, textStr);

            script_p.SpriteX = _X;
            script_p.SpriteY = _Y;
            script_p.SpriteWidth = _W;
            script_p.SpriteHeight = _H;
        }


        script_p.set_mesh_uv();

    }

    /// <summary>
    /// Swaps the refresh button's sprite between two regions of the same size: y 111 when flag is
    /// true (cooldown running) and y 455 when false.
    /// </summary>
    public virtual void Click_Refresh_Button_Statu(string urlStr, string textUrl, int num, string textStr, int _X, int _Y, int _W, int _H, bool flag)
    {
        Transform Refresh_Button_Title_t = transform.Find(urlStr);
        Transform Btn_Open_textUrlStr = transform.Find(textUrl);

        The_2D_Tile_Sprite_MeshUV script_p = (The_2D_Tile_Sprite_MeshUV)Refresh_Button_Title_t.GetComponent("The_2D_Tile_Sprite_MeshUV");

        if (flag)
        {
            script_p.SpriteX = 0;
            script_p.SpriteY = 111;
            script_p.SpriteWidth = 154;
            script_p.SpriteHeight = 57;
        }
        else
        {
            script_p.SpriteX = 0;
            script_p.SpriteY = 455;
            script_p.SpriteWidth = 154;
            script_p.SpriteHeight = 57;
        }

        script_p.set_mesh_uv();

    }


    /// <summary>
    /// Lays out one building by state: 0 shows the unopened panel, 1 the open panel with the
    /// management button, 2 the running panel with countdown and 3 the finished panel with harvest
    /// button. Paths are built from the page name, so each building needs a matching hierarchy.
    /// Where a state has buttons, their id is set to the building's location number so a click
    /// names the building.
    /// </summary>
    public virtual void set_industry_state(DynamicObject p)
    {
        int type = RuntimeServices.UnboxInt32(Reflect.field(p, "state"));
        string industryName = (string)Reflect.field(p, "typename");
        int oritetype = RuntimeServices.UnboxInt32(Reflect.field(p, "location"));

        // For name "copper" the base is
        // BlackShop_industry/BlackShop_industry_copper/BlackShop_industry_copper, and the branch
        // paths below add to it.
        string BasicUrl = "BlackShop_industry/BlackShop_industry_" + industryName + "/BlackShop_industry_" + industryName;
        string openStr = BasicUrl + "_open";

        string unOpenStr_0 = BasicUrl + "_unopen";

        string openingStr = openStr + "/BlackShop_industry_" + industryName + "_opening";
        string management_str = openStr + "/BlackShop_industry_" + industryName + "_management";

        string endMangementStr = openingStr + "/BlackShop_industry_" + industryName + "_ed";

        string ingMangementStr = openingStr + "/BlackShop_industry_" + industryName + "_ing";


        switch (type)
        {

            case 0:

                bool isGray = RuntimeServices.UnboxBoolean(Reflect.field(p, "isGray"));
                BlackShop_Click_Open_Btn text_type;
                text_type = (BlackShop_Click_Open_Btn)transform.Find(unOpenStr_0 + "/BlackShop_industry_" + industryName + "_clickopen_btn").GetComponent("BlackShop_Click_Open_Btn");

                text_type.id = oritetype;
                // Only non-gray buttons are restyled; a gray button keeps its current look.
                if (!isGray)
                {
                    Click_Open_Button_Statu(unOpenStr_0 + "/BlackShop_industry_" + industryName + "_clickopen_btn", unOpenStr_0 + "/BlackShop_industry_" + industryName + "_clickopen_btn/BlackShop_industry_" + industryName + "_clickopen_btn_text", 0, "点击开启", 155, 455, 154, 57, isGray);
                }
                set_gameobject_show_hide(unOpenStr_0, true);
                set_gameobject_show_hide(openStr, false);
                break;

            case 1:


                BlackShop_Management_Btn management_type = (BlackShop_Management_Btn)transform.Find(management_str + "/BlackShop_industry_" + industryName + "_management_btn").GetComponent("BlackShop_Management_Btn");
                management_type.id = oritetype;

               

                set_gameobject_show_hide(openStr, true);
                set_gameobject_show_hide(management_str, true);
                set_gameobject_show_hide(unOpenStr_0, false);
                // Also hides the opening branch, so no stale running or finished view shows
                // through.
                set_gameobject_show_hide(openingStr, false);


                break;

            case 2:
                

                double open_state_time = RuntimeServices.UnboxDouble(Reflect.field(p, "downtime"));

                BlackShop_Up_Speed_Btn upSpeed_type = (BlackShop_Up_Speed_Btn)transform.Find(ingMangementStr + "/BlackShop_industry_" + industryName + "_acceleration").GetComponent("BlackShop_Up_Speed_Btn");
                upSpeed_type.id = oritetype;


                BlackShop_Industry_TimeDown ingTime_type = (BlackShop_Industry_TimeDown)transform.Find(ingMangementStr + "/BlackShop_industry_" + industryName + "_time_text").GetComponent("BlackShop_Industry_TimeDown");
                // The remaining time comes from the record's "time" field. The countdown component
                // counts it down from the IndustryTagTime given below.
                ingTime_type.LeaveTimer = open_state_time;
               

                set_gameobject_text_contents(openingStr + "/BlackShop_industry_" + industryName + "_text", (string)Reflect.field(p, "contents"));
                set_text_color(openingStr + "/BlackShop_industry_" + industryName + "_text", get_color_num((string)Reflect.field(p, "color")));

                ingTime_type.UrlStr = ingMangementStr + "/BlackShop_industry_" + industryName + "_time_text";
                ingTime_type.tagTime = IndustryTagTime;
                ingTime_type.urlStrManagementEnd = endMangementStr;
                ingTime_type.urlStrManagementIng = ingMangementStr;
                ingTime_type.urlStrOpen = openStr;
                // Runs Update once at once so the time text is correct before the next frame.
                ingTime_type.Update();

                // The harvest button is set up now even though its branch stays hidden, so it is
                // ready when the countdown switches branches.
                BlackShop_Gain_Btn gain_type = (BlackShop_Gain_Btn)transform.Find(endMangementStr + "/BlackShop_industry_" + industryName + "_harvest").GetComponent("BlackShop_Gain_Btn");
                gain_type.id = oritetype;

                set_gameobject_show_hide(openStr, true);
                set_gameobject_show_hide(openingStr, true);
                set_gameobject_show_hide(ingMangementStr, true);

                set_gameobject_show_hide(unOpenStr_0, false);
                set_gameobject_show_hide(management_str, false);
                set_gameobject_show_hide(endMangementStr, false);

                // Uses the icon X/Y copied by common_set_funciton; states 2 and 3 are the only
                // ones that copy it.
                pic_position_set(openingStr + "/BlackShop_industry_" + industryName + "_hero_pic", p);

                break;


            case 3:

                BlackShop_Gain_Btn gain_type_t = (BlackShop_Gain_Btn)transform.Find(endMangementStr + "/BlackShop_industry_" + industryName + "_harvest").GetComponent("BlackShop_Gain_Btn");
                gain_type_t.id = oritetype;

                // Compares as a dynamic value, so a count of zero hides the robbed marker and any
                // other value shows it.
                if (RuntimeServices.EqualityOperator(Reflect.field(p, "robCount"), 0))
                {
                    set_gameobject_show_hide(endMangementStr + "/BlackShop_industry_" + industryName + "_robbed_tag", false);
                }
                else {
                    set_gameobject_show_hide(endMangementStr + "/BlackShop_industry_" + industryName + "_robbed_tag", true);
                }
                
                set_gameobject_text_contents(openingStr + "/BlackShop_industry_" + industryName + "_text", (string)Reflect.field(p, "contents"));
                set_text_color(openingStr + "/BlackShop_industry_" + industryName + "_text", get_color_num((string)Reflect.field(p, "color")));




                set_gameobject_show_hide(openStr, true);
                set_gameobject_show_hide(endMangementStr, true);
                set_gameobject_show_hide(openingStr, true);

                set_gameobject_show_hide(unOpenStr_0, false);
                set_gameobject_show_hide(management_str, false);
                set_gameobject_show_hide(ingMangementStr, false);

                pic_position_set(openingStr + "/BlackShop_industry_" + industryName + "_hero_pic", p);

                break;



        }




    }


    /// <summary>
    /// Swaps the renderer's material for a colour from textMaterials; the index must fall within
    /// the array.
    /// </summary>
    public virtual void set_text_color(string name_s, int ColorNum)
    {
        Transform text = transform.Find(name_s);

        text.GetComponent(typeof(MeshRenderer)).renderer.material = textMaterials[ColorNum];
    }


    /// <summary>
    /// Maps a colour name to a textMaterials index. An unknown name or null returns 0, the same as
    /// "Green".
    /// </summary>
    public virtual int get_color_num(string ColorString)
    {
        int outs = new int();
        switch (ColorString)
        {
            case "Green":
                outs = 0;
                break;
            case "Blue":
                outs = 1;
                break;
            case "Purple":
                outs = 2;
                break;
            case "Orange":
                outs = 3;
                break;
            case "Red":
                outs = 4;
                break;

            case "Gray":
                outs = 5;
                break;

        }

        return outs;

    }

    /// <summary>
    /// Moves the hero picture's sprite to the icon record's X and Y; width and height are left
    /// unchanged.
    /// </summary>
    public virtual void pic_position_set(string url, DynamicObject p)
    {
        The_2D_Tile_Sprite_MeshUV script_p = (The_2D_Tile_Sprite_MeshUV)transform.Find(url).GetComponent("The_2D_Tile_Sprite_MeshUV");

        DynamicObject xyData = (DynamicObject)RuntimeServices.Coerce(Reflect.field(p, "icon"), typeof(DynamicObject));

        script_p.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(xyData, "X"));
        script_p.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(xyData, "Y"));
        script_p.set_mesh_uv();
    }



    /// <summary>
    /// Maps a location value of 1 to 5 to the name used in industry paths, using dynamic equality,
    /// so a boxed number from parsed data also matches. Other values return null.
    /// </summary>
    public virtual string get_industry_building_name(object Num)
    {
        string outs = null;

        if (RuntimeServices.EqualityOperator(Num, 1))
        {
            outs = "meritorious_service";
        }
        else if (RuntimeServices.EqualityOperator(Num, 2))
        {
            outs = "copper";
        }
        else if (RuntimeServices.EqualityOperator(Num, 3))
        {
            outs = "star_stone";
        }
        else if (RuntimeServices.EqualityOperator(Num, 4))
        {
            outs = "manua";
        }
        else if (RuntimeServices.EqualityOperator(Num, 5))
        {
            outs = "exp";
        }

        return outs;

    }

    /// <summary>
    /// Maps a list index to the word used in boat object names: 0 gives "one" and 4 gives "five".
    /// An index outside 0 to 5 returns null.
    /// </summary>
    public virtual string get_plunder_building_name(int Num)
    {
        string outs = null;
        switch (Num)
        {
            case 0:
                outs = "one";
                break;
            case 1:
                outs = "two";
                break;
            case 2:
                outs = "three";
                break;
            case 3:
                outs = "four";
                break;
            case 4:
                outs = "five";
                break;
            case 5:
                outs = "six";
                break;


        }

        return outs;

    }

    /// <summary>
    /// Moves boats 0 to 4 off screen before each rebuild.
    /// </summary>
    public virtual void plunder_init_state()
    {
   

        for (int i = 0; i < 5; i++)
        {
            set_gameobject_show_hide("BlackShop_plunder/BlackShop_plunder_building_" + get_plunder_building_name(i), false);
        }


    }

    /// <summary>
    /// Rebuilds the plunder page. It resets the boats, writes the plunder count, then takes at most
    /// five entries from EventParam.data and gives each a free slot and its texts. Last it reads
    /// the refresh cooldown and caches the refresh button, which lets Update start driving the
    /// timer.
    /// </summary>
    public virtual void plunder_set_init(Notification e)
    {

        plunder_init_state();

        object plunder_ser = Reflect.field(e.data, "EventParam");
        object plunder_list = Reflect.field(plunder_ser, "data");
        object numss = Reflect.field(plunder_ser, "count");

        
        set_gameobject_text_contents("BlackShop_plunder/BlackShop_plunder_Page_Up_Info/BlackShop_plunder_Page_Up_Info_plunder_num_Value", Std.@string(numss));

        int num;

        // Capped at five because there are five boat slots; getBoatNumRandom needs a free slot for
        // each boat.
        if (HxArray.getLength((Array)RuntimeServices.Coerce(plunder_list, typeof(Array))) > 5)
        {
            num = 5;
        }
        else
        {
            num = HxArray.getLength((Array)RuntimeServices.Coerce(plunder_list, typeof(Array)));
        }
        // A new array frees every slot, so boats from the last layout can be drawn again.
        boatNumArr = new int[5];
        for (int i = 0; i < num; i++)
        {
            int notNums = getBoatNumRandom();
            boatNumArr[notNums] = 1;
            // Boat object i moves to random slot notNums, so the layout is shuffled each rebuild
            // while the list order sets the object names.
            set_boat_show_hide(get_plunder_building_name(i), true, notNums);
            DynamicObject ev = (DynamicObject)RuntimeServices.Coerce(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(plunder_list, typeof(Array)), i), typeof(DynamicObject));


            set_plunder_text(ev, i, get_plunder_building_name(i));

        }

        LeaveTimer = RuntimeServices.UnboxDouble(Reflect.field(plunder_ser, "refreshTime"));
        refreshBtn = (GuiButton)transform.Find("BlackShop_plunder/BlackShop_plunder_refresh_time_btn").GetComponent("GuiButton");

    }

    /// <summary>
    /// Redraws at random until it hits a free slot. The loop ends only while some slot is free,
    /// which the cap of five in plunder_set_init and the reset before it keep true.
    /// </summary>
    public virtual int getBoatNumRandom()
    {
        int b = UnityEngine.Random.Range(0, 5);
        while (boatNumArr[b] == 1)
        {
            b = UnityEngine.Random.Range(0, 5);
        }
        return b;
    }

    /// <summary>
    /// When the cooldown has run out, the refresh button becomes clickable (layer 1) with the ready
    /// sprite and a zero time. Otherwise it gets layer 0 and the waiting sprite, and the time left
    /// is shown as HH:mm:ss.
    /// </summary>
    public virtual void refresh_timer_set()
    {
        if (CountdownTimer <= 0)
        {
            refreshBtn.MyClickLayer = 1;
            Click_Refresh_Button_Statu("BlackShop_plunder/BlackShop_plunder_refresh_time_btn", "BlackShop_plunder/BlackShop_plunder_refresh_time_btn/BlackShop_plunder_refresh_time_btn_text", 3, "刷新船只", 284, 385, 90, 34, false);
            // The last argument picks the text colour: true gives material 6, false gives 0.
            set_gameobject_text_coolingTime("BlackShop_plunder/BlackShop_plunder_time_ing", "冷却时间：00:00:00", true);
        }
        else
        {
            refreshBtn.MyClickLayer = 0;

            Click_Refresh_Button_Statu("BlackShop_plunder/BlackShop_plunder_refresh_time_btn", "BlackShop_plunder/BlackShop_plunder_refresh_time_btn/BlackShop_plunder_refresh_time_btn_text", 3, "刷新船只", 284, 385, 90, 34, true);
            set_gameobject_text_coolingTime("BlackShop_plunder/BlackShop_plunder_time_ing", "冷却时间：" + HxDate.time_to_string_format(CountdownTimer, "HH:mm:ss"), false);
        }
    }

    /// <summary>
    /// Fills one boat's texts and sets its rob button's target id and list index. The name goes to
    /// two text objects, the second with "02" added.
    /// </summary>
    public virtual void set_plunder_text(DynamicObject ev, int num, string name_s)
    {
        string str_player = Std.@string(Reflect.field(ev, "name"));

        object strength_play = Reflect.field(ev, "strength");

        string str_awards = (string)Reflect.field(ev, "content");

        string power_url = "BlackShop_plunder/BlackShop_plunder_building_" + name_s;
        string awards_url = power_url + "/BlackShop_plunder_awards_text";
        string power_life_url = power_url + "/BlackShop_plunder_fighting_text";
        string name = power_url + "/BlackShop_plunder_playerName_text";

        BlackShop_Rob_Btn script_p = (BlackShop_Rob_Btn)transform.Find(power_url + "/BlackShop_plunder_rob_btn").GetComponent("BlackShop_Rob_Btn");
        script_p.id = RuntimeServices.UnboxInt32(Reflect.field(ev, "id"));
        script_p.num = num;



        set_gameobject_text_contents(awards_url, str_awards);
        set_gameobject_text_contents(power_life_url, "战斗力：" + strength_play);
        set_gameobject_text_contents(name, str_player);
        set_gameobject_text_contents(name + "02", str_player);

    }

    /// <summary>
    /// The object at the path must have a TextMesh, or the lookup fails before the text is set.
    /// </summary>
    public virtual void set_gameobject_text_contents(string name_s, string text_s)
    {
        TextMesh new_text = null;
        new_text = (TextMesh)transform.Find(name_s).GetComponent(typeof(TextMesh));

        new_text.text = text_s;
    }

    /// <summary>
    /// Sets the text and picks its material: 6 when flag is true, 0 when false.
    /// </summary>
    public virtual void set_gameobject_text_coolingTime(string name_s, string text_s, bool flag)
    {
        TextMesh new_text = null;
        new_text = (TextMesh)transform.Find(name_s).GetComponent(typeof(TextMesh));

        if (!flag)
        {
            set_text_color(name_s, 0);
        }
        else
        {
            set_text_color(name_s, 6);
        }

        new_text.text = text_s;
    }


    /// <summary>
    /// Showing a boat puts it at slot boatNum's x and y. Hiding moves only its y to -20, like
    /// set_gameobject_show_hide.
    /// </summary>
    public virtual void set_boat_show_hide(string name_s, bool flag_s, int boatNum)
    {

        Transform new_trans = transform.Find("BlackShop_plunder/BlackShop_plunder_building_" + name_s);

        if (flag_s)
        {



            float posx = boatPos[boatNum].x;
            Vector3 v3_x = new_trans.transform.localPosition;
            v3_x.x = posx;
            new_trans.transform.localPosition = v3_x;

            float posy = boatPos[boatNum].y;
            Vector3 v3_y = new_trans.transform.localPosition;
            v3_y.y = posy;
            new_trans.transform.localPosition = v3_y;

        }
        else
        {
            int posy = -20;
            Vector3 v3 = new_trans.transform.localPosition;
            v3.y = posy;
            new_trans.transform.localPosition = v3;
        }
    }

    /// <summary>
    /// Hides a part by moving it to y -20 and shows it at y 0; x and z stay as they are. Anything
    /// that must appear elsewhere in y needs its own code, as boats have.
    /// </summary>
    public virtual void set_gameobject_show_hide(string name_s, bool flag_s)
    {

        Transform new_trans = transform.Find(name_s);

        if (flag_s)
        {

            int posy = 0;
            Vector3 v3 = new_trans.transform.localPosition;
            v3.y = posy;
            new_trans.transform.localPosition = v3;
        }
        else
        {
            int posy = -20;
            Vector3 v3 = new_trans.transform.localPosition;
            v3.y = posy;
            new_trans.transform.localPosition = v3;
        }
    }


    /// <summary>
    /// Last clock reading and the time of the last tick; together they limit the timer work to
    /// about once per 1000 ms.
    /// </summary>
    double nowTime;
    double nextTime;
    public virtual void Update()
    {
        // Timer work runs only while window id 5 is current.
        if (Und3WindowId.Get_WIN_id() == 5)
        {

            nowTime = HxDate.timestamp_utc;

            if (nowTime - nextTime >= 1000)
            {

                nextTime = nowTime;

                // Example: refreshTime 60000 set when PlunderTagTime was T; at T+15000 it gives
                // 45000 ms, shown as 00:00:45.
                CountdownTimer = LeaveTimer + PlunderTagTime - HxDate.timestamp_utc;
                // The Unity bool test is false until plunder_set_init has cached the button.
                if ((bool)refreshBtn)
                {
                    refresh_timer_set();
                }


            }


        }
    }

    /// <summary>
    /// Destroys every cached row's GameObject, then clears the list so the next build starts empty.
    /// </summary>
    public virtual void destroyLogTipsList()
    {

        for (int i = 0; i < LogTipsObjArr.Count; i++)
        {
            Transform list_t = (Transform)LogTipsObjArr[i];
            UnityEngine.Object.Destroy(list_t.gameObject);
        }

        LogTipsObjArr.Clear();
    }


    /// <summary>
    /// Sets the layer on every descendant, depth first; the root transform passed in keeps its own
    /// layer.
    /// </summary>
    public virtual void change_layers_recursively(Transform trans, string name)
    {
        Transform child;
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(trans);
        while (enumerator.MoveNext())
        {
            object o = enumerator.Current;
            child = (Transform)Boo.Lang.Runtime.RuntimeServices.Coerce(o, typeof(Transform));


            child.gameObject.layer = LayerMask.NameToLayer(name);

            // The Update calls around the recursion are the UnityScript runtime's way of writing
            // the current element back to the enumerator.
            UnityRuntimeServices.Update(enumerator, child);
            change_layers_recursively(child, name);
            UnityRuntimeServices.Update(enumerator, child);
        }
    }


    /// <summary>
    /// Resets the Slip's page position, then sets its end-edge distance to _v so scrolling fits the
    /// content. Only index 0 picks a component.
    /// </summary>
    public virtual void Set_Drag_nums(Vector3 _v,int index)
    {
        Slip script_p = null;
        if (index == 0)
        {

            script_p = (Slip)BlackShop_Slaver_Bottom_Drag_Back_T.GetComponent("Slip");

        }


        script_p.reset_page_pos();
        script_p.set_end_edge_pos_dis(_v); 
    }



    /// <summary>
    /// Empty entry point the UnityScript form of a component carries; it does nothing here.
    /// </summary>
    public virtual void Main()
    {

    }
}
