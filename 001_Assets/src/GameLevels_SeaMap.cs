/*
 * Drives the sea-map level screens through the NotificationCenter. Listener components register in
 * Awake and react to dynamic event objects by reading their "EventThingsName" field. Button
 * components build the same kind of object and post it to "main_on_event". GameLevelsAIShip
 * rebuilds moving ship markers from a "SeaRoute" array, GameLevelsSelect_Init fills level-select
 * item slots from an "Init" payload, and the two ShowClose components play menu tweens and set
 * ClickLayer.NowClickLayer on "Show" or "Hide". SeaMapInfoPanel re-projects 3D anchor points onto
 * a 2D camera every frame, and Seamap3DCamera moves a camera along x to a ship and back.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;


/// <summary>
/// Handles "SeaRoute" events. It destroys every child of shipList, then creates one copy of the
/// ship prefab per route entry, parents it under this component's own object and tweens its
/// "ShipObj" child from the current point to the next.
/// </summary>
[Serializable()]
public class GameLevelsAIShip : MonoBehaviour {
    
    /// <summary>
    /// Prefab that is cloned per route entry. The code looks up the children "name" (with TextMesh
    /// and TextEffect), "ShipObj" and "Title_IconN/Title_Icon_N" on each clone by these paths.
    /// </summary>
    public Transform ship;
    
    public Transform shipList;
    
    /// <summary>
    /// Singleton fetched in Awake and used to map a quality string to a text material.
    /// </summary>
    private Common_Param_function CommonJS;
    
    public GameLevelsAIShip() {
    }
    
    public virtual void Awake() {
        // The observer name is the same string as the handler method below, which is how the
        // notification reaches that method.
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameLevelsAIShip");
        this.CommonJS = Common_Param_function.Instance();
    }
    
    public virtual void on_HxGameLevelsAIShip(Notification e) {
        int i;
        // Events with any other EventThingsName on this notification leave the existing ships
        // untouched.
        if (!RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "SeaRoute")) {
            return;
        }
        object EventParam = Reflect.field(e.data, "EventParam");
        // EventParam is read as an array whose elements each carry namePoint, nickname, quality
        // and current/next X, Y and Z fields.
        int length = HxArray.getLength(((Array)(EventParam)));
        // Clears the previous markers before rebuilding. Unity's Destroy takes effect at the end
        // of the frame, so the children are still there while this loop walks them.
        IEnumerator tempEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.shipList);
        while (tempEnumerator.MoveNext()) {
            Transform child = ((Transform)(tempEnumerator.Current));
            UnityEngine.Object.Destroy(child.gameObject);
            UnityScript.Lang.UnityRuntimeServices.Update(tempEnumerator, ((object)(child)));
        }
        i = 0;
        for (; (i < length); i = (i + 1)) {
            Transform _ship = ((Transform)(UnityEngine.Object.Instantiate(this.ship)));
            _ship.transform.parent = this.gameObject.transform;
            object namePoint = Reflect.field(HxArray.getChildByIndex(((Array)(EventParam)), i), "namePoint");
            object nickname = Reflect.field(HxArray.getChildByIndex(((Array)(EventParam)), i), "nickname");
            object quality = Reflect.field(HxArray.getChildByIndex(((Array)(EventParam)), i), "quality");
            float currentPosX = RuntimeServices.UnboxSingle(Reflect.field(HxArray.getChildByIndex(((Array)(EventParam)), i), "currentPosX"));
            float currentPosY = RuntimeServices.UnboxSingle(Reflect.field(HxArray.getChildByIndex(((Array)(EventParam)), i), "currentPosY"));
            float currentPosZ = RuntimeServices.UnboxSingle(Reflect.field(HxArray.getChildByIndex(((Array)(EventParam)), i), "currentPosZ"));
            float nextPosX = RuntimeServices.UnboxSingle(Reflect.field(HxArray.getChildByIndex(((Array)(EventParam)), i), "nextPosX"));
            float nextPosY = RuntimeServices.UnboxSingle(Reflect.field(HxArray.getChildByIndex(((Array)(EventParam)), i), "nextPosY"));
            float nextPosZ = RuntimeServices.UnboxSingle(Reflect.field(HxArray.getChildByIndex(((Array)(EventParam)), i), "nextPosZ"));
            // Adds separate random jitter to x and z of both points while y is kept as given. For
            // example, currentPosX 10 becomes a value between 9.5 and 10.5.
            Vector3 currentVec = new Vector3((currentPosX + this.RandomPos()), currentPosY, (currentPosZ + this.RandomPos()));
            Vector3 nextVec = new Vector3((nextPosX + this.RandomPos()), nextPosY, (nextPosZ + this.RandomPos()));
            // namePoint is optional. For each entry j it fills the icon at
            // "Title_Icon{j+1}/Title_Icon_{j+1}" (j = 0 gives "Title_Icon1/Title_Icon_1"), sets
            // the sprite coordinates from X and Y, and enables that icon's renderer. Icons with no
            // matching entry keep the prefab's state.
            if (!RuntimeServices.EqualityOperator(namePoint, null)) {
                int j;
                int pointLength = HxArray.getLength(((Array)(namePoint)));
                for (j = 0; (j < pointLength); j = (j + 1)) {
                    object tempPoint = HxArray.getChildByIndex(((Array)(namePoint)), j);
                    Transform target = _ship.Find(((((("Title_Icon" + (j + 1)) + "/") + "Title_Icon_") + (j + 1))));
                    The_2D_Tile_Sprite_MeshUV script = ((The_2D_Tile_Sprite_MeshUV)(target.GetComponent("The_2D_Tile_Sprite_MeshUV")));
                    script.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(tempPoint, "X"));
                    script.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(tempPoint, "Y"));
                    script.set_mesh_uv();
                    target.renderer.enabled = true;
                }
            }
            // Sets the nickname text first and then calls rebuild_text on the TextEffect of the
            // same "name" child, so that the effect uses the new text.
            TextMesh name = ((TextMesh)(_ship.Find("name").GetComponent("TextMesh")));
            ((TextMesh)(name)).text = ((string)(nickname));
            TextEffect aa = ((TextEffect)(_ship.Find("name").GetComponent("TextEffect")));
            aa.rebuild_text();
            ((TextMesh)(name)).GetComponent<MeshRenderer>().renderer.material = this.CommonJS.get_text_color(((string)(quality)));
            Transform picObj = _ship.Find("ShipObj");
            // Places the ship at the jittered start point so the tween begins from there.
            picObj.position = currentVec;
            Vector3[] path = new Vector3[] {
                    currentVec,
                    nextVec};
            // Sends the ship once along a two-point linear path while it turns to face the
            // direction of travel. Because SpeedBased is used, HOTween reads the 3 as a speed
            // rather than a duration in seconds.
            HOTween.To(picObj, 3, new TweenParms().Prop("position", new PlugVector3Path(path, PathType.Linear).OrientToPath()).Loops(1).Ease(EaseType.Linear).SpeedBased());
        }
    }
    
    /// <summary>
    /// Jitter value between -0.5 and 0.5 that is applied to the route coordinates.
    /// </summary>
    public virtual float RandomPos() {
        return UnityEngine.Random.Range(-0.5F, 0.5F);
    }
    
    public new virtual void Main() {
    }
}

/// <summary>
/// Level-select button that posts an "EnterScene" click event with ButtonName as the event
/// parameter.
/// </summary>
[Serializable()]
public class GameLevelsSelect_Btn_Click : MonoBehaviour {
    
    public string ButtonName;
    
    public GameLevelsSelect_Btn_Click() {
    }
    
    /// <summary>
    /// Builds the event object that listeners of "main_on_event" read; EventFrom marks it as coming
    /// from UIGameLevelsSelect.
    /// </summary>
    public virtual void on_release() {
        DynamicObject param = new DynamicObject();
        Reflect.setField(param, "EventType", "click");
        Reflect.setField(param, "EventNode", "GameLevels");
        Reflect.setField(param, "EventFrom", "UIGameLevelsSelect");
        Reflect.setField(param, "EventThingsName", "EnterScene");
        Reflect.setField(param, "EventParam", this.ButtonName);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", param);
    }
    
    public new virtual void Main() {
    }
}

/// <summary>
/// Close button of the level-select panel; it posts "Hide" with a null parameter.
/// </summary>
[Serializable()]
public class GameLevelsSelect_Close_Btn : MonoBehaviour {
    
    public GameLevelsSelect_Close_Btn() {
    }
    
    public virtual void on_release() {
        DynamicObject param = new DynamicObject();
        Reflect.setField(param, "EventType", "click");
        Reflect.setField(param, "EventNode", "GameLevels");
        Reflect.setField(param, "EventFrom", "UIGameLevelsSelect");
        Reflect.setField(param, "EventThingsName", "Hide");
        Reflect.setField(param, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", param);
    }
    
    public new virtual void Main() {
    }
}

/// <summary>
/// Fills the level-select panel from an "Init" event. It sets the title, one item slot per HeroInfo
/// entry, and a flag icon that depends on whether every entry has passed.
/// </summary>
[Serializable()]
public class GameLevelsSelect_Init : MonoBehaviour {
    
    /// <summary>
    /// Shown only when every listed item has PassStatus true.
    /// </summary>
    public Transform flagIcon;
    
    private Common_Param_function CommonJS;
    
    public GameLevelsSelect_Init() {
    }
    
    public virtual void Awake() {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameLevelsSelect_Init");
        this.CommonJS = Common_Param_function.Instance();
    }
    
    public virtual void on_HxGameLevelsSelect_Init(Notification e) {
        if (!RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Init")) {
            return;
        }
        { DynamicObject ObjDate = ((DynamicObject)(Reflect.field(e.data, "EventParam")));
            object Title = Reflect.field(ObjDate, "Title");
            object HeroInfo = Reflect.field(ObjDate, "HeroInfo");
            TextMesh name = ((TextMesh)(this.gameObject.transform.Find("GameLevelsSelect/GameLevelsSelectItem_Title_name").GetComponent(typeof(TextMesh))));
            ((TextMesh)(name)).text = ((string)(Title));
            Array data = ((Array)(HeroInfo));
            int length = HxArray.getLength(data);
            int tag = 0;
            // Hides all slots first, so slots beyond the data length stay hidden. With two
            // entries, for example, slot 2 stays inactive.
            this.SetItemActive();
            int i;
            for (i = 0; (i < length); i = (i + 1)) {
                object tempData = HxArray.getChildByIndex(((Array)(HeroInfo)), i);
                // Slot i is located by its name, "GameLevelsSelect/GameLevelsSelectItem_" followed
                // by i, so the data order decides which slot shows which entry.
                Transform _tempObj = this.gameObject.transform.Find((("GameLevelsSelect/GameLevelsSelectItem_" + i)));
                _tempObj.gameObject.SetActive(true);
                Transform _heroHead = _tempObj.transform.Find("GameLevelsSelectItem_HeroHead");
                The_2D_Tile_Sprite_MeshUV heroHead = ((The_2D_Tile_Sprite_MeshUV)(_heroHead.GetComponent(typeof(The_2D_Tile_Sprite_MeshUV))));
                // HeadPoint is a nested object whose X and Y become the sprite coordinates of the
                // head image.
                heroHead.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(tempData, "HeadPoint"), "X"));
                heroHead.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(tempData, "HeadPoint"), "Y"));
                heroHead.set_mesh_uv();
                object tempHeroQuality = Reflect.field(tempData, "Quality");
                Transform _tempName = _tempObj.transform.Find("GameLevelsSelectItem_name");
                _tempName.GetComponent<MeshRenderer>().renderer.material = this.CommonJS.get_text_color(((string)(tempHeroQuality)));
                Transform lockIcon = _tempObj.transform.Find("GameLevelsSelectItem_HeadBackShield");
                Transform lockIconFlag = _tempObj.transform.Find("GameLevelsSelectItem_HeadBackShieldLock");
                The_2D_Tile_Sprite_MeshUV workBtn = ((The_2D_Tile_Sprite_MeshUV)(_tempObj.transform.Find("GameLevelsSelectItem_work_btn").GetComponent(typeof(The_2D_Tile_Sprite_MeshUV))));
                TextMesh workBtnText = ((TextMesh)(_tempObj.transform.Find("GameLevelsSelectItem_work_btn/GameLevelsSelectItem_work_Btn_text").GetComponent(typeof(TextMesh))));
                // An entry with Unlock false gets the locked button sprite and text and shows both
                // lock overlays. An unlocked entry gets the other sprite and text and hides the
                // overlays. set_mesh_uv after the branch applies whichever coordinates were
                // chosen.
                if (!RuntimeServices.ToBool(Reflect.field(tempData, "Unlock"))) {
                    workBtn.SpriteX = 0;
                    workBtn.SpriteY = 111;
                    workBtnText.text = "未解锁";
                    lockIcon.renderer.enabled = true;
                    lockIconFlag.renderer.enabled = true;
                }
                else {
                    workBtn.SpriteX = 0;
                    workBtn.SpriteY = 455;
                    workBtnText.text = "挑 战";
                    lockIcon.renderer.enabled = false;
                    lockIconFlag.renderer.enabled = false;
                }
                workBtn.set_mesh_uv();
                TextMesh tempItemName = ((TextMesh)(_tempObj.transform.Find("GameLevelsSelectItem_name").GetComponent(typeof(TextMesh))));
                ((TextMesh)(tempItemName)).text = ((string)(Reflect.field(tempData, "NickName")));
                Transform _tempActive = _tempObj.transform.Find("GameLevelsSelectItem_Ac_icon");
                // Shows the pass icon for passed entries and counts them in tag.
                if (RuntimeServices.ToBool(Reflect.field(tempData, "PassStatus"))) {
                    _tempActive.renderer.enabled = true;
                    tag = (tag + 1);
                }
                else {
                    _tempActive.renderer.enabled = false;
                }
            }
            // Compares the count of passed entries with the entry count. An empty HeroInfo gives 0
            // == 0, so the flag is shown.
            if ((tag == length)) {
                this.flagIcon.renderer.enabled = true;
            }
            else {
                this.flagIcon.renderer.enabled = false;
            }
        }
    }
    
    /// <summary>
    /// Deactivates exactly slots 0 to 2, so the scene is expected to hold these three slot objects.
    /// </summary>
    public virtual void SetItemActive() {
        int i;
        for (i = 0; (i < 3); i = (i + 1)) {
            Transform _tempObj = this.gameObject.transform.Find((("GameLevelsSelect/GameLevelsSelectItem_" + i)));
            _tempObj.gameObject.SetActive(false);
        }
    }
    
    public new virtual void Main() {
    }
}

/// <summary>
/// Plays the level-select panel's show or hide tween and switches the click layer.
/// </summary>
[Serializable()]
public class GameLevelsSelect_ShowClose : MonoBehaviour {
    
    public GameLevelsSelect_ShowClose() {
    }
    
    public virtual void Awake() {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameLevelsSelectShowClose");
    }
    
    /// <summary>
    /// "Show" sets the click layer to 2 at once and plays the in-tween. "Hide" plays the out-tween,
    /// waits for the length of the component's default clip (animation.clip), and only then sets
    /// the layer to 1. Any other event name does nothing.
    /// </summary>
    public virtual IEnumerator on_HxGameLevelsSelectShowClose(Notification e) {
        object EventThingsName = Reflect.field(e.data, "EventThingsName");
        if (RuntimeServices.EqualityOperator(EventThingsName, "Show")) {
            ClickLayer.NowClickLayer = 2;
            this.animation.Play("MenuTweenIn1");
        }
        else {
            if (RuntimeServices.EqualityOperator(EventThingsName, "Hide")) {
                this.animation.Play("MenuTweenOut1");
                yield return new WaitForSeconds(this.animation.clip.length);
                ClickLayer.NowClickLayer = 1;
            }
        }
    }
    
    public new virtual void Main() {
    }
}

/// <summary>
/// Chapter arrow button. It reads the current chapter from the SeamapMenuData on its grandparent
/// and posts the page change, the target area, the menu toggle and the click event.
/// </summary>
[Serializable()]
public class GameLevels_Btn_TurnChapter : MonoBehaviour {
    
    public string BtnName;
    
    private Vector3 obj_pos;
    
    private int cur_Chapter;
    
    private SeamapMenuData MenuData;
    
    public GameLevels_Btn_TurnChapter() {
    }
    
    public virtual void Awake() {
    }
    
    public virtual void on_release() {
        DynamicObject param = new DynamicObject();
        Reflect.setField(param, "EventType", "click");
        Reflect.setField(param, "EventNode", "GameLevels");
        Reflect.setField(param, "EventFrom", "UIGameLevels");
        // Read again on each click, so cur_Chapter is the value at click time.
        this.MenuData = ((SeamapMenuData)(this.gameObject.transform.parent.parent.gameObject.GetComponent(typeof(SeamapMenuData))));
        this.cur_Chapter = this.MenuData.cur_Chapter;
        // "PreChapter" posts +1 with "BeforePages" and "NxtChapter" posts -1 with "NextPages". For
        // any other BtnName no EventThingsName is set, but the remaining notifications are still
        // posted.
        if ((this.BtnName == "PreChapter")) {
            NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGameLevelsSetPageNum", 1);
            Reflect.setField(param, "EventThingsName", "BeforePages");
        }
        else {
            if ((this.BtnName == "NxtChapter")) {
                NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGameLevelsSetPageNum", -1);
                Reflect.setField(param, "EventThingsName", "NextPages");
            }
        }
        // The chapter value captured earlier is sent both as EventParam and, as a string, to
        // "setTargetAreaListener".
        Reflect.setField(param, "EventParam", this.cur_Chapter);
        NotificationCenter.DefaultCenter().PostNotification(this, "setTargetAreaListener", this.cur_Chapter.ToString());
        NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGameLevelsShowHideMenuAuto");
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", param);
    }
    
    public new virtual void Main() {
    }
}

/// <summary>
/// Shows the sea-map level screen or tears it down.
/// </summary>
[Serializable()]
public class GameLevels_ShowClose : MonoBehaviour {
    
    public GameLevels_ShowClose() {
    }
    
    public virtual void Awake() {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameLevelsShowClose");
    }
    
    public virtual void on_HxGameLevelsShowClose(Notification e) {
        object EventThingsName = Reflect.field(e.data, "EventThingsName");
        if (RuntimeServices.EqualityOperator(EventThingsName, "Show")) {
            this.animation.Play("MenuTweenIn1");
            return;
        }
        else {
            // "Hide" sets the click layer to 0, switches the camera to "SHmain", posts the
            // return-to-main notification and destroys this object. After that, later
            // notifications no longer reach this instance.
            if (RuntimeServices.EqualityOperator(EventThingsName, "Hide")) {
                ClickLayer.NowClickLayer = 0;
                xCamera.instance().Switch("SHmain");
                NotificationCenter.DefaultCenter().PostNotification(this, "on_TeachPoint_ReturnMain", string.Empty);
                UnityEngine.Object.Destroy(this.gameObject);
                return;
            }
        }
    }
    
    public new virtual void Main() {
    }
}

/// <summary>
/// Keeps a 2D panel and three title icons over points that move in the 3D scene.
/// </summary>
[Serializable()]
public class SeaMapInfoPanel : MonoBehaviour {
    
    public Transform Model3D;
    
    public Transform Panel;
    
    public Transform PanelPoint;
    
    public Transform TitleIcon1;
    
    public Transform TitleIcon1Point;
    
    public Transform TitleIcon2;
    
    public Transform TitleIcon2Point;
    
    public Transform TitleIcon3;
    
    public Transform TitleIcon3Point;
    
    public bool IsMove;
    
    public Camera cam3d;
    
    public Camera cam2d;
    
    /// <summary>
    /// GameObject names that check_camera searches for when cam3d or cam2d was not assigned in the
    /// inspector.
    /// </summary>
    public string cam3dName;
    
    public string cam2dName;
    
    public SeaMapInfoPanel() {
    }
    
    public virtual void Awake() {
    }
    
    public virtual void Start() {
        this.check_camera();
    }
    
    public virtual void Update() {
        this.change_panel_postion();
    }
    
    /// <summary>
    /// Runs every frame. Each anchor is projected to screen space through cam3d and mapped back
    /// into world space through cam2d at depth 50. The panel's z is then set to 1, while each icon
    /// keeps its own z. Nothing happens until PanelPoint and both cameras are set, and all three
    /// icon points are then read as well.
    /// </summary>
    public virtual void change_panel_postion() {
        if (!this.PanelPoint) {
            return;
        }
        if ((this.cam2d && this.cam3d)) {
            Vector3 pos3 = this.cam3d.WorldToScreenPoint(this.PanelPoint.transform.position);
            Vector3 posIcon1 = this.cam3d.WorldToScreenPoint(this.TitleIcon1Point.transform.position);
            Vector3 posIcon2 = this.cam3d.WorldToScreenPoint(this.TitleIcon2Point.transform.position);
            Vector3 posIcon3 = this.cam3d.WorldToScreenPoint(this.TitleIcon3Point.transform.position);
            Vector3 go1 = this.cam2d.ScreenToWorldPoint(new Vector3(pos3.x, pos3.y, 50));
            Vector3 goIcon1 = this.cam2d.ScreenToWorldPoint(new Vector3(posIcon1.x, posIcon1.y, 50));
            Vector3 goIcon2 = this.cam2d.ScreenToWorldPoint(new Vector3(posIcon2.x, posIcon2.y, 50));
            Vector3 goIcon3 = this.cam2d.ScreenToWorldPoint(new Vector3(posIcon3.x, posIcon3.y, 50));
            this.Panel.transform.position = new Vector3(go1.x, go1.y, 1);
            this.TitleIcon1.transform.position = new Vector3(goIcon1.x, goIcon1.y, this.TitleIcon1.transform.position.z);
            this.TitleIcon2.transform.position = new Vector3(goIcon2.x, goIcon2.y, this.TitleIcon2.transform.position.z);
            this.TitleIcon3.transform.position = new Vector3(goIcon3.x, goIcon3.y, this.TitleIcon3.transform.position.z);
        }
    }
    
    /// <summary>
    /// Only fills in cameras that are missing, so references set in the inspector take precedence
    /// over the name lookup.
    /// </summary>
    public virtual void check_camera() {
        if (!this.cam3d) {
            GameObject _3Dcamera = GameObject.Find(this.cam3dName);
            this.cam3d = ((Camera)(_3Dcamera.GetComponent(typeof(Camera))));
        }
        if (!this.cam2d) {
            GameObject _2Dcamera = GameObject.Find(this.cam2dName);
            this.cam2d = ((Camera)(_2Dcamera.GetComponent(typeof(Camera))));
        }
    }
    
    public new virtual void Main() {
    }
}

/// <summary>
/// Moves a camera sideways to a ship and restores its previous position afterwards.
/// </summary>
[Serializable()]
public class Seamap3DCamera : MonoBehaviour {
    
    public Transform shipTrans;
    
    public Transform camTrans;
    
    public Vector3 lastPos;
    
    public float offset_a;
    
    public Seamap3DCamera() {
        // Default x distance between the camera and the ship, used in LookAtShip.
        this.offset_a = -1.738831F;
    }
    
    /// <summary>
    /// Saves the camera position, then changes only x to the ship's x minus offset_a. A ship at x 5
    /// puts the camera at 6.738831. Each call overwrites lastPos, so after two calls ReturnToPlace
    /// goes back to where the first call had moved the camera.
    /// </summary>
    public virtual void LookAtShip() {
        this.lastPos = this.camTrans.transform.position;
        float a = (this.shipTrans.position.x - this.offset_a);
        Vector3 tempVec = this.camTrans.transform.position;
        tempVec.x = a;
        this.camTrans.transform.position = tempVec;
    }
    
    /// <summary>
    /// Restores the position saved by the last LookAtShip call.
    /// </summary>
    public virtual void ReturnToPlace() {
        this.camTrans.transform.position = this.lastPos;
    }
    
    public new virtual void Main() {
    }
}

/// <summary>
/// Close button of the sea-map level screen; it posts "Hide" from UIGameLevels with a null
/// parameter.
/// </summary>
[Serializable()]
public class SeamapGameLevels_Close_Btn : MonoBehaviour {
    
    public SeamapGameLevels_Close_Btn() {
    }
    
    public virtual void on_release() {
        DynamicObject param = new DynamicObject();
        Reflect.setField(param, "EventType", "click");
        Reflect.setField(param, "EventNode", "GameLevels");
        Reflect.setField(param, "EventFrom", "UIGameLevels");
        Reflect.setField(param, "EventThingsName", "Hide");
        Reflect.setField(param, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", param);
    }
    
    public new virtual void Main() {
    }
}
