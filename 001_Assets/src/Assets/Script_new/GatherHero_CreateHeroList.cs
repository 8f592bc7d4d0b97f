/*
 * Builds a scrolling grid of hero entries from a notification payload, and reuses a pool of entry
 * objects between refreshes. getEachPageHeroInfo reads the HeroInfo array and calls
 * destoryHeroList to park every pooled entry and rewind the pool index. It then resets the Slip
 * page and asks create_hero_info for one entry per hero, filling in that entry's status icons,
 * star sprites, head sprite and texts. Entries are laid out three to a row, starting at
 * StartPoint. The total row offset is passed to the Slip and Slip_Scroll_Bar components at the
 * end. GatherHero_EachHeroInfo is the component on each entry that holds its page index and its
 * hero record.
 */
using System;
using System.Collections;
using haxe.lang;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// AllHeroInfo and NowArrayIndex are state shared by the three overrides. The list holds every
/// entry instantiated so far. The index counts how many of those entries the current refresh has
/// handed out.
/// </summary>
[Serializable]
public class GatherHero_CreateHeroList : GatherHero_Hero_Info_Base{
        /// <summary>
        /// Prefab that create_hero_info clones only when the pool has no unused entry left.
        /// </summary>
        public GameObject HeroSubInfo = default(GameObject);
        /// <summary>
        /// Its world position is where the first entry is placed, and the x that each new row
        /// restarts from.
        /// </summary>
        public GameObject StartPoint = default(GameObject);
        /// <summary>
        /// Horizontal step between neighbouring entries in a row, in world units.
        /// </summary>
        private float HeroDisX;
        /// <summary>
        /// Vertical step added for each completed row; it is also accumulated into the scroll
        /// distance.
        /// </summary>
        private float HeroDisY;
        /// <summary>
        /// Number of entries per row. It is a float, so the modulo in getEachPageHeroInfo is float
        /// arithmetic, which is exact for these small whole numbers.
        /// </summary>
        private float EachLineHeroNum;
        /// <summary>
        /// Pool of entry GameObjects. Entries are never removed or destroyed here, only
        /// repositioned.
        /// </summary>
        private ArrayList AllHeroInfo;
        /// <summary>
        /// Must carry a Slip_Scroll_Bar component, which is fetched on each refresh.
        /// </summary>
        public GameObject SlipBar;
        /// <summary>
        /// Must carry a Slip component. It is also handed to the GatherHero_Button_HeadMap of every
        /// newly created entry.
        /// </summary>
        public GameObject Slipback;
        /// <summary>
        /// Next pool slot to hand out; destoryHeroList resets it to 0.
        /// </summary>
        private int NowArrayIndex;
        /// <summary>
        /// Far-away position where unused pooled entries are parked instead of being destroyed.
        /// </summary>
        private Vector3 DisAppearPoint;
    public GatherHero_CreateHeroList()  {
        #line 12 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        this.HeroDisX = 1.1f;
        #line 13 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        this.HeroDisY = 1.34f;
        #line 14 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        this.EachLineHeroNum = 3;
        #line 16 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        this.AllHeroInfo = new ArrayList();
        #line 23 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        this.DisAppearPoint = new Vector3(-100000, -1111, 0);
    }
    
    /// <summary>
    /// Expects _param.data.EventParam.HeroInfo to be an array of hero records. The current record
    /// is fetched again by index for each field read below.
    /// </summary>
    public  override  void getEachPageHeroInfo(Notification _param) {
        #line 27 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        object o1 = Reflect.field((object) _param.data, "EventParam");
        #line 27 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        // Uses the value directly when it already is a DynamicObject. Otherwise it falls back to
        // Boo runtime coercion, which covers conversions the as-cast cannot.
        DynamicObject _param2 = (DynamicObject) (o1 as DynamicObject)?? (DynamicObject) RuntimeServices.Coerce(o1, typeof(DynamicObject));
        object o4 = Reflect.field((object) _param2, "HeroInfo");
        #line 29 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        Array _HInfo = (Array) (o4 as Array)?? (Array) RuntimeServices.Coerce(o4, typeof(Array));
        // The length is held as a float and compared against the int j in the loop. Zero heroes
        // skips the loop and leaves disY at 0.
        float i = HxArray.getLength(_HInfo);
        #line 31 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        // This must run before any create_hero_info call. It rewinds NowArrayIndex so that entries
        // are reused from slot 0, and it parks all of them, so entries beyond this page's count
        // stay parked.
        destoryHeroList();
        
        #line 33 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        Slip_Scroll_Bar _Slip_Scroll_Bar = (Slip_Scroll_Bar) SlipBar.GetComponent(typeof(Slip_Scroll_Bar));
        
        #line 34 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        Slip _slip = (Slip) Slipback.GetComponent(typeof(Slip));
        #line 35 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        _slip.reset_page_pos();
        
        // Every entry, new or reused, is parented under this group object on each refresh.
        GameObject _startObj = _slip.groupObj;
        
        #line 46 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        // Total vertical extent added by row wraps; it is handed to the Slip and the scroll bar
        // after the loop.
        float disY = (float)0;
        #line 49 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        // Vector3 is a struct, so _pos is a local copy, and stepping it does not move StartPoint.
        Vector3 _pos = StartPoint.transform.position;
        #line 51 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        int j = 0;
        while ( j < i) {
            #line 52 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            GameObject _eachHeroInfo = create_hero_info(_pos);
            #line 53 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            ((GameObject)_eachHeroInfo).transform.parent = _startObj.transform;
            #line 55 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            // The component is looked up by its type name string.
            GatherHero_EachHeroInfo _GatherHero_EachHeroInfo = (GatherHero_EachHeroInfo)((GameObject)_eachHeroInfo).GetComponent("GatherHero_EachHeroInfo");
            #line 56 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            // HeroId is the entry's position in this page's array, not a value taken from the hero
            // record.
            _GatherHero_EachHeroInfo.HeroId = j;            
            object o5 = HxArray.getChildByIndex(_HInfo, j);
            _GatherHero_EachHeroInfo.HeroInfo = (DynamicObject) (o5 as DynamicObject)?? (DynamicObject) RuntimeServices.Coerce(o5, typeof(DynamicObject));
                               
                               
                               
                               
                               
            Transform _Getobj1 = ((GameObject)_eachHeroInfo).transform.FindChild("GatherHero_Container").FindChild("GatherHero_status");        
            Transform _Getobj1_text = ((GameObject)_eachHeroInfo).transform.FindChild("GatherHero_Container").FindChild("GatherHero_status_Text");      
            // All six status renderers are switched off first, because a reused entry still shows
            // whatever its previous hero enabled. The branches below then enable at most one
            // group.
            _Getobj1.renderer.enabled = false;
            _Getobj1_text.renderer.enabled = false;
            
            
            Transform _Getobj1_Gest = ((GameObject)_eachHeroInfo).transform.FindChild("GatherHero_Container").FindChild("GatherHero_status_Buy");
            Transform _Getobj1_text_Gest = ((GameObject)_eachHeroInfo).transform.FindChild("GatherHero_Container").FindChild("GatherHero_status_Text_Buy");      
            _Getobj1_Gest.renderer.enabled = false;
            _Getobj1_text_Gest.renderer.enabled = false;
            
            
            Transform __Getobj1_HBK = ((GameObject)_eachHeroInfo).transform.FindChild("GatherHero_Container").FindChild("GatherHero_HeadBackShield");
            Transform __Getobj1_HBL = ((GameObject)_eachHeroInfo).transform.FindChild("GatherHero_Container").FindChild("GatherHero_HeadBackShieldLock");            
            __Getobj1_HBK.renderer.enabled = false;
            __Getobj1_HBL.renderer.enabled = false;            
            
            object o6 = HxArray.getChildByIndex(_HInfo, j);
            // IsGather takes priority over HeroStatus. A truthy IsGather shows the status icon and
            // its text. Otherwise HeroStatus -1 shows only the buy icon (its text renderer stays
            // off), and -2 shows the shield pair. Any other value leaves all six hidden.
            if (Boo.Lang.Runtime.RuntimeServices.ToBool((object) Reflect.field((object) o6, "IsGather"))) 
            {
                #line 72 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                _Getobj1.renderer.enabled = true;
                #line 73 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                _Getobj1_text.renderer.enabled = true;
            }
            else 
            {
                object o7 = HxArray.getChildByIndex(_HInfo, j);
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) Reflect.field((object) o7, "HeroStatus"), -1)) 
                {
                    #line 76 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                    _Getobj1_Gest.renderer.enabled = true;
                }
                else 
                {
                    object o8 = HxArray.getChildByIndex(_HInfo, j);
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) Reflect.field((object) o8, "HeroStatus"), -2)) 
                    {
                        #line 79 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                        __Getobj1_HBK.renderer.enabled = true;
                        #line 80 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                        __Getobj1_HBL.renderer.enabled = true;
                    }
                }
            }
                              
            #line 84 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            Transform _Hero_star1 = ((GameObject)_eachHeroInfo).transform.FindChild("GatherHero_Container").FindChild("GatherHero_Star").FindChild("GatherHero_Star1");
            #line 85 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            The_2D_Tile_Sprite_MeshUV _The_2D_Tile_Sprite_MeshUV = (The_2D_Tile_Sprite_MeshUV) _Hero_star1.GetComponent("The_2D_Tile_Sprite_MeshUV");
            #line 87 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            Transform _Hero_star2 = ((GameObject)_eachHeroInfo).transform.FindChild("GatherHero_Container").FindChild("GatherHero_Star").FindChild("GatherHero_Star2");
            #line 88 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            The_2D_Tile_Sprite_MeshUV _The_2D_Tile_Sprite_MeshUV_2 = (The_2D_Tile_Sprite_MeshUV) _Hero_star2.GetComponent("The_2D_Tile_Sprite_MeshUV");
            
            #line 90 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            Transform _Hero_star3 = ((GameObject)_eachHeroInfo).transform.FindChild("GatherHero_Container").FindChild("GatherHero_Star").FindChild("GatherHero_Star3");
            #line 91 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            The_2D_Tile_Sprite_MeshUV _The_2D_Tile_Sprite_MeshUV_3 = (The_2D_Tile_Sprite_MeshUV) _Hero_star3.GetComponent("The_2D_Tile_Sprite_MeshUV");
            
            #line 93 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            // All three stars are reset to SpriteX 297 and SpriteY 0 before the status check, so a
            // reused entry drops its old star state.
            _The_2D_Tile_Sprite_MeshUV.SpriteX = 297;
            #line 94 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            _The_2D_Tile_Sprite_MeshUV.SpriteY = 0;
            #line 95 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            _The_2D_Tile_Sprite_MeshUV_2.SpriteX = 297;
            #line 96 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            _The_2D_Tile_Sprite_MeshUV_2.SpriteY = 0;
            #line 97 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            _The_2D_Tile_Sprite_MeshUV_3.SpriteX = 297;
            #line 98 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            _The_2D_Tile_Sprite_MeshUV_3.SpriteY = 0;
            object o9 = HxArray.getChildByIndex(_HInfo, j);
            #line 100 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            // HeroStatus 1, 2 or 3 switches the first one, two or three stars to SpriteX 235. Any
            // other value, including -1 and -2, leaves all three at 297. For example, HeroStatus 2
            // puts stars 1 and 2 at 235 and leaves star 3 at 297.
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) Reflect.field((object) o9, "HeroStatus"), 1)) 
            #line 101 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            {
                #line 102 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                _The_2D_Tile_Sprite_MeshUV.SpriteX = 235;
            }
            else 
            {
                object o10 = HxArray.getChildByIndex(_HInfo, j);
                #line 103 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) Reflect.field((object) o10, "HeroStatus"), 2)) 
                {
                    #line 105 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                    _The_2D_Tile_Sprite_MeshUV.SpriteX = 235;
                    #line 106 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                    _The_2D_Tile_Sprite_MeshUV_2.SpriteX = 235;
                }
                else 
                {
                    object o11 = HxArray.getChildByIndex(_HInfo, j);
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) Reflect.field((object) o11, "HeroStatus"), 3)) 
                    {
                        #line 109 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                        _The_2D_Tile_Sprite_MeshUV.SpriteX = 235;
                        #line 110 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                        _The_2D_Tile_Sprite_MeshUV_2.SpriteX = 235;
                        #line 111 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                        _The_2D_Tile_Sprite_MeshUV_3.SpriteX = 235;
                    }
                }
            }
            #line 114 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            // These calls come after every SpriteX and SpriteY assignment above, including the
            // status-dependent ones.
            _The_2D_Tile_Sprite_MeshUV.set_mesh_uv();
            #line 115 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            _The_2D_Tile_Sprite_MeshUV_2.set_mesh_uv();
            #line 116 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            _The_2D_Tile_Sprite_MeshUV_3.set_mesh_uv();
            #line 118 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            Transform _Getobj2 = ((GameObject)_eachHeroInfo).transform.FindChild("GatherHero_Container").FindChild("GatherHero_HeroHead");
            #line 119 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            The_2D_Tile_Sprite_MeshUV _The_2D_Tile_Sprite_MeshUV_4 = (The_2D_Tile_Sprite_MeshUV) _Getobj2.GetComponent("The_2D_Tile_Sprite_MeshUV");
            #line 121 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            // _5 and _6 refer to the same component as _4. The head sprite cell comes from the
            // record's Coordinate.X and Coordinate.Y, unboxed as floats.
            The_2D_Tile_Sprite_MeshUV _The_2D_Tile_Sprite_MeshUV_5 = _The_2D_Tile_Sprite_MeshUV_4;
            object o13 = HxArray.getChildByIndex(_HInfo, j);
            object o12 = Reflect.field((object) o13, "Coordinate");
            #line 121 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            _The_2D_Tile_Sprite_MeshUV_5.SpriteX = RuntimeServices.UnboxSingle(Reflect.field((object) o12, "X"));
            #line 122 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            The_2D_Tile_Sprite_MeshUV _The_2D_Tile_Sprite_MeshUV_6 = _The_2D_Tile_Sprite_MeshUV_4;
            object o15 = HxArray.getChildByIndex(_HInfo, j);
            object o14 = Reflect.field((object) o15, "Coordinate");
            #line 122 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            _The_2D_Tile_Sprite_MeshUV_6.SpriteY = RuntimeServices.UnboxSingle(Reflect.field((object) o14, "Y"));
            #line 123 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            _The_2D_Tile_Sprite_MeshUV_4.set_mesh_uv();
            
            #line 126 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            Transform _Getobj3 = ((GameObject)_eachHeroInfo).transform.FindChild("GatherHero_Container").FindChild("GatherHero_Text_Name");
            #line 127 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            TextMesh _TextMesh = (TextMesh) _Getobj3.GetComponent(typeof(TextMesh));
            object o16 = Reflect.field((object) HxArray.getChildByIndex(_HInfo, j), "HeroName");
            #line 128 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            // HeroName is used directly when it is a string; otherwise it goes through Boo runtime
            // coercion.
            _TextMesh.text = (o16 as string) ?? (string) RuntimeServices.Coerce(o16, typeof(string));
            #line 130 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            Renderer _Renderer = _Getobj3.renderer;
            #line 131 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            Transform _Getobj4 = ((GameObject)_eachHeroInfo).transform.FindChild("GatherHero_Container").FindChild("GatherHero_Hero_Score");
            object o17 = Reflect.field((object) HxArray.getChildByIndex(_HInfo, j), "Quality");
            #line 132 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            // The name text gets the material that the inherited get_Materials_Grade returns for
            // the score transform and the record's Quality string.
            _Renderer.material = get_Materials_Grade(_Getobj4, (o17 as string) ?? (string) RuntimeServices.Coerce(o17, typeof(string)));
            
            #line 134 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            Transform _Getobj5 = ((GameObject)_eachHeroInfo).transform.FindChild("GatherHero_Container").FindChild("GatherHero_Need_Count_Text");
            #line 135 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            TextMesh _TextMesh2 = (TextMesh)_Getobj5.GetComponent(typeof(TextMesh)) as TextMesh;
            object o18 = HxArray.getChildByIndex(_HInfo, j);
            #line 136 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            // This calls ToString on the GesteBuy value, so that value must not be null.
            _TextMesh2.text = Reflect.field((object) o18, "GesteBuy").ToString();
            
            #line 138 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            Transform _Getobj6 = ((GameObject)_eachHeroInfo).transform.FindChild("GatherHero_Container").FindChild("GatherHero_Strengthen_Text");
            #line 139 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            // Unlike the other lookups, this TextMesh may sit on a child of
            // GatherHero_Strengthen_Text rather than on the object itself.
            TextMesh _TextMesh3 = (TextMesh) _Getobj6.GetComponentInChildren(typeof(TextMesh));
            object o19 = HxArray.getChildByIndex(_HInfo, j);
            #line 141 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            // When StrengthLev is null, the text is left unchanged; on a reused entry it keeps the
            // previous hero's text.
            if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) Reflect.field((object) o19, "StrengthLev"), null)) 
            {
                object o21 = HxArray.getChildByIndex(_HInfo, j);
                #line 142 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                // StrengthLev is read as a double and truncated toward zero. For example, 3.7
                // becomes 3 and shows "+3", while 0 or any negative level clears the text.
                int _level = (int)Math.Truncate(Boo.Lang.Runtime.RuntimeServices.UnboxDouble(Reflect.field((object) o21, "StrengthLev")));
                #line 143 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                if ((int)_level > 0) 
                {
                    #line 144 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                    _TextMesh3.text = "+" + _level;
                }
                else 
                {
                    #line 146 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                    _TextMesh3.text = string.Empty;
                }
            }
            #line 149 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            // Row layout: x advances by HeroDisX for each entry, and after every third entry x
            // returns to StartPoint's x while y grows by HeroDisY. With 5 heroes only j = 2 wraps,
            // so entries 3 and 4 sit 1.34 higher and disY ends at 1.34. disY counts wraps, so 6
            // heroes give 2.68, the same as 7.
            _pos.x = _pos.x + HeroDisX;
            #line 150 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            if ( (j + 1) % EachLineHeroNum == 0) {
                #line 151 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                _pos.x = StartPoint.transform.position.x;
                
                #line 153 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                _pos.y = _pos.y + HeroDisY;
                #line 154 "Assets/Script_new/GatherHero_CreateHeroList.boo"
                disY += HeroDisY;
            }
            
            #line 156 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            ++j;
        }
        #line 159 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        // The end edge is set at disY along y. The scroll bar then receives disY, the distance
        // between the Slip's start and end edge objects (read after set_end_edge_pos_dis has run),
        // and 1.
        _slip.set_end_edge_pos_dis(new Vector3(0,disY,0));
        #line 160 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        _Slip_Scroll_Bar.scroll_bar_init(new object[]{disY, Mathf.Abs(_slip.StartEdgePosObj.transform.position.y - _slip.EndEdgePosObj.transform.position.y), 1});
    }
    
    /// <summary>
    /// Returns the next pooled entry moved to _pos, or instantiates a new one once every pooled
    /// entry is in use. In both cases NowArrayIndex advances by one, so consecutive calls return
    /// distinct entries until destoryHeroList rewinds it.
    /// </summary>
    public  override  GameObject create_hero_info(Vector3 _pos) {
        #line 166 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        GameObject obj = (GameObject)null;
        #line 167 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        if ((int)NowArrayIndex < AllHeroInfo.Count) 
        {
            #line 169 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            obj = (GameObject) AllHeroInfo[NowArrayIndex];
            #line 170 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            obj.transform.position = _pos;
            
        }
        else 
        {
            #line 174 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            // A new clone is placed at _pos with no rotation.
            obj = ((GameObject) Instantiate(HeroSubInfo, _pos, Quaternion.identity));
            #line 175 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            // set_slip_back is called only here, at creation. A reused entry does not receive the
            // call again.
            GatherHero_Button_HeadMap _GatherHero_Button_HeadMap = (GatherHero_Button_HeadMap) obj.GetComponentInChildren(typeof(GatherHero_Button_HeadMap));
            #line 176 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            _GatherHero_Button_HeadMap.set_slip_back(Slipback);
            // Appending keeps each entry's list index equal to the NowArrayIndex value at which it
            // was first handed out, so later refreshes find it in the same slot.
            AllHeroInfo.Add(obj);
        }
        #line 178 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        NowArrayIndex++;
        #line 179 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        return obj;
    }
    
    /// <summary>
    /// Moves every pooled entry to DisAppearPoint instead of destroying it, then rewinds
    /// NowArrayIndex so that the next create_hero_info calls reuse entries from slot 0. With an
    /// empty pool it only resets the index.
    /// </summary>
    public  override  void destoryHeroList() {
        #line 182 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        int i = 0;
        while ( i < AllHeroInfo.Count) {
            #line 183 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            GameObject _tempObj = (GameObject) AllHeroInfo[i];
            #line 184 "Assets/Script_new/GatherHero_CreateHeroList.boo"
            _tempObj.transform.position = DisAppearPoint;
            ++i;
        }
        #line 186 "Assets/Script_new/GatherHero_CreateHeroList.boo"
        NowArrayIndex = 0;
    }
}

/// <summary>
/// Component found by name on each instantiated entry. On every refresh, getEachPageHeroInfo
/// overwrites HeroId with the entry's page index and HeroInfo with its record.
/// </summary>
[Serializable]
public class GatherHero_EachHeroInfo : MonoBehaviour{
        public int HeroId = 0;
        public DynamicObject HeroInfo;
    public GatherHero_EachHeroInfo()  {
        #line 5 "Assets/Script_new/GatherHero_EachHeroInfo.boo"
        // Starts with an empty DynamicObject, so HeroInfo is non-null before the first refresh
        // assigns a record.
        this.HeroInfo = new DynamicObject();
    }
    
    public new virtual  void Main() {
    }
}
