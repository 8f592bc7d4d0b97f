/// <summary>
/// Drives a two-sided dialogue panel. on_HxSenceDialogueAccept notifications record the current
/// click layer, load a speaker from a dynamic record, or forward show and hide requests to the left
/// or right panel's channel. Init picks side 0 (Left) or side 1 (Right), fits the optional
/// HeadPoint portrait into Trans_Change[side], sets the name text, and stores the description and
/// the typing duration. on_HxSenceDialogue_screen then shows or hides the portrait and types the
/// stored text into four Word_screen slots, which set_Word_screen rotates per side.
/// SenceDialogue_Down_Button_RT reads and clears the public Left, Right and Des_String fields.
/// </summary>
[System.Serializable]
public class SenceDialogueAccept : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Index 0 is the left speaker panel and index 1 the right. Each needs SenceDialogue_people and
    /// SenceDialogue_name children.
    /// </summary>
    public UnityEngine.Transform[] Trans_Change;
    public string Des_String;
    /// <summary>
    /// Copy of ClickLayer.NowClickLayer taken on GetLayer; it is -1 until then.
    /// </summary>
    public int old_layer;
    /// <summary>
    /// Set by Init to true when the record carried a HeadPoint. It decides whether
    /// set_postion_people shows the portrait.
    /// </summary>
    bool people_can_screen;
    /// <summary>
    /// Duration passed to Word_screen.TypeText: 3.8 with a portrait, 5.5 without, and 2.8 before
    /// any Init.
    /// </summary>
    double length;
    /// <summary>
    /// Four entries are read. Indices 0 and 1 serve the left side, and 2 and 3 serve the right.
    /// </summary>
    public UnityEngine.Transform[] Word_screen_p;
    /// <summary>
    /// Which of slots 0 or 1 the left side types into next. It flips between 0 and 1 after each
    /// hide.
    /// </summary>
    int left_f;
    /// <summary>
    /// Offset of the right side's slot within 2 and 3, so the slot is 2 + right_f.
    /// </summary>
    int right_f;
    public bool Right;
    public bool Left;
    /// <summary>
    /// Base local positions the portrait is reset to before each sizing, so the offsets added in
    /// set_people_uv do not accumulate across calls.
    /// </summary>
    UnityEngine.Vector3 LeftPeoplePictureLocationOr;
    UnityEngine.Vector3 RightPeoplePictureLocationOr;
    /// <summary>
    /// Wor and Hor give a 256 by 256 reference frame, and ScWH scales the shift of a smaller
    /// portrait: offset = (256 - size) / 256 * ScWH.
    /// </summary>
    float Wor;
    float Hor;
    float ScWH;
    public SenceDialogueAccept() {
        old_layer = (int)(-1);
        length = (double)(2.8f);
        LeftPeoplePictureLocationOr = (UnityEngine.Vector3)(new UnityEngine.Vector3((float)(-0.09103775f), (float)(-2.107640), (float)(1.000000)));
        RightPeoplePictureLocationOr = (UnityEngine.Vector3)(new UnityEngine.Vector3((float)(-2.012264), (float)(-2.107640), (float)(1.000000)));
        Wor = (float)(256);
        Hor = (float)(256);
        ScWH = (float)(2);
    }
    public virtual void Awake() {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxSenceDialogueAccept");
        // Both sides start by typing into their first slot, which is slot 0 for the left and slot
        // 2 for the right.
        left_f = (int)(0);
        right_f = (int)(0);
    }

    public virtual void on_HxSenceDialogueAccept(Notification e) {
        object things_name = (Reflect.field((object)(e.data), "EventThingsName"));
        object action = (things_name);
        // Matches EventThingsName exactly: GetLayer, Init, lowercase show and capitalised Hide.
        // Any other name is ignored.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((action), ("GetLayer"))) {
            old_layer = (int)(ClickLayer.NowClickLayer);
        } else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((action), ("Init"))) {
            // EventParam must be a DynamicObject record with Type, HeadPoint, Des and Name fields.
            on_HxSenceDialogue_init((haxe.lang.DynamicObject)(Reflect.field((object)(e.data), "EventParam")));
        } else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((action), ("show"))) {
            // For show, EventParam is the side string, and the whole event data is re-posted
            // unchanged to that side's channel.
            object show_param = (Reflect.field((object)(e.data), "EventParam"));
            object show_side = (show_param);
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((show_side), ("Left"))) {
                NotificationCenter.DefaultCenter().PostNotification(this, "on_HxSenceDialogueLeftShowClose", (object)(e.data));
            } else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((show_side), ("Right"))) {
                NotificationCenter.DefaultCenter().PostNotification(this, "on_HxSenceDialogueRightShowClose", (object)(e.data));
            }
        } else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((action), ("Hide"))) {
            // Hide posts to the same per-side channels as show; the receiver tells them apart from
            // the event data it is given.
            object hide_param = (Reflect.field((object)(e.data), "EventParam"));
            object hide_side = (hide_param);
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((hide_side), ("Left"))) {
                NotificationCenter.DefaultCenter().PostNotification(this, "on_HxSenceDialogueLeftShowClose", (object)(e.data));
            } else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((hide_side), ("Right"))) {
                NotificationCenter.DefaultCenter().PostNotification(this, "on_HxSenceDialogueRightShowClose", (object)(e.data));
            }
        }
    }

    /// <summary>
    /// Sizes and places the portrait under panel num from record _v (Page, X, Y, W, H). c_w and c_h
    /// are the reference sprite size, and s_w and s_h are the local scale that size maps to.
    /// </summary>
    public virtual void set_people_uv(int num,haxe.lang.DynamicObject _v,int c_w,float s_w,int c_h,float s_h) {
        UnityEngine.Transform people_p = (UnityEngine.Transform)(Trans_Change[num].FindChild("SenceDialogue_people"));
        if ((((int)(num)) == 0)) {
            // Resetting to the base position first is required because the offsets below are added
            // to the current position.
            people_p.localPosition = (UnityEngine.Vector3)(LeftPeoplePictureLocationOr);
        } else {
            people_p.localPosition = (UnityEngine.Vector3)(RightPeoplePictureLocationOr);
        }
        The_2D_Tile_Sprite_MeshUV people_t = (The_2D_Tile_Sprite_MeshUV)((The_2D_Tile_Sprite_MeshUV)(((UnityEngine.Component)(people_p)).GetComponent("The_2D_Tile_Sprite_MeshUV")));
        // The texture is loaded from the Resources path npc/ followed by "p" and the Page value.
        string page_name = "p" + Reflect.field((object)(_v), "Page");
        UnityEngine.MeshRenderer people_r = (UnityEngine.MeshRenderer)((UnityEngine.MeshRenderer)(((UnityEngine.Component)(((UnityEngine.Component)(people_p)))).GetComponent(typeof(UnityEngine.MeshRenderer))));
        ((UnityEngine.Component)(people_r)).renderer.material.mainTexture = UnityEngine.Resources.Load("npc/" + page_name) as UnityEngine.Texture;
        people_t.SpriteX = (float)(System.Convert.ToSingle(Reflect.field((object)(_v), "X")));
        people_t.SpriteY = (float)(System.Convert.ToSingle(Reflect.field((object)(_v), "Y")));
        people_t.SpriteWidth = (float)(System.Convert.ToSingle(Reflect.field((object)(_v), "W")));
        people_t.SpriteHeight = (float)(System.Convert.ToSingle(Reflect.field((object)(_v), "H")));
        // Runs after all four sprite values are assigned, so it sees the complete rectangle.
        people_t.set_mesh_uv();
        // Scale is proportional to sprite size. With W = 379 and c_w = 379, the x scale is exactly
        // s_w (2.960938); W = 189.5 gives half that.
        float people_big = (float)((float)(people_t.SpriteWidth * 1.000000) / c_w);
        float people_w = (float)(s_w * people_big);
        UnityEngine.Vector3 people_scale = (UnityEngine.Vector3)(people_p.localScale);
        people_scale.x = people_w;
        people_p.localScale = (UnityEngine.Vector3)(people_scale);
        float people_big2 = (float)((float)(people_t.SpriteHeight * 1.000000) / c_h);
        float people_h = (float)(s_h * people_big2);
        UnityEngine.Vector3 people_scale2 = (UnityEngine.Vector3)(people_p.localScale);
        people_scale2.y = people_h;
        people_p.localScale = (UnityEngine.Vector3)(people_scale2);
        float pheight = (float)(System.Convert.ToSingle(Reflect.field((object)(_v), "H")));
        float pwidth = (float)(System.Convert.ToSingle(Reflect.field((object)(_v), "W")));
        if ((((int)(num)) == 0)) {
            // A shorter portrait is raised by its missing height. For example, H = 128 adds (256 -
            // 128) / 256 * 2 = 1 to y.
            float y = (float)(people_p.localPosition.y + (float)((Hor - pheight) / Hor) * ScWH);
            UnityEngine.Vector3 people_pos = (UnityEngine.Vector3)(people_p.localPosition);
            people_pos.y = y;
            people_p.localPosition = (UnityEngine.Vector3)(people_pos);
        } else {
            float y2 = (float)(people_p.localPosition.y + (float)((Hor - pheight) / Hor) * ScWH);
            UnityEngine.Vector3 people_pos2 = (UnityEngine.Vector3)(people_p.localPosition);
            people_pos2.y = y2;
            people_p.localPosition = (UnityEngine.Vector3)(people_pos2);
            // Only the right portrait is also shifted in x. For example, W = 192 moves it by (256
            // - 192) / 256 * 2 = 0.5.
            float x = (float)(people_p.localPosition.x + (float)((Wor - pwidth) / Wor) * ScWH);
            UnityEngine.Vector3 people_pos3 = (UnityEngine.Vector3)(people_p.localPosition);
            people_pos3.x = x;
            people_p.localPosition = (UnityEngine.Vector3)(people_pos3);
        }
    }

    public virtual void on_HxSenceDialogue_init(haxe.lang.DynamicObject _v) {
        // Side defaults to 0, so a Type other than Left or Right is treated as left.
        int type = (int)(0);
        object type_field = (Reflect.field((object)(_v), "Type"));
        object type_name = (type_field);
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((type_name), ("Left"))) {
            type = (int)(0);
        } else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((type_name), ("Right"))) {
            type = (int)(1);
        }
        // When HeadPoint converts to true, a portrait is fitted and the shorter 3.8 duration is
        // used. Otherwise the portrait will be hidden and text gets 5.5.
        if (Boo.Lang.Runtime.RuntimeServices.ToBool((Reflect.field((object)(_v), "HeadPoint")))) {
            people_can_screen = (bool)(true);
            length = (double)(3.8f);
            int side = (int)(type);
            if (side == 0) {
                // A 379 by 305 reference sprite maps to local scale 2.960938 by 2.382813. The two
                // branches differ only in the panel index.
                set_people_uv((int)(0), (haxe.lang.DynamicObject)(Reflect.field((object)(_v), "HeadPoint")), (int)(379), (float)(2.960938), (int)(305), (float)(2.382813));
            } else if (side == 1) {
                set_people_uv((int)(1), (haxe.lang.DynamicObject)(Reflect.field((object)(_v), "HeadPoint")), (int)(379), (float)(2.960938), (int)(305), (float)(2.382813));
            }
        } else {
            length = (double)(5.500000);
            people_can_screen = (bool)(false);
        }
        // Des is only stored here; on_HxSenceDialogue_screen types it later.
        Des_String = (string)((string)(Reflect.field((object)(_v), "Des")));
        // The name goes to the chosen side's panel, so Type also decides where it appears.
        UnityEngine.TextMesh name_text = (UnityEngine.TextMesh)((UnityEngine.TextMesh)(((UnityEngine.Component)(((UnityEngine.Component)(Trans_Change[type].FindChild("SenceDialogue_name")))))).GetComponent(typeof(UnityEngine.TextMesh)));
        name_text.text = System.Convert.ToString(Reflect.field((object)(_v), "Name"));
    }

    /// <summary>
    /// Must follow Init, because it uses the people_can_screen, length and Des_String values Init
    /// set. Text is typed with a 0.1 letter pause.
    /// </summary>
    public virtual void on_HxSenceDialogue_screen(int num) {
        set_postion_people((int)(num), (bool)(people_can_screen));
        set_Word_screen((int)(num), (bool)(true), (string)(Des_String), (float)(0.100000));
    }

    /// <summary>
    /// Shows the portrait of panel num when the last Init had a HeadPoint and hides it otherwise.
    /// </summary>
    public virtual void set_postion_people(int num,bool flag) {
        UnityEngine.Transform people_p = (UnityEngine.Transform)(Trans_Change[num].FindChild("SenceDialogue_people"));
        if ((((int)(num)) == 0)) {
            if (people_can_screen) {
                ((UnityEngine.Component)(people_p)).gameObject.active = (bool)(true);
            } else {
                ((UnityEngine.Component)(people_p)).gameObject.active = (bool)(false);
            }
        } else {
            if (people_can_screen) {
                ((UnityEngine.Component)(people_p)).gameObject.active = (bool)(true);
            } else {
                ((UnityEngine.Component)(people_p)).gameObject.active = (bool)(false);
            }
        }
    }

    /// <summary>
    /// Calls setTime on each of the four Word_screen slots. Word_screen_p needs at least four
    /// entries, or indexing throws.
    /// </summary>
    public virtual void set_word_time() {
        Word_screen word_s = (Word_screen)((Word_screen)(null));
        for (int i = 0; i < 4; i++) {
            word_s = (Word_screen)((Word_screen)(((UnityEngine.Component)(((UnityEngine.Component)(Word_screen_p[i])))).GetComponent("Word_screen")));
            word_s.setTime();
        }
    }

    /// <summary>
    /// Returns true if any of the four slots reports get_all(). Every slot is queried, with no
    /// early exit.
    /// </summary>
    public virtual bool get_word_screen() {
        Word_screen word_s = (Word_screen)((Word_screen)(null));
        bool flag = (bool)(false);
        for (int i = 0; i < 4; i++) {
            word_s = (Word_screen)((Word_screen)(((UnityEngine.Component)(((UnityEngine.Component)(Word_screen_p[i])))).GetComponent("Word_screen")));
            flag = (bool)(((bool)(flag)) || ((bool)(word_s.get_all())));
        }
        return ((bool)(flag));
    }

    /// <summary>
    /// With flag true, types s_S into the active slot of side num using length and letterPause, and
    /// clears the other three with a zero-time null call. With flag false, refills every slot
    /// instantly: s_S goes to slots 0 and 1 with the c:ffff00 prefix and to slots 2 and 3 with
    /// c:ffffff, or all slots are cleared when s_S is null or empty.
    /// </summary>
    public virtual void set_Word_screen(int num,bool flag,string s_S,float letterPause) {
        Word_screen word_s = (Word_screen)((Word_screen)(null));
        for (int i = 0; i < 4; i++) {
            word_s = (Word_screen)((Word_screen)(((UnityEngine.Component)(((UnityEngine.Component)(Word_screen_p[i])))).GetComponent("Word_screen")));
            if ((((bool)(flag)) == true)) {
                // For example, the right side with right_f = 1 selects slot 3, and the left side
                // with left_f = 0 selects slot 0.
                if ((((int)(num)) != 0 && ((int)(i)) == 2 + right_f)) {
                    UnityEngine.Vector3 right_pos = Word_screen_p[i].localPosition;
                    right_pos.y = -0.766892f;
                    Word_screen_p[i].localPosition = right_pos;
                    StartCoroutine_Auto((System.Collections.IEnumerator)(word_s.TypeText((string)(s_S), (string)("<s:0.05><c:ffffff>"), (double)(length), (float)(letterPause))));
                } else if ((((int)(num)) == 0 && ((int)(i)) == left_f)) {
                    UnityEngine.Vector3 left_pos = Word_screen_p[i].localPosition;
                    left_pos.y = -0.8150873f;
                    Word_screen_p[i].localPosition = left_pos;
                    StartCoroutine_Auto((System.Collections.IEnumerator)(word_s.TypeText((string)(s_S), (string)("<s:0.05><c:ffff00>"), (double)(length), (float)(letterPause))));
                } else {
                    StartCoroutine_Auto((System.Collections.IEnumerator)(word_s.TypeText((string)(null), (string)("<s:0.05><c:ffffff>"), (double)(0.000000), (float)(0.000000))));
                }
            } else {
                if (!string.IsNullOrEmpty(s_S)) {
                    if (((int)(i)) < 2) {
                        StartCoroutine_Auto((System.Collections.IEnumerator)(word_s.TypeText((string)(s_S), (string)("<s:0.05><c:ffff00>"), (double)(0.000000), (float)(0.000000))));
                    } else {
                        StartCoroutine_Auto((System.Collections.IEnumerator)(word_s.TypeText((string)(s_S), (string)("<s:0.05><c:ffffff>"), (double)(0.000000), (float)(0.000000))));
                    }
                } else {
                    StartCoroutine_Auto((System.Collections.IEnumerator)(word_s.TypeText((string)(null), (string)("<s:0.05><c:ffffff>"), (double)(0.000000), (float)(0.000000))));
                }
            }
        }
        // The index flips only on hide, so the next show of that side types into its other slot:
        // left_f 0 becomes 1, then 0 again.
        if ((((bool)(flag)) == false)) {
            if ((((int)(num)) != 0)) {
                right_f = (int)(1) - right_f;
            } else {
                left_f = (int)(1) - left_f;
            }
        }
    }
}
