/*
 * Fills and animates a hero-info page in response to notifications. Awake registers this component
 * for two notification names and caches the shared CrossServerWar_Data component and the current
 * ClickLayer value. An init notification carries an event whose heroinfo array is split into two
 * groups. Entries whose element 2 equals 1 are drawn into HeadMap0, and all others go in order
 * into HeadMap1, HeadMap2 and onward. The init handler then waits 0.2 seconds, plays the show
 * animation and hides the loading display. A Hide notification plays the hide animation, restores
 * the saved ClickLayer and destroys the object.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class CrossServerWar_HeroInfo_Check_ShowHide : MonoBehaviour {
  public string clickName;
  /// <summary>
  /// Indexed in step with the HeadMap1-and-onward slots, so it needs at least as many elements as
  /// there are entries whose element 2 is not 1, and each element needs a
  /// Battle_Array_Hero_Info_Career child.
  /// </summary>
  public Transform[] ItemList;
  private CrossServerWar_Data csw_data;
  /// <summary>
  /// ClickLayer value captured in Awake, before the page sets it to 4, and written back when the
  /// page is destroyed.
  /// </summary>
  private int currentClickLayer;
  public void Awake () {
    NotificationCenter.DefaultCenter().AddObserver(this, "on_HeroInfoCheckShowClose");
    NotificationCenter.DefaultCenter().AddObserver(this, "on_HeroInfoCheckInit");
    // Found by its clone name, so that object must exist when Awake runs; csw_data supplies
    // colors, pictures and the loading display.
    csw_data = (CrossServerWar_Data) GameObject.Find("CrossServerWar(Clone)").GetComponent(typeof(CrossServerWar_Data));
    currentClickLayer = ClickLayer.NowClickLayer;
  }
  /// <summary>
  /// EventThingsName picks the branch: Show plays the show animation and sets ClickLayer to 4, Hide
  /// starts self-destruction, and any other value does nothing.
  /// </summary>
  public void on_HeroInfoCheckShowClose (Notification e) {
    string a = Reflect.field(e.data, "EventThingsName") as string;
    if (a == "Show") {
      animation.Play("Battle_Array_Hero_Info_Page_Show");
      ClickLayer.NowClickLayer = 4;
    }
    else if (a == "Hide") {
      StartCoroutine(distroyMyself());
    }
  }
  /// <summary>
  /// Acts only for HeroInfoInit. Rows are filled before the 0.2 second wait, so the page is
  /// populated when the show animation starts, and the loading display is hidden last.
  /// </summary>
  public IEnumerator on_HeroInfoCheckInit (Notification e) {
    if (Reflect.field(e.data, "EventThingsName") as string == "HeroInfoInit") {
      initHeroInfo(Reflect.field(e.data, "EventParam"));
      yield return new WaitForSeconds(0.2f);
      showMyself();
      csw_data.showHideLoading("Hide");
    }
  }
  /// <summary>
  /// Reads ev.heroinfo as an array of per-hero arrays and writes their values into child objects
  /// found by path. Element 1 is the name, 3 is the count of Level icons to enable, 4 is the color
  /// index and 8 is the profession code. All career icons are hidden first, and the filled slots
  /// re-enable theirs.
  /// </summary>
  public virtual void initHeroInfo (object ev) {
    int _num;
    Transform _tmpComp = null;
    TextMesh _tmpText = null;
    The_2D_Tile_Sprite_MeshUV _tmpCom2d = null;
    int[] _tmpUV;
    int _tmpNum;
    int _starnum;
    string _effectnum;
    int _tmpnum;
    _num = HxArray.getLength((Array) Reflect.field(ev, "heroinfo"));
    HeroInfoCheck_Init();
    for (int tmpPos3 = 0; tmpPos3 < _num; ++tmpPos3) {
      System.Object heroInfo = HxArray.getChildByIndex((Array) Reflect.field(ev, "heroinfo"), tmpPos3);
      // Every matching entry writes into the same HeadMap0 children, so with several matches the
      // last one sets the texts, while Level icons enabled by earlier matches stay on.
      if (RuntimeServices.EqualityOperator(HxArray.getChildByIndex((Array) heroInfo, 2), 1)) {
        _tmpComp = transform.Find("HeadMap0/Battle_Array_Hero_Info_Name");
        _tmpComp.renderer.material = csw_data.get_text_color(RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array) heroInfo, 4)));
        _tmpText = (TextMesh) _tmpComp.GetComponent(typeof(TextMesh));
        _tmpText.text = (string) HxArray.getChildByIndex((Array) heroInfo, 1);
        // Concatenating with string.Empty turns a null element 9 into an empty string. Empty or
        // SIMING takes the picture from element 0; any other value picks a picture by that string.
        string _tmpinit_soul = HxArray.getChildByIndex((Array) heroInfo, 9) + string.Empty;
        if (string.Empty == _tmpinit_soul || "SIMING" == _tmpinit_soul) {
          System.Object _tmp_pos = HxArray.getChildByIndex((Array) heroInfo, 0);
          _tmpUV = csw_data.get_gender_pic((string) _tmp_pos);
        }
        else {
          _tmpUV = csw_data.set_soul_pic(_tmpinit_soul);
        }
        _tmpCom2d = (The_2D_Tile_Sprite_MeshUV) transform.Find("HeadMap0/Battle_Array_Hero_Info_Head_Bmp").GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
        // The returned int pair gives the sprite tile coordinates, and set_mesh_uv applies them.
        _tmpCom2d.SpriteX = _tmpUV[0];
        _tmpCom2d.SpriteY = _tmpUV[1];
        _tmpCom2d.set_mesh_uv();
        _tmpText = (TextMesh) transform.Find("HeadMap0/Battle_Array_Hero_Info_Fight").GetComponent(typeof(TextMesh));
        _tmpText.text = "战斗力： " + HxArray.getChildByIndex((Array) heroInfo, 7);
        _tmpText = (TextMesh) transform.Find("HeadMap0/Battle_Array_Hero_Info_Level").GetComponent(typeof(TextMesh));
        _tmpText.text = "个人等级： " + HxArray.getChildByIndex((Array) heroInfo, 6);
        _tmpComp = transform.Find("HeadMap0/Battle_Array_Hero_Info_Quan");
        _tmpComp.renderer.material = csw_data.get_text_color(RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array) heroInfo, 4)));
        _tmpText = (TextMesh) _tmpComp.GetComponent(typeof(TextMesh));
        // Prefixing string.Empty gives an empty text instead of null when the color index is
        // outside 1 to 6.
        _tmpText.text = string.Empty + text_color_String(RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array) heroInfo, 4)));
        _tmpText = (TextMesh) transform.Find("HeadMap0/Battle_Array_Hero_Info_Soul").GetComponent(typeof(TextMesh));
        if (_tmpinit_soul == string.Empty || _tmpinit_soul == "SIMING") {
          _tmpText.text = "当前变身：无";
        }
        else {
          // An unknown soul key makes soul_type_string return null, so only the prefix is shown.
          _tmpText.text = "当前变身：" + soul_type_string(_tmpinit_soul);
        }
        _tmpText = (TextMesh) transform.Find("HeadMap0/Battle_Array_Hero_Info_Career_Text").GetComponent(typeof(TextMesh));
        string profan_str = Battle_Array_Set_Hero_Page.get_profession_string(RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array) heroInfo, 8)));
        _tmpText.text = profan_str;
        _starnum = RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array) heroInfo, 3));
        // Enables Level1 through LevelN, where N is element 3. When N is zero or negative, none
        // are enabled, and nothing here disables icons.
        for (int tmpPos21 = 0; tmpPos21 < _starnum; ++tmpPos21) {
          _tmpCom2d = (The_2D_Tile_Sprite_MeshUV) transform.Find("HeadMap0/Battle_Array_Hero_Info_Level" + (tmpPos21 + 1)).GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
          _tmpCom2d.renderer.enabled = true;
        }
      }
    }
    // Slot numbers come from each entry's position among the non-matching entries, not its index
    // in heroinfo. For example, [A with element 2 = 1, B, C] puts B in HeadMap1 and C in HeadMap2.
    ArrayList _normalHero = new ArrayList();
    for (_tmpnum = 0; _tmpnum < _num; ++_tmpnum) {
      System.Object heroInfo = HxArray.getChildByIndex((Array) Reflect.field(ev, "heroinfo"), _tmpnum);
      if (!RuntimeServices.EqualityOperator(HxArray.getChildByIndex((Array) heroInfo, 2), 1)) {
        _normalHero.Add(heroInfo);
      }
    }
    int _normalNum = _normalHero.Count;
    for (int tmpPos23 = 0; tmpPos23 < _normalNum; ++tmpPos23) {
      System.Object heroInfo = _normalHero[tmpPos23];
      _tmpCom2d = (The_2D_Tile_Sprite_MeshUV) transform.Find("HeadMap" + (tmpPos23 + 1) + "/Battle_Array_Hero_Info_Head_Bmp").GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
      // For these entries, element 10 is a JSON string whose X and Y fields become the sprite tile
      // coordinates.
      System.Object parseHeroInfo = haxe.Json.parse((string) HxArray.getChildByIndex((Array) heroInfo, 10));
      _tmpCom2d.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(parseHeroInfo, "X"));
      _tmpCom2d.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(parseHeroInfo, "Y"));
      _tmpCom2d.set_mesh_uv();
      _tmpComp = transform.Find("HeadMap" + (tmpPos23 + 1) + "/Battle_Array_Hero_Info_Name");
      _tmpComp.renderer.material = csw_data.get_text_color(RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array) heroInfo, 4)));
      _tmpText = (TextMesh) _tmpComp.GetComponent(typeof(TextMesh));
      _tmpText.text = (string) HxArray.getChildByIndex((Array) heroInfo, 1);
      _tmpNum = RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array) heroInfo, 3));
      for (int tmpPos24 = 0; tmpPos24 < _tmpNum; ++tmpPos24) {
        _tmpCom2d = (The_2D_Tile_Sprite_MeshUV) transform.Find("HeadMap" + (tmpPos23 + 1) + "/Battle_Array_Hero_Info_Level" + (tmpPos24 + 1)).GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
        _tmpCom2d.renderer.enabled = true;
      }
      _tmpText = (TextMesh) transform.Find("HeadMap" + (tmpPos23 + 1) + "/Battle_Array_Hero_Info_Career_Text").GetComponent(typeof(TextMesh));
      string inCareerString = Battle_Array_Set_Hero_Page.get_profession_string(RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array) heroInfo, 8)));
      _tmpText.text = inCareerString;
      _tmpText = (TextMesh) transform.Find("HeadMap" + (tmpPos23 + 1) + "/Battle_Array_Hero_Info_Strengthen").GetComponent(typeof(TextMesh));
      _tmpText.text = HxArray.getChildByIndex((Array) heroInfo, 5) + string.Empty;
      // This overwrites the text just set. A value of 0, or an empty result from a null element,
      // leaves the label blank, so only nonzero values appear.
      _effectnum = HxArray.getChildByIndex((Array) heroInfo, 5) + string.Empty;
      if (_effectnum == "0" || _effectnum == string.Empty) {
        _tmpText.text = string.Empty;
      }
      else {
        _tmpText.text = _effectnum;
      }
      // Turns the career icon back on after HeroInfoCheck_Init hid them all, so only filled slots
      // show one.
      ItemList[tmpPos23].Find("Battle_Array_Hero_Info_Career").renderer.enabled = true;
    }
  }
  private void showMyself () {
    animation.Play("Battle_Array_Hero_Info_Page_Show");
    ClickLayer.NowClickLayer = 4;
  }
  /// <summary>
  /// Waits animation.clip.length seconds before restoring the ClickLayer saved in Awake and
  /// destroying the page.
  /// </summary>
  private IEnumerator distroyMyself () {
    animation.Play("Battle_Array_Hero_Info_Page_Hide");
    yield return new WaitForSeconds(animation.clip.length);
    ClickLayer.NowClickLayer = currentClickLayer;
    UnityEngine.Object.DestroyImmediate(gameObject);
  }
  /// <summary>
  /// Returns a display name for each of the five listed soul keys; any other key returns null.
  /// </summary>
  private string soul_type_string (string Str) {
    string _tmp = Str;
    if (_tmp == "XUANWU") return "暴走乔巴";
    else if (_tmp == "ZHUQUE") return "梦魇路飞";
    else if (_tmp == "BAIHU") return "霸气路飞";
    else if (_tmp == "QINGLONG") return "雷神";
    else if (_tmp == "YANDI") return "超级赛亚";
    return null;
  }
  /// <summary>
  /// Returns a label for color indexes 1 to 6; any other value returns null.
  /// </summary>
  private string text_color_String (int _color) {
    int _tmp = _color;
    if (_tmp == 1) return "绿";
    else if (_tmp == 2) return "蓝";
    else if (_tmp == 3) return "紫";
    else if (_tmp == 4) return "橙";
    else if (_tmp == 5) return "红";
    else if (_tmp == 6) return "金";
    return null;
  }
  /// <summary>
  /// Hides every career icon in ItemList so slots that receive no hero stay blank. It runs at the
  /// start of initHeroInfo.
  /// </summary>
  private void HeroInfoCheck_Init () {
    for (int tmpPos31 = 0; tmpPos31 < ItemList.Length; ++tmpPos31) {
      ItemList[tmpPos31].Find("Battle_Array_Hero_Info_Career").renderer.enabled = false;
    }
  }
}
