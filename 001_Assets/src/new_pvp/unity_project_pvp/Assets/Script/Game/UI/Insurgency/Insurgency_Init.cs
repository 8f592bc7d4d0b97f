/*
 * Fills the Insurgency panel when an 'On_HxSuppressInfo' notification arrives with EventThingsName
 * "Init": the BuffDes text is set first, then Init_Data_Change walks the EventParam object. That
 * method reads fields by name through Reflect and writes four stage entries and five fight points
 * into child TextMesh, material and sprite objects, which it finds by path under this transform.
 * It then writes the reward, enemy, capacity and layer texts. CurrentLayer drives set_Layer_Statu,
 * which picks one of eight 20-layer bands, moves shield_tran, highlights that band's button and
 * sizes the progress bar through set_progess. Every material index the helpers use points into
 * textMaterials, so it needs at least eight entries.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class Insurgency_Init : MonoBehaviour
{
    public Insurgency_Init() { }

    /// <summary>
    /// Material table used by index: 0 and 3 for band button text, 5 and 6 for fight-point
    /// pictures, 2 and 7 for fight-point names, and 3 and 4 for the challenge button text.
    /// </summary>
    public Material[] textMaterials;
    public Material[] button_matrial;
    /// <summary>
    /// Only its local y is changed, by set_Layer_Statu, to one of eight fixed values, one per band.
    /// </summary>
    public Transform shield_tran;
    /// <summary>
    /// Needs a The_2D_Tile_Sprite_MeshUV component; set_progess scales both its SpriteWidth and its
    /// local x scale by the band fill fraction.
    /// </summary>
    public Transform ProgressObj;
    /// <summary>
    /// Set in Init_Data_Change: true when IsAuto reads "0", false for any other value.
    /// </summary>
    public Boolean isAutoStatu;
    /// <summary>
    /// Local x scale of ProgressObj at a full band of 20 layers; set_progess multiplies it by the
    /// fill fraction.
    /// </summary>
    private Double totalNums = 4.5f;
    /// <summary>
    /// SpriteWidth of ProgressObj at a full band, scaled the same way as totalNums.
    /// </summary>
    private Double progessWidth = 664;
    /// <summary>
    /// Holds the BoxCollider whose center x set_box_collider_center moves.
    /// </summary>
    public Transform TagTransform;
    /// <summary>
    /// set_progess keeps this marker 0.3 units left of the progress bar's scaled end.
    /// </summary>
    public Transform Tag_Hero_Pic_T;

    public virtual void Awake()
    {
        // Registers with the notification center so that posts named 'On_HxSuppressInfo' call
        // On_HxSuppressInfo.
        NotificationCenter.DefaultCenter().AddObserver(this, "On_HxSuppressInfo");
    }

    public virtual void Update()
    {
    }

    public virtual void On_HxSuppressInfo(Notification e)
    {
        Insurgency_Init _Insurgency_Init = this;
        // EventParam is read before the name check but is used only in the "Init" branch; any
        // other EventThingsName is ignored.
        object EventParam = Reflect.field(e.data, "EventParam");
        object EventThingsName = Reflect.field(e.data, "EventThingsName");
        if (RuntimeServices.EqualityOperator(EventThingsName, "Init"))
        {
            // Appending String.Empty turns BuffDes into a string; an empty result makes
            // set_colorFont_text keep the old text.
            _Insurgency_Init.set_colorFont_text(
                "Insurgency_middle/Insurgency_middle_BuffDes_text",
                RuntimeServices.op_Addition(Reflect.field(EventParam, "BuffDes"), String.Empty));
            Init_Data_Change(EventParam);
        }

        return;
    }

    /// <summary>
    /// Pads num to three digits and appends a fixed suffix character: 7 gives "007", 45 gives
    /// "045", and 120 or 1234 keep all their digits.
    /// </summary>
    public virtual String setNumString(Int32 num)
    {
        String temp_class = null;
        if (num < 10)
            temp_class = RuntimeServices.op_Addition(RuntimeServices.op_Addition("00", num), "层");
        else if (num < 100)
            temp_class = RuntimeServices.op_Addition(RuntimeServices.op_Addition("0", num), "层");
        else
            temp_class = RuntimeServices.op_Addition(num, "层");
        return temp_class;
    }

    /// <summary>
    /// initData must carry StageInfo with at least four entries and PointInfo with at least five,
    /// plus IsAuto, RewardInfo, HeadPoint, CurrentLayer, MaxLayer, EnemyName, Capacity and
    /// RewardsDes.
    /// </summary>
    public virtual void Init_Data_Change(object initData)
    {
        Insurgency_Init _Insurgency_Init = this;
        object StageInfo = Reflect.field(initData, "StageInfo");
        object PointInfo = Reflect.field(initData, "PointInfo");
        // Stage i, from 0 to 3, writes to children numbered i+1 under Insurgency_left_btn.
        for (int pre_data_index = 0; pre_data_index < 4; pre_data_index++)
        {
            object pre_data = HxArray.getChildByIndex(
                (Array) RuntimeServices.Coerce(StageInfo, typeof (Array)), pre_data_index);
            // Stage Status is unboxed as an int here, but fight-point Status further down is
            // compared as a string.
            int statu_chapter = RuntimeServices.UnboxInt32(Reflect.field(pre_data, "Status"));
            Boolean flag = false;
            // flag is true only for Status 1; every other value, including unknown ones, gives
            // false.
            if (statu_chapter == 1)
                flag = true;
            else
                flag = false;
            // Layers goes to the child ending in i+1; for example, stage 0 writes
            // Insurgency_middle_layer_text1.
            _Insurgency_Init.set_gameobject_text_contents(
                RuntimeServices.op_Addition("Insurgency_left_btn/Insurgency_middle_layer_text", pre_data_index + 1),
                (String) RuntimeServices.Coerce(Reflect.field(pre_data, "Layers"), typeof (String)), flag);
            // Appending i+1 twice names the PointName child: stage 0 writes
            // Insurgency_middle_layer_text11 and stage 3 writes Insurgency_middle_layer_text44.
            _Insurgency_Init.set_gameobject_text_contents(
                RuntimeServices.op_Addition(
                    RuntimeServices.op_Addition("Insurgency_left_btn/Insurgency_middle_layer_text", pre_data_index + 1),
                    pre_data_index + 1),
                (String) RuntimeServices.Coerce(Reflect.field(pre_data, "PointName"), typeof (String)), flag);
        }

        // IsAuto becomes a string here and is compared with "0" after the fight loop.
        String flag1 = Std.@string(Reflect.field(initData, "IsAuto"));
        // Fight point i, from 0 to 4, writes to children suffixed i+1 under Insurgency_middle.
        for (int _Insurgency_Fight_Init = 0;
            _Insurgency_Fight_Init < 5;
            _Insurgency_Fight_Init++)
        {
            object FightInfo = HxArray.getChildByIndex(
                (Array) RuntimeServices.Coerce(PointInfo, typeof (Array)), _Insurgency_Fight_Init);
            // Only "0", "1" and "2" pick a picture material. Any other status keeps the current
            // one and gets the default layout from set_Insurgency_Fight_State, which is color
            // index 0 with offsets of 1.
            String statuNum = Std.@string(Reflect.field(FightInfo, "Status"));
            // The layout numbers for this status come back in a DynamicObject and are unboxed by
            // name below.
            DynamicObject pendant_data = set_Insurgency_Fight_State(statuNum);
            object HeadPoint = Reflect.field(FightInfo, "HeadPoint");
            int HeadPoint_X = RuntimeServices.UnboxInt32(Reflect.field(HeadPoint, "X"));
            int HeadPoint_Y = RuntimeServices.UnboxInt32(Reflect.field(HeadPoint, "Y"));
            int TextColorNum =
                RuntimeServices.UnboxInt32(Reflect.field(pendant_data, "TextColorNum"));
            int Tag_Y =
                RuntimeServices.UnboxInt32(Reflect.field(pendant_data, "Tag_Y"));
            int txt_bg_x =
                RuntimeServices.UnboxInt32(Reflect.field(pendant_data, "txt_bg_x"));
            int bg_x =
                RuntimeServices.UnboxInt32(Reflect.field(pendant_data, "bg_x"));
            // A status-1 point moves the single shared fight_tag_layer1 object onto its own
            // layer_point marker, so if several points have status 1, the last of them decides
            // where the tag sits.
            if (statuNum == "1")
            {
                set_fight_tag_show_hide(
                    "Insurgency_middle/Insurgency_middle_fight_tag_layer1",
                    RuntimeServices.op_Addition(
                        "Insurgency_middle/Insurgency_middle_fight_tag_layer_point",
                        _Insurgency_Fight_Init + 1), true);
                _Insurgency_Init.set_material(
                    RuntimeServices.op_Addition(
                        "Insurgency_middle/Insurgency_middle_fight_tag_pic",
                        _Insurgency_Fight_Init + 1), 5);
                // Points 0 and 4 set the tag collider's center x to -0.4; points 1 to 3 set it to
                // 1.2.
                if (_Insurgency_Fight_Init == 0 || _Insurgency_Fight_Init == 4)
                    _Insurgency_Init.set_box_collider_center(true);
                else
                    _Insurgency_Init.set_box_collider_center(false);
            }

            // Status 0 shares picture material 5 with status 1; status 2 uses material 6.
            if (statuNum == "0")
                _Insurgency_Init.set_material(
                    RuntimeServices.op_Addition("Insurgency_middle/Insurgency_middle_fight_tag_pic",
                        _Insurgency_Fight_Init + 1), 5);
            if (statuNum == "2")
                _Insurgency_Init.set_material(
                    RuntimeServices.op_Addition("Insurgency_middle/Insurgency_middle_fight_tag_pic",
                        _Insurgency_Fight_Init + 1), 6);
            // The layer number is shown with a "B" prefix; for example, Layer 12 shows "B12".
            _Insurgency_Init.set_gameobject_text_contents(
                RuntimeServices.op_Addition("Insurgency_middle/Insurgency_middle_fight_layer_text",
                    _Insurgency_Fight_Init + 1),
                RuntimeServices.op_Addition("B", Reflect.field(FightInfo, "Layer")), false);
            // The point name takes textMaterials[TextColorNum]: index 7 for status 0 or 1, index 2
            // for status 2.
            _Insurgency_Init.set_fight_text_contents(
                RuntimeServices.op_Addition("Insurgency_middle/Insurgency_middle_fight_text",
                    _Insurgency_Fight_Init + 1),
                (String) RuntimeServices.Coerce(Reflect.field(FightInfo, "PointName"), typeof (String)),
                TextColorNum);
            // The point picture takes its SpriteX/SpriteY from the point's HeadPoint. The tag,
            // text background and picture background take status-based values: status 2 gives tag
            // y 480, text background x 155 and picture background x 110, while status 0 or 1 gives
            // 288, 3 and 187.
            _Insurgency_Init.pic_position_set(
                RuntimeServices.op_Addition("Insurgency_middle/Insurgency_middle_fight_tag_pic",
                    _Insurgency_Fight_Init + 1), HeadPoint_X, HeadPoint_Y);
            _Insurgency_Init.pic_position_set(
                RuntimeServices.op_Addition("Insurgency_middle/Insurgency_middle_fight_tag",
                    _Insurgency_Fight_Init + 1), 20, Tag_Y);
            _Insurgency_Init.pic_position_set(
                RuntimeServices.op_Addition("Insurgency_middle/Insurgency_middle_fight_tag_bg",
                    _Insurgency_Fight_Init + 1), txt_bg_x, 0);
            _Insurgency_Init.pic_position_set(
                RuntimeServices.op_Addition("Insurgency_middle/Insurgency_middle_fight_tag_pic_bg",
                    _Insurgency_Fight_Init + 1), bg_x, 675);
        }

        // isClipFight starts as the opposite of isAutoStatu: IsAuto "0" gives false, and any other
        // value gives true.
        Boolean isClipFight = default(Boolean);
        if (flag1 == "0")
        {
            isClipFight = false;
            isAutoStatu = true;
        }
        else
        {
            isAutoStatu = false;
            isClipFight = true;
            // When IsAuto is not "0", a fixed markup string goes into the reward text first; a
            // RewardInfo that counts as true replaces it below.
            _Insurgency_Init.set_colorFont_text(
                "Insurgency_middle/Insurgency_middle_RewardInfo_text",
                "<s:0.042><c:ffff00> ");
        }

        // RewardInfo is written only when RuntimeServices.ToBool counts it as true; otherwise the
        // text set above, or the earlier text, stays.
        if (RuntimeServices.ToBool(Reflect.field(initData, "RewardInfo")))
            _Insurgency_Init.set_colorFont_text(
                "Insurgency_middle/Insurgency_middle_RewardInfo_text",
                RuntimeServices.op_Addition(Reflect.field(initData, "RewardInfo"), String.Empty));
        // The right-hand item picture uses the top-level HeadPoint, which is separate from each
        // fight point's HeadPoint.
        object HeadPoint1 = Reflect.field(initData, "HeadPoint");
        int HeadPoint_X_ = RuntimeServices.UnboxInt32(Reflect.field(HeadPoint1, "X"));
        int HeadPoint_Y_ = RuntimeServices.UnboxInt32(Reflect.field(HeadPoint1, "Y"));
        pic_position_set("Insurgency_right/Insurgency_right_Item_pic", HeadPoint_X_, HeadPoint_Y_);
        int cur_layer = RuntimeServices.UnboxInt32(Reflect.field(initData, "CurrentLayer"));
        // The band, the shield position and the progress bar all follow from CurrentLayer.
        set_Layer_Statu(cur_layer);
        int max_layer = RuntimeServices.UnboxInt32(Reflect.field(initData, "MaxLayer"));
        // MaxLayer 1 turns the challenge button off whatever IsAuto says, so the button is on only
        // when IsAuto is not "0" and MaxLayer is not 1.
        if (max_layer == 1)
            isClipFight = false;
        Button_Statu("Insurgency_right/Insurgency_right_AI_Callenge_Btn",
            "Insurgency_right/Insurgency_right_AI_Callenge_Btn/Insurgency_right_AI_Callenge_Text",
            isClipFight);
        _Insurgency_Init.set_gameobject_text_contents(
            "Insurgency_right/Insurgency_right_EnemyName_text",
            RuntimeServices.op_Addition(Reflect.field(initData, "EnemyName"), String.Empty), false);
        _Insurgency_Init.set_gameobject_text_contents(
            "Insurgency_right/Insurgency_right_Capacity_text",
            RuntimeServices.op_Addition(Reflect.field(initData, "Capacity"), String.Empty), false);
        _Insurgency_Init.set_gameobject_text_contents(
            "Insurgency_right/Insurgency_right_RewardsDes_text",
            RuntimeServices.op_Addition(Reflect.field(initData, "RewardsDes"), String.Empty), false);
        // MaxLayer is padded; for example, 5 shows as "005" followed by the suffix character.
        _Insurgency_Init.set_gameobject_text_contents(
            "Insurgency_right/Insurgency_right_MaxLayer_text", setNumString(max_layer), false);
        TextMesh _TextMesh_1 =
            (TextMesh)transform.Find("Insurgency_right/Insurgency_right_CurrentLayer_text").GetComponent(
                typeof (TextMesh));
        // The CurrentLayer text gets a fixed prefix character before the padded number; for
        // example, 47 gives the prefix, "047" and the suffix.
        _TextMesh_1.text = RuntimeServices.op_Addition("第", setNumString(cur_layer));
        return;
    }

    /// <summary>
    /// Maps a fight-point status to layout numbers in a DynamicObject: "0" and "1" give
    /// TextColorNum 7, Tag_Y 288, txt_bg_x 3 and bg_x 187; "2" gives 2, 480, 155 and 110; any other
    /// string, null included, keeps 0, 1, 1 and 1.
    /// </summary>
    public virtual DynamicObject set_Insurgency_Fight_State(String statuNum)
    {
        int TextColorNum = 0;
        int Tag_Y = 1;
        int txt_bg_x = 1;
        int bg_x = 1;
        String temp_class = statuNum;
        if (temp_class == "0")
        {
            TextColorNum = 7;
            Tag_Y = 288;
            txt_bg_x = 3;
            bg_x = 187;
        }
        else if (temp_class == "1")
        {
            TextColorNum = 7;
            Tag_Y = 288;
            txt_bg_x = 3;
            bg_x = 187;
        }
        else if (temp_class == "2")
        {
            TextColorNum = 2;
            Tag_Y = 480;
            txt_bg_x = 155;
            bg_x = 110;
        }

        DynamicObject result = new DynamicObject();
        Reflect.setField(result, "TextColorNum", TextColorNum);
        Reflect.setField(result, "Tag_Y", Tag_Y);
        Reflect.setField(result, "txt_bg_x", txt_bg_x);
        Reflect.setField(result, "bg_x", bg_x);
        return result;
    }

    /// <summary>
    /// Splits num into 20-layer bands: up to 20 (including 0 and negatives) is band 1, 21-40 is
    /// band 2, and so on up to 121-140 as band 7; anything above 140 is band 8. Each band also
    /// fixes the shield's local y, from -1.6 up to 2.
    /// </summary>
    public virtual void set_Layer_Statu(Int32 num)
    {
        Insurgency_Init _Insurgency_Init = this;
        Double temp_class = default(Double);
        Int32 layer_integer = default(Int32);
        if (num <= 20)
        {
            temp_class = -1.6f;
            layer_integer = 1;
        }
        else if (num <= 40)
        {
            temp_class = -1.2f;
            layer_integer = 2;
        }
        else if (num <= 60)
        {
            temp_class = -0.8f;
            layer_integer = 3;
        }
        else if (num <= 80)
        {
            temp_class = -0.3f;
            layer_integer = 4;
        }
        else if (num <= 100)
        {
            temp_class = 0.1f;
            layer_integer = 5;
        }
        else if (num <= 120)
        {
            temp_class = 0.7f;
            layer_integer = 6;
        }
        else if (num <= 140)
        {
            temp_class = 1.2f;
            layer_integer = 7;
        }
        else
        {
            temp_class = 2;
            layer_integer = 8;
        }

        // Only the shield's local y changes; its x and z keep their current values.
        shield_tran.localPosition = new Vector3(shield_tran.localPosition.x, (Single) temp_class,
            shield_tran.localPosition.z);
        // The loop visits all eight band buttons, so exactly one shows its renderer with text
        // material 3 while the other seven are hidden with material 0.
        for (int _Insurgency_Init_Layer_Init = 0;
            _Insurgency_Init_Layer_Init < 8;
            _Insurgency_Init_Layer_Init++)
            if (layer_integer - 1 == _Insurgency_Init_Layer_Init)
            {
                _Insurgency_Init.set_mesh_renderer_state(
                    RuntimeServices.op_Addition("Insurgency_left_btn/Insurgency_left_btn_layer",
                        _Insurgency_Init_Layer_Init + 1), true);
                _Insurgency_Init.set_material(
                    RuntimeServices.op_Addition(
                        RuntimeServices.op_Addition("Insurgency_left_btn/Insurgency_left_btn_layer",
                            _Insurgency_Init_Layer_Init + 1), "_text"), 3);
            }
            else
            {
                _Insurgency_Init.set_mesh_renderer_state(
                    RuntimeServices.op_Addition("Insurgency_left_btn/Insurgency_left_btn_layer",
                        _Insurgency_Init_Layer_Init + 1), false);
                _Insurgency_Init.set_material(
                    RuntimeServices.op_Addition(
                        RuntimeServices.op_Addition("Insurgency_left_btn/Insurgency_left_btn_layer",
                            _Insurgency_Init_Layer_Init + 1), "_text"), 0);
            }

        Double cur_score = default(Double);
        // Layers into the current band: num 47 is band 3, so 47 - 40 = 7 and the bar is 7/20 full.
        // Band 8 is not capped, so 170 gives 30.
        cur_score = (Double) (num - (layer_integer - 1) * 20);
        set_progess(cur_score);
        return;
    }

    /// <summary>
    /// cur_num / 20 is the fill fraction. For example, 7 gives 0.35, so SpriteWidth becomes 664 *
    /// 0.35 = 232.4, the local x scale becomes 4.5 * 0.35 = 1.575, and the hero marker's x becomes
    /// 1.575 - 0.3 = 1.275.
    /// </summary>
    public virtual void set_progess(Double cur_num)
    {
        Double temp_class = cur_num / 20;
        The_2D_Tile_Sprite_MeshUV _The_2D_Tile_Sprite_MeshUV =
            (The_2D_Tile_Sprite_MeshUV) ProgressObj.GetComponent("The_2D_Tile_Sprite_MeshUV");
        _The_2D_Tile_Sprite_MeshUV.SpriteWidth = (Single) (progessWidth * temp_class);
        _The_2D_Tile_Sprite_MeshUV.set_mesh_uv();
        Vector3 temp_class_1 = ProgressObj.transform.localScale;
        float temp_class_3;
        temp_class_1.x = temp_class_3 = (Single) (totalNums * temp_class);
        ProgressObj.transform.localScale = temp_class_1;
        float target_x = temp_class_1.x - 0.3f;
        Vector3 temp_class_4 = Tag_Hero_Pic_T.localPosition;
        float temp_class_6;
        temp_class_4.x = temp_class_6 = target_x;
        Tag_Hero_Pic_T.localPosition = temp_class_4;
        return;
    }

    /// <summary>
    /// Transform.Find returns null for a path that does not exist, so this helper and the others
    /// that follow need the named child to be present.
    /// </summary>
    private void set_mesh_renderer_state(String name_s, Boolean boo)
    {
        Transform name = transform.Find(name_s);
        name.renderer.enabled = boo;
    }

    private void set_gameobject_text_contents(String name_s, String text_s, Boolean isSetColor)
    {
        TextMesh _TextMesh = null;
        // The child at name_s must carry a TextMesh component.
        _TextMesh = (TextMesh) transform.Find(name_s).GetComponent(typeof (TextMesh));
        _TextMesh.text = text_s;
    }

    /// <summary>
    /// Sets the text, then sets the MeshRenderer material to textMaterials[ColorNum], so ColorNum
    /// must be a valid index into textMaterials.
    /// </summary>
    private void set_fight_text_contents(String name_s, String text_s, Int32 ColorNum)
    {
        TextMesh _TextMesh = null;
        _TextMesh = (TextMesh) transform.Find(name_s).GetComponent(typeof (TextMesh));
        _TextMesh.text = text_s;
        ((MeshRenderer) transform.Find(name_s).GetComponent(typeof (MeshRenderer)))
            .renderer.material = textMaterials[ColorNum];
    }

    /// <summary>
    /// Sets only the material; it is used for both picture objects and text objects.
    /// </summary>
    private void set_material(String name_s, Int32 ColorNum)
    {
        ((MeshRenderer) transform.Find(name_s).GetComponent(typeof (MeshRenderer))).renderer.material =
            textMaterials[ColorNum];
    }

    private void set_colorFont_text(String url, String textStr)
    {
        Transform name = transform.Find(url);
        // An empty textStr skips the update and leaves the current ColorTextMain text in place; a
        // non-empty one needs a ColorTextMain component on the child.
        if (textStr != String.Empty)
        {
            ColorTextMain _ColorTextMain =
                (ColorTextMain) name.GetComponent("ColorTextMain");
            _ColorTextMain.change_text(textStr);
        }
    }

    /// <summary>
    /// Writes SpriteX and SpriteY on the child's The_2D_Tile_Sprite_MeshUV, then calls set_mesh_uv.
    /// </summary>
    public virtual void pic_position_set(String UrlName, Int32 _X, Int32 _Y)
    {
        Transform temp_class = transform.Find(UrlName);
        The_2D_Tile_Sprite_MeshUV _The_2D_Tile_Sprite_MeshUV =
            (The_2D_Tile_Sprite_MeshUV) temp_class.GetComponent("The_2D_Tile_Sprite_MeshUV");
        _The_2D_Tile_Sprite_MeshUV.SpriteX = _X;
        _The_2D_Tile_Sprite_MeshUV.SpriteY = _Y;
        _The_2D_Tile_Sprite_MeshUV.set_mesh_uv();
        return;
    }

    /// <summary>
    /// True copies pointStr's local x and y onto name_s and keeps its z; false puts name_s at local
    /// (0, -20), again keeping z. Each axis is written back separately.
    /// </summary>
    public virtual void set_fight_tag_show_hide(String name_s, String pointStr, Boolean flag_s)
    {
        Transform temp_class = transform.Find(name_s);
        Transform temp_class_1 = transform.Find(pointStr);
        if (flag_s)
        {
            Single temp_class_3 = temp_class_1.transform.localPosition.x;
            Vector3 temp_class_4 = temp_class.transform.localPosition;
            float temp_class_7;
            temp_class_4.x = temp_class_7 = temp_class_3;
            temp_class.transform.localPosition = temp_class_4;
            Single temp_class_8 = temp_class_1.transform.localPosition.y;
            Vector3 temp_class_9 = temp_class.transform.localPosition;
            float temp_class_12;
            temp_class_9.y = temp_class_12 = temp_class_8;
            temp_class.transform.localPosition = temp_class_9;
        }
        else
        {
            int temp_class_13 = 0;
            Vector3 temp_class_14 = temp_class.transform.localPosition;
            float temp_class_17;
            temp_class_14.x = temp_class_17 = temp_class_13;
            temp_class.transform.localPosition = temp_class_14;
            int offset_y = -20;
            Vector3 temp_class_18 = temp_class.transform.localPosition;
            float temp_class_21;
            temp_class_18.y = temp_class_21 = offset_y;
            temp_class.transform.localPosition = temp_class_18;
        }

        return;
    }

    /// <summary>
    /// True sets local y to 0 and false sets it to -20; x and z stay as they are.
    /// </summary>
    public virtual void set_fight_clip_show_hide(String name_s, Boolean flag_s)
    {
        Transform temp_class = transform.Find(name_s);
        if (flag_s)
        {
            int pos_y = 0;
            Vector3 temp_class_1 = temp_class.transform.localPosition;
            float temp_class_4;
            temp_class_1.y = temp_class_4 = pos_y;
            temp_class.transform.localPosition = temp_class_1;
        }
        else
        {
            int pos_y_1 = -20;
            Vector3 temp_class_5 = temp_class.transform.localPosition;
            float temp_class_8;
            temp_class_5.y = temp_class_8 = pos_y_1;
            temp_class.transform.localPosition = temp_class_5;
        }

        return;
    }

    /// <summary>
    /// Only the collider center's x changes: -0.4 when isLeft is true, 1.2 otherwise.
    /// </summary>
    private void set_box_collider_center(Boolean isLeft)
    {
        BoxCollider _BoxCollider = (BoxCollider) TagTransform.GetComponent(typeof (BoxCollider));
        Single temp_class = default(Single);
        if (isLeft)
        {
            temp_class = -0.4f;
            Vector3 temp_class_1 = _BoxCollider.center;
            float temp_class_4;
            temp_class_1.x = temp_class_4 = temp_class;
            _BoxCollider.center = temp_class_1;
        }
        else
        {
            temp_class = 1.2f;
            Vector3 temp_class_5 = _BoxCollider.center;
            float temp_class_8;
            temp_class_5.x = temp_class_8 = temp_class;
            _BoxCollider.center = temp_class_5;
        }

        return;
    }

    /// <summary>
    /// flag true gives click layer 1, text material 3 and sprite position (0, 455); flag false
    /// gives click layer 2, material 4 and (0, 111). set_mesh_uv then runs in both cases.
    /// </summary>
    public virtual void Button_Statu(String objName, String textObjName, Boolean flag)
    {
        Transform temp_class = transform.Find(objName);
        Transform temp_class_1 = transform.Find(textObjName);
        GuiButton _GuiButton = (GuiButton) temp_class.GetComponent(typeof (GuiButton));
        The_2D_Tile_Sprite_MeshUV _The_2D_Tile_Sprite_MeshUV =
            (The_2D_Tile_Sprite_MeshUV) temp_class.GetComponent("The_2D_Tile_Sprite_MeshUV");
        if (flag)
        {
            _GuiButton.MyClickLayer = 1;
            ((MeshRenderer) temp_class_1.GetComponent(typeof (MeshRenderer)))
                .renderer.material = textMaterials[3];
            _The_2D_Tile_Sprite_MeshUV.SpriteX = 0;
            _The_2D_Tile_Sprite_MeshUV.SpriteY = 455;
        }
        else
        {
            _GuiButton.MyClickLayer = 2;
            ((MeshRenderer) temp_class_1.GetComponent(typeof (MeshRenderer)))
                .renderer.material = textMaterials[4];
            _The_2D_Tile_Sprite_MeshUV.SpriteX = 0;
            _The_2D_Tile_Sprite_MeshUV.SpriteY = 111;
        }

        _The_2D_Tile_Sprite_MeshUV.set_mesh_uv();
        return;
    }
}
