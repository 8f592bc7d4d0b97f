/*
 * Builds the gate map of one chapter from event data. The Init message destroys the gate objects
 * made for the previous chapter, sets the title, places unlocked gates and then locked gates on
 * fixed slots, sets which page arrows can be used and shifts the sea backdrop. Each placed gate
 * object is kept in MapInfoArr so that the next Init can destroy it, and mapNum numbers the slots
 * across both placement passes. The other messages pass gate info text on to the info panel or ask
 * for the page to be shown with its tip.
 */
using System;
using System.Collections;
using UnityEngine;

public class Tong_Page_On_Message_Come2 : MonoBehaviour
{
    public Transform MapObj;
    public Material[] BuildingMaterial;
    public GameObject TitleObj;
    public GameObject LeftPageBtn;
    public GameObject RightPageBtn;
    public GameObject SmallMapBase;

    /// <summary>
    /// Holds each gate Transform, unlocked or locked, until clear_map destroys it on the next Init.
    /// </summary>
    private ArrayList MapInfoArr = new ArrayList();
    /// <summary>
    /// Chapter number from the last Init. change_seaMap and set_page_btn read it, so both still use
    /// the previous chapter until a new Init sets it.
    /// </summary>
    private int CurrentChapter;

    /// <summary>
    /// Local positions under SmallMapBase, one per slot. mapNum indexes this table, so one chapter
    /// can place at most six gates, unlocked and locked together.
    /// </summary>
    private Vector2[] mapPosition = new Vector2[]
    {
        new Vector2(-1.233311f, 3.063861f),
        new Vector2(0.4689077f, 1.680005f),
        new Vector2(1.699461f, 3.153175f),
        new Vector2(3.282353f, 1.704797f),
        new Vector2(4.711406f, 2.796752f),
        new Vector2(5.574001f, 1.400759f)
    };

    private Vector2[] seaMapPosition = new Vector2[]
    {
        new Vector2(6.692615f, 1.319565f),
        new Vector2(11.01118f, 3.918701f),
        new Vector2(14.33275f, 4.798409f),
        new Vector2(15.7696f, 1.319565f),
        new Vector2(21.44184f, 5.093987f)
    };

    /// <summary>
    /// Next free slot. It is reset to 0 before set_map, and set_lock_map carries on from where
    /// set_map stopped: 4 unlocked and 2 locked gates take slots 0-3 and 4-5.
    /// </summary>
    private int mapNum;

    public void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "tong_page_AutoFixCamera_set", null);
        NotificationCenter.DefaultCenter().AddObserver(this, "change_seaMap", null);
    }

    /// <summary>
    /// Chooses the action by EventThingsName. Names other than Init, CheckGateInfo and Show are
    /// ignored.
    /// </summary>
    public void tong_page_on_message_come2(haxe.lang.DynamicObject _data)
    {
        object thingsName = Reflect.field(_data, "EventThingsName");
        if (object.Equals(thingsName, "Init"))
        {
            tong_weiming_page_init((haxe.lang.DynamicObject)Reflect.field(_data, "EventParam"));
        }
        else if (object.Equals(thingsName, "CheckGateInfo"))
        {
            // Passes the gate info text on unchanged to the info panel, which sizes its background
            // to fit that text.
            NotificationCenter.DefaultCenter().PostNotification(this, "tong_weiming_chapter_info_init", Reflect.field(_data, "EventParam"));
        }
        else if (object.Equals(thingsName, "Show"))
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "tong_small_page_show", 2);
            NotificationCenter.DefaultCenter().PostNotification(this, "on_tip_type_btn_clicked", "TongPageTip2");
        }
    }

    public void change_seaMap(Notification e)
    {
        // Shifts the sea backdrop 7 units left for each chapter after the first: chapter 1 gives 0
        // and chapter 3 gives -14. The argument is never read, so the method can be called with
        // null.
        int offsetX = -1 * (CurrentChapter - 1) * 7;
        Transform seaMap = transform.Find("GameLevels/seaMap");
        // Only x changes. The backdrop keeps its current local y and z.
        Vector3 position = seaMap.localPosition;
        position.x = offsetX;
        transform.Find("GameLevels/seaMap").localPosition = position;
    }

    /// <summary>
    /// Only type 2 does anything: it turns off automatic placement on the four AutoFixScreen
    /// helpers of the introduction and the page controls. Any other value is ignored.
    /// </summary>
    private void tong_page_AutoFixCamera_set(Notification e)
    {
        int type = Convert.ToInt32(e.data);
        if (type == 2)
        {
            AutoFixScreen fix = null;
            fix = (AutoFixScreen)transform.Find("Weiming_Introduction/fixSreeenIntroduction").GetComponent(typeof(AutoFixScreen));
            fix.set_location_autoIsFalse();
            fix = (AutoFixScreen)transform.Find("GameLevels/GameLevels_Small_Back/fixSreeenBeforePages").GetComponent(typeof(AutoFixScreen));
            fix.set_location_autoIsFalse();
            fix = (AutoFixScreen)transform.Find("GameLevels/GameLevels_Small_Back/fixSreeenTitle").GetComponent(typeof(AutoFixScreen));
            fix.set_location_autoIsFalse();
            fix = (AutoFixScreen)transform.Find("GameLevels/GameLevels_Small_Back/fixSreeenNextPages").GetComponent(typeof(AutoFixScreen));
            fix.set_location_autoIsFalse();
        }
    }

    private void tong_weiming_page_init(haxe.lang.DynamicObject _data)
    {
        // The order matters. CurrentChapter must be set before the title, set_page_btn and
        // change_seaMap read it, and clear_map must run before mapNum is reset and new gates are
        // added.
        CurrentChapter = Convert.ToInt32(Reflect.field(_data, "CurrentChapter"));
        object totalGate = Reflect.field(_data, "TotalGate");
        object lockGate = Reflect.field(_data, "LockGate");
        TextMesh title = (TextMesh)TitleObj.GetComponent(typeof(TextMesh));
        // Builds the title from the chapter number placed between two fixed characters.
        title.text = "第" + CurrentChapter + "章";
        clear_map();
        mapNum = 0;
        set_map(totalGate);
        set_lock_map(lockGate);
        set_page_btn();
        // This call places the sea for the new chapter. The change_seaMap notification that
        // Tong_Weiming_Chang_Page posts before it requests the page runs while CurrentChapter
        // still holds the old value.
        change_seaMap(null);
    }

    /// <summary>
    /// Chapter 1 hides the left arrow, chapter 13 hides the right arrow, and any other number shows
    /// both. The renderer and the collider are switched together, so a hidden arrow also stops
    /// taking clicks.
    /// </summary>
    private void set_page_btn()
    {
        if (CurrentChapter == 1)
        {
            LeftPageBtn.gameObject.renderer.enabled = false;
            LeftPageBtn.GetComponent("BoxCollider").collider.enabled = false;
            RightPageBtn.gameObject.renderer.enabled = true;
            RightPageBtn.GetComponent("BoxCollider").collider.enabled = true;
        }
        else if (CurrentChapter == 13)
        {
            RightPageBtn.gameObject.renderer.enabled = false;
            RightPageBtn.GetComponent("BoxCollider").collider.enabled = false;
            LeftPageBtn.gameObject.renderer.enabled = true;
            LeftPageBtn.GetComponent("BoxCollider").collider.enabled = true;
        }
        else
        {
            LeftPageBtn.gameObject.renderer.enabled = true;
            LeftPageBtn.GetComponent("BoxCollider").collider.enabled = true;
            RightPageBtn.gameObject.renderer.enabled = true;
            RightPageBtn.GetComponent("BoxCollider").collider.enabled = true;
        }
        // Tells the page arrows which chapter is shown, so they can request the chapter before or
        // after it.
        NotificationCenter.DefaultCenter().PostNotification(this, "tong_set_weiming_now_chapter", CurrentChapter);
    }

    private void set_map(object chapter_info)
    {
        // Expects a Haxe array of gate objects in the field. The cast throws if the field holds
        // anything else.
        global::Array gates = (global::Array)chapter_info;
        int count = HxArray.getLength(gates);
        for (int index = 0; index < count; index++)
        {
            haxe.lang.DynamicObject info = (haxe.lang.DynamicObject)HxArray.getChildByIndex(gates, index);
            // mapNum++ passes the current slot and then moves the shared counter on.
            create_map(info, mapNum++);
        }
    }

    private void set_lock_map(object chapter_info)
    {
        global::Array gates = (global::Array)chapter_info;
        int count = HxArray.getLength(gates);
        for (int index = 0; index < count; index++)
        {
            haxe.lang.DynamicObject info = (haxe.lang.DynamicObject)HxArray.getChildByIndex(gates, index);
            create_lock_map(info, mapNum++);
        }
    }

    /// <summary>
    /// Destroys every stored gate object and empties the list, so repeated Inits do not pile up
    /// maps.
    /// </summary>
    private void clear_map()
    {
        int count = MapInfoArr.Count;
        for (int index = 0; index < count; index++)
        {
            Transform map = MapInfoArr[index] as Transform;
            UnityEngine.Object.Destroy(map.gameObject);
        }
        MapInfoArr.Clear();
    }

    private void create_map(haxe.lang.DynamicObject _info, int mapNum)
    {
        string name = (string)Reflect.field(_info, "Name");
        bool isComplete = Convert.ToBoolean(Reflect.field(_info, "IsComplete"));
        float posX = Convert.ToSingle(Reflect.field(_info, "PosX"));
        float posY = Convert.ToSingle(Reflect.field(_info, "PosY"));
        string gateId = (string)Reflect.field(_info, "GateId");
        int activation = Convert.ToInt32(Reflect.field(_info, "Activation"));

        // The position comes only from the slot index, and z is always 1.
        Vector3 position = new Vector3(mapPosition[mapNum].x, mapPosition[mapNum].y, 1f);
        Transform map = (Transform)UnityEngine.Object.Instantiate(MapObj);
        // The scale is copied from SmallMapBase before parenting. The local position is set after
        // parenting, so it is measured in SmallMapBase's space.
        map.transform.localScale = SmallMapBase.transform.localScale;
        map.transform.parent = SmallMapBase.transform;
        map.transform.localPosition = position;

        object spriteX = Reflect.field(_info, "X");
        object spriteY = Reflect.field(_info, "Y");
        // The building's sprite cell comes from the gate's X and Y fields.
        The_2D_Tile_Sprite_MeshUV building = (The_2D_Tile_Sprite_MeshUV)map.transform.FindChild("Building").GetComponent("The_2D_Tile_Sprite_MeshUV");
        building.SpriteX = Convert.ToSingle(spriteX);
        building.SpriteY = Convert.ToSingle(spriteY);
        building.set_mesh_uv();

        int dotX;
        int dotY;
        // The big dot uses one sprite cell for a completed gate and a different one for a gate
        // that is not completed.
        if (isComplete)
        {
            dotX = 64;
            dotY = 0;
        }
        else
        {
            dotX = 685;
            dotY = 0;
        }
        The_2D_Tile_Sprite_MeshUV bigDot = (The_2D_Tile_Sprite_MeshUV)map.transform.FindChild("BigDot").GetComponent("The_2D_Tile_Sprite_MeshUV");
        bigDot.SpriteX = dotX;
        bigDot.SpriteY = dotY;
        bigDot.set_mesh_uv();

        Transform flag = map.transform.Find("flag");
        Tong_Weiming_Active active = (Tong_Weiming_Active)flag.gameObject.GetComponentInChildren(typeof(Tong_Weiming_Active));
        Transform buildingTransform = map.transform.Find("Building");
        Tong_Weiming_Clicked clicked = (Tong_Weiming_Clicked)buildingTransform.gameObject.GetComponentInChildren(typeof(Tong_Weiming_Clicked));
        // A click on the building reports this gate id. The flag gets the same id together with
        // its activation and completion state.
        clicked.set_weiming_state(gateId);
        // Activation 0 shows the flag as inactive and 1 shows it as active. Any other value leaves
        // the flag as it was.
        if (activation == 0)
        {
            active.set_weiming_state(gateId, false, isComplete);
        }
        else if (activation == 1)
        {
            active.set_weiming_state(gateId, true, isComplete);
        }

        TextMesh nameText = (TextMesh)map.Find("Name").GetComponent(typeof(TextMesh));
        nameText.text = name;
        // Stored so that clear_map can destroy it.
        MapInfoArr.Add(map);
    }

    /// <summary>
    /// Locked gates use the same prefab with a third dot cell. They hide their name, flag and title
    /// background and switch the building to BuildingMaterial[1], so that array needs at least two
    /// entries.
    /// </summary>
    private void create_lock_map(haxe.lang.DynamicObject _info, int mapNum)
    {
        Transform map = (Transform)UnityEngine.Object.Instantiate(MapObj);
        Vector3 position = new Vector3(mapPosition[mapNum].x, mapPosition[mapNum].y, 1f);
        map.transform.localScale = SmallMapBase.transform.localScale;
        map.transform.parent = SmallMapBase.transform;
        map.transform.localPosition = position;

        int dotX = 364;
        int dotY = 0;
        The_2D_Tile_Sprite_MeshUV bigDot = (The_2D_Tile_Sprite_MeshUV)map.transform.FindChild("BigDot").GetComponent("The_2D_Tile_Sprite_MeshUV");
        bigDot.SpriteX = dotX;
        bigDot.SpriteY = dotY;
        bigDot.set_mesh_uv();

        map.Find("Name").gameObject.active = false;
        map.Find("flag").gameObject.active = false;
        map.Find("Title_Bg").gameObject.active = false;
        ((MeshRenderer)map.FindChild("Building").GetComponent(typeof(MeshRenderer))).renderer.material = BuildingMaterial[1];
        MapInfoArr.Add(map);
    }
}
