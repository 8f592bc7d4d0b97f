/*
 * Fills the soul change panel from a dynamic payload and animates the switch between hero models.
 * On_HxSoulChangeInit stores an Init payload in contentsData. set_contents then rebuilds from it
 * the left, right and bottom sections, the action buttons, the wing and the tip text; a ShowWing
 * payload only reruns set_wing. Most children are shown or hidden by moving their local y to a
 * given value or to -20. index comes from the payload, while SoulChange_Click_Event sets preNum,
 * direct and isChange beforehand, and set_buttom_contents and playAnim read them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SoulChangeInit : MonoBehaviour
{
    public Transform TipColorFontObj;
    /// <summary>
    /// Holds the last payload. Every set_ method reads its fields through Reflect.field, so it must
    /// be assigned before any of them runs.
    /// </summary>
    private object contentsData;
    /// <summary>
    /// Holds the selected slot, 0 to 5, read from the payload's Index key; for slot 0 the model is
    /// chosen by Sex.
    /// </summary>
    private int index;
    /// <summary>
    /// Holds one model per slot. set_buttom_contents and set_wing index it with slot numbers, so it
    /// needs at least six entries; set_contents may replace entry 0.
    /// </summary>
    public Transform[] modelAnim;
    /// <summary>
    /// False when the new slot is higher than the previous one; it picks which in and out
    /// animations playAnim plays.
    /// </summary>
    private bool direct;
    /// <summary>
    /// The slot shown before the current switch, whose model playAnim moves out and then parks.
    /// </summary>
    private int preNum;
    private bool isSlip;

    /// <summary>
    /// When true, set_buttom_contents does not start playAnim.
    /// </summary>
    private bool isChange;

    public bool ShowWingBox;

    private string WingTexturename;

    public Transform showWing;

    /// <summary>
    /// Holds one sprite per slot; set_buttom_contents gives the current slot's dot different
    /// coordinates from the others.
    /// </summary>
    public Transform[] dot;

    /// <summary>
    /// A sprite whose coordinates set_contents sets from Sex when slot 0 is selected.
    /// </summary>
    public Transform pictureXYZ;

    public SoulChangeInit()
    {
        // Wings start visible until a payload sets otherwise.
        ShowWingBox = true;
    }

    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "On_HxSoulChangeInit");
    }

    public virtual void On_HxSoulChangeInit(Notification e)
    {
        object data = Reflect.field(e.data, "EventThingsName");
        if (RuntimeServices.EqualityOperator(data, "Init"))
        {
            // Init replaces the whole payload and rebuilds every section.
            contentsData = Reflect.field(e.data, "EventParam");
            set_contents();
        }
        else if (RuntimeServices.EqualityOperator(data, "ShowWing"))
        {
            // contentsData is replaced by this payload, so any method that reads it afterwards
            // sees these fields until the next Init. The visibility key here is ShowWing, while
            // Init reads ShowWingBox.
            contentsData = Reflect.field(e.data, "EventParam");
            ShowWingBox = RuntimeServices.UnboxBoolean(Reflect.field(contentsData, "ShowWing"));
            WingTexturename = (string)RuntimeServices.Coerce(Reflect.field(contentsData, "WingTexturename"), typeof(string));
            set_wing();
        }
    }

    public virtual void set_contents()
    {
        // The left section does not use index, so it can run before index is read.
        set_left_contents();
        // index must be set before the steps below, because they all branch on it.
        index = RuntimeServices.UnboxInt32(Reflect.field(contentsData, "Index"));
        WingTexturename = (string)RuntimeServices.Coerce(Reflect.field(contentsData, "WingTexturename"), typeof(string));
        ShowWingBox = RuntimeServices.UnboxBoolean(Reflect.field(contentsData, "ShowWingBox"));
        string colorFont = null;
        The_2D_Tile_Sprite_MeshUV SpriteMeshUv = null;
        if (index == 0)
        {
            set_object_show_hide("SoulChange_right_contents/SoulChange_right_hunbiantiaojian_text", false, 2.407964f);
            // Slot 0: Sex 0 picks the SoulChange_nvzhujue_box and sprite 0,652; any other value
            // picks the SoulChange_nanzhujue_box and 458,753. The chosen box is stored in
            // modelAnim[0], so the animation and wing code target it.
            SpriteMeshUv = (The_2D_Tile_Sprite_MeshUV)pictureXYZ.GetComponent("The_2D_Tile_Sprite_MeshUV");
            if (RuntimeServices.EqualityOperator(Reflect.field(contentsData, "Sex"), 0))
            {
                modelAnim[0] = this.transform.Find("SoulChange_nvzhujue_box");
                set_object_show_hide("SoulChange_nvzhujue_box", true, 4.658295f);
                set_object_show_hide("SoulChange_nanzhujue_box", false, 4.658295f);
                SpriteMeshUv.SpriteX = 0;
                SpriteMeshUv.SpriteY = 652;
                SpriteMeshUv.set_mesh_uv();
            }
            else
            {
                modelAnim[0] = this.transform.Find("SoulChange_nanzhujue_box");
                set_object_show_hide("SoulChange_nanzhujue_box", true, 4.658295f);
                set_object_show_hide("SoulChange_nvzhujue_box", false, 4.658295f);
                SpriteMeshUv.SpriteX = 458;
                SpriteMeshUv.SpriteY = 753;
                SpriteMeshUv.set_mesh_uv();
            }
        }
        else
        {
            // Other slots show the condition text and the right section, and hide both slot-0
            // boxes.
            set_object_show_hide("SoulChange_right_contents/SoulChange_right_hunbiantiaojian_text", true, 2.407964f);
            set_object_show_hide("SoulChange_nanzhujue_box", false, 4.658295f);
            set_object_show_hide("SoulChange_nvzhujue_box", false, 4.658295f);
            set_object_show_hide("SoulChange_right_contents", true, 0.0729239f);
        }
        // Shows only the jueseModel box for index, using get_number_name's 0-based names. For
        // example, index 3 shows SoulChange_jueseModel_box_Four, and index 0 hides all five.
        for (int it = 1; it < 6; it++)
        {
            if (it == index)
                set_object_show_hide(RuntimeServices.op_Addition("SoulChange_jueseModel_box_", get_number_name(it)), true, 4.658295f);
            else
                set_object_show_hide(RuntimeServices.op_Addition("SoulChange_jueseModel_box_", get_number_name(it)), false, 4.658295f);
        }
        // BtnShow decides which of the two action buttons is visible.
        Gain_Button_Statu(RuntimeServices.UnboxBoolean(Reflect.field(contentsData, "BtnShow")));
        set_right_contentts();
        set_buttom_contents();
        set_wing();
        // The tip text comes from TowardSkillDes, and TipColorFontObj must carry a ColorTextMain
        // component.
        ColorTextMain colorTextMain = (ColorTextMain)TipColorFontObj.GetComponent("ColorTextMain");
        colorFont = (string)RuntimeServices.Coerce(Reflect.field(contentsData, "TowardSkillDes"), typeof(string));
        colorTextMain.change_text(colorFont);
    }

    public virtual void set_left_contents()
    {
        set_gameobject_text_contents("SoulChange_left_contents/SoulChange_left_PersonName_text", RuntimeServices.op_Addition(Reflect.field(contentsData, "NickName"), string.Empty));
        pic_position_set("SoulChange_left_contents/SoulChange_left_contents_hero_pic", (haxe.lang.DynamicObject)RuntimeServices.Coerce(Reflect.field(contentsData, "Map"), typeof(haxe.lang.DynamicObject)));
        // Adds is read as an array: entry 1 is attack, 2 armor, 3 health and 4 speed, matching the
        // text object names, and entry 0 is not shown. Map, SkillPoint and TargetPoint each hold X
        // and Y sprite coordinates.
        object Adds = Reflect.field(contentsData, "Adds");
        set_gameobject_text_contents("SoulChange_left_contents/SoulChange_left_HealthDes_text", RuntimeServices.op_Addition("额外增加生命：", HxArray.getChildByIndex((Array)RuntimeServices.Coerce(Adds, typeof(Array)), 3)));
        set_gameobject_text_contents("SoulChange_left_contents/SoulChange_left_AttackDes_text", RuntimeServices.op_Addition("额外增加攻击：", HxArray.getChildByIndex((Array)RuntimeServices.Coerce(Adds, typeof(Array)), 1)));
        set_gameobject_text_contents("SoulChange_left_contents/SoulChange_left_ArmorDes_text", RuntimeServices.op_Addition("额外增加防御：", HxArray.getChildByIndex((Array)RuntimeServices.Coerce(Adds, typeof(Array)), 2)));
        set_gameobject_text_contents("SoulChange_left_contents/SoulChange_left_SpeedDes_text", RuntimeServices.op_Addition("额外增加速度：", HxArray.getChildByIndex((Array)RuntimeServices.Coerce(Adds, typeof(Array)), 4)));
        set_gameobject_text_contents("SoulChange_left_contents/SoulChange_left_contents_skillName_text", RuntimeServices.op_Addition("当前技能：", Reflect.field(contentsData, "SkillName")));
        pic_position_set("SoulChange_left_contents/SoulChange_left_contents_skill_pic", (haxe.lang.DynamicObject)RuntimeServices.Coerce(Reflect.field(contentsData, "SkillPoint"), typeof(haxe.lang.DynamicObject)));
        pic_position_set("SoulChange_left_contents/SoulChange_left_contents_statu_pic_bg", (haxe.lang.DynamicObject)RuntimeServices.Coerce(Reflect.field(contentsData, "TargetPoint"), typeof(haxe.lang.DynamicObject)));
        // SkillDes fills the colored text, and an empty description leaves the old one in place.
        set_colorFont_text("SoulChange_left_contents/SoulChange_left_contents_ColorFont", (string)RuntimeServices.Coerce(Reflect.field(contentsData, "SkillDes"), typeof(string)));
    }

    public virtual void set_right_contentts()
    {
        // Same layout as the left section, but from the Toward fields, with a + prefix and the
        // same 1 to 4 array mapping. Condition fills the colored text.
        set_gameobject_text_contents("SoulChange_right_contents/SoulChange_right_skillName_text", RuntimeServices.op_Addition(Reflect.field(contentsData, "TowardSkillName"), string.Empty));
        object TowardAdds = Reflect.field(contentsData, "TowardAdds");
        set_gameobject_text_contents("SoulChange_right_contents/SoulChange_right_HealthDes_text", RuntimeServices.op_Addition("+", HxArray.getChildByIndex((Array)RuntimeServices.Coerce(TowardAdds, typeof(Array)), 3)));
        set_gameobject_text_contents("SoulChange_right_contents/SoulChange_right_AttackDes_text", RuntimeServices.op_Addition("+", HxArray.getChildByIndex((Array)RuntimeServices.Coerce(TowardAdds, typeof(Array)), 1)));
        set_gameobject_text_contents("SoulChange_right_contents/SoulChange_right_ArmorDes_text", RuntimeServices.op_Addition("+", HxArray.getChildByIndex((Array)RuntimeServices.Coerce(TowardAdds, typeof(Array)), 2)));
        set_gameobject_text_contents("SoulChange_right_contents/SoulChange_right_SpeedDes_text", RuntimeServices.op_Addition("+", HxArray.getChildByIndex((Array)RuntimeServices.Coerce(TowardAdds, typeof(Array)), 4)));
        pic_position_set("SoulChange_right_contents/SoulChange_right_contents_right_pic", (haxe.lang.DynamicObject)RuntimeServices.Coerce(Reflect.field(contentsData, "TowardSkillPoint"), typeof(haxe.lang.DynamicObject)));
        set_colorFont_text("SoulChange_right_contents/SoulChange_right_contents_ColorFont", (string)RuntimeServices.Coerce(Reflect.field(contentsData, "Condition"), typeof(string)));
    }

    public virtual void set_buttom_contents()
    {
        object SoulMap = Reflect.field(contentsData, "SoulMap");
        object Sex = Reflect.field(contentsData, "Sex");
        string url = null;
        // The selection frame is repositioned below onto the current slot's picture.
        Transform rightSelect = this.transform.Find("SoulChange_buttom_contents/SoulChange_buttom_contents/SoulChange_buttom_contents_people_select");
        // Walks all six slots and parks every model except the current one at 1000,1000,3. It then
        // finds each slot's picture and its grey and yellow name objects and marks the current
        // slot.
        for (int it = 0; it < 6; it++)
        {
            if (it != index)
                modelAnim[it].transform.localPosition = new Vector3(1000, 1000, 3);
            // For example, it 2 gives
            // SoulChange_buttom_contents/SoulChange_buttom_contents/SoulChange_buttom_contents_Hero_Three/SoulChange_buttom_contents_Hero_Three_pic.
            url = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("SoulChange_buttom_contents/SoulChange_buttom_contents/SoulChange_buttom_contents_Hero_", get_number_name(it)), "/SoulChange_buttom_contents_Hero_"), get_number_name(it)), "_pic");
            Transform greyPeople = this.transform.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("SoulChange_buttom_contents/SoulChange_buttom_contents/SoulChange_buttom_contents_Hero_", get_number_name(it)), "/SoulChange_select_name_grey"));
            Transform yellowPeople = this.transform.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("SoulChange_buttom_contents/SoulChange_buttom_contents/SoulChange_buttom_contents_Hero_", get_number_name(it)), "/SoulChange_select_name_yellow"));
            The_2D_Tile_Sprite_MeshUV PicMeshUv = (The_2D_Tile_Sprite_MeshUV)this.transform.Find(url).GetComponent("The_2D_Tile_Sprite_MeshUV");
            The_2D_Tile_Sprite_MeshUV dotUv = (The_2D_Tile_Sprite_MeshUV)dot[it].GetComponent("The_2D_Tile_Sprite_MeshUV");
            // Current slot: the dot gets 917,652, the yellow name is shown, and the frame is
            // placed at the picture's position shifted by -0.1777 in x and -0.130 in y.
            if (index == it)
            {
                dotUv.SpriteX = 917;
                dotUv.SpriteY = 652;
                greyPeople.renderer.enabled = false;
                yellowPeople.renderer.enabled = true;
                Transform picPosition = this.transform.Find(url);
                rightSelect.transform.position = new Vector3((float)picPosition.transform.position.x - 0.17773154f, rightSelect.transform.position.y, rightSelect.transform.position.z);
                rightSelect.transform.position = new Vector3(rightSelect.transform.position.x, (float)picPosition.transform.position.y - 0.130032f, rightSelect.transform.position.z);
            }
            else
            {
                // Every other slot gets dot 953,652 and shows its grey name.
                dotUv.SpriteX = 953;
                dotUv.SpriteY = 652;
                greyPeople.renderer.enabled = true;
                yellowPeople.renderer.enabled = false;
            }
            // Slot 0's picture follows Sex with the same coordinates as in set_contents, and any
            // other Sex value leaves it as it was.
            if (it == 0)
            {
                if (RuntimeServices.EqualityOperator(Sex, 1))
                {
                    PicMeshUv.SpriteX = 458;
                    PicMeshUv.SpriteY = 753;
                    PicMeshUv.set_mesh_uv();
                }
                else if (RuntimeServices.EqualityOperator(Sex, 0))
                {
                    PicMeshUv.SpriteX = 0;
                    PicMeshUv.SpriteY = 652;
                    PicMeshUv.set_mesh_uv();
                }
            }
            // Applies the dot coordinates chosen above for every slot.
            dotUv.set_mesh_uv();
        }
        // A rebuild after the change button keeps the models still; a rebuild after a slot press
        // slides them.
        if (!isChange)
            StartCoroutine_Auto(playAnim());
    }

    public virtual void pic_position_set(string url, haxe.lang.DynamicObject p)
    {
        // Copies the point's X and Y into the sprite's coordinates and reapplies its UV, so the
        // child at url must carry The_2D_Tile_Sprite_MeshUV.
        The_2D_Tile_Sprite_MeshUV SpriteMeshUv = (The_2D_Tile_Sprite_MeshUV)this.transform.Find(url).GetComponent("The_2D_Tile_Sprite_MeshUV");
        SpriteMeshUv.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(p, "X"));
        SpriteMeshUv.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(p, "Y"));
        SpriteMeshUv.set_mesh_uv();
    }

    public virtual void set_gameobject_text_contents(string name_s, string text_s)
    {
        TextMesh text = null;
        // The child at name_s must exist and carry a TextMesh.
        text = (TextMesh)this.transform.Find(name_s).GetComponent(typeof(TextMesh));
        text.text = text_s;
    }

    public virtual void Gain_Button_Statu(bool flag)
    {
        Transform go = this.transform.Find("SoulChange_right_contents_soulChange_button");
        Transform go_Un = this.transform.Find("SoulChange_right_contents_soulChange_button_Un");
        // One of the two buttons goes to y 4.242158 and the other to -20. true shows the plain
        // button and false shows the _Un one.
        if (flag)
        {
            float flag_y = 4.242158f;
            Vector3 p = go.transform.localPosition;
            p.y = flag_y;
            go.transform.localPosition = p;
            int flag_y_ = -20;
            Vector3 p_ = go_Un.transform.localPosition;
            p_.y = flag_y_;
            go_Un.transform.localPosition = p_;
        }
        else
        {
            float flag_y = 4.242158f;
            Vector3 p = go_Un.transform.localPosition;
            p.y = flag_y;
            go_Un.transform.localPosition = p;
            int flag_y_ = -20;
            Vector3 p_ = go.transform.localPosition;
            p_.y = flag_y_;
            go.transform.localPosition = p_;
        }
    }

    public virtual void set_colorFont_text(string url, string textStr)
    {
        Transform colorFont = this.transform.Find(url);
        // An empty string leaves the previous text in place. null is not equal to the empty
        // string, so it is passed on.
        if (textStr != string.Empty)
        {
            ColorTextMain colorTextMain = (ColorTextMain)colorFont.GetComponent("ColorTextMain");
            colorTextMain.change_text(textStr);
        }
    }

    public virtual string get_number_name(int Num)
    {
        string numName = null;
        // Maps 0 to 5 onto One to Six for child names, and any other value returns null.
        switch (Num)
        {
            case 0:
                {
                    numName = "One";
                    break;
                }

            case 1:
                {
                    numName = "Two";
                    break;
                }

            case 2:
                {
                    numName = "Three";
                    break;
                }

            case 3:
                {
                    numName = "Four";
                    break;
                }

            case 4:
                {
                    numName = "Five";
                    break;
                }

            case 5:
                {
                    numName = "Six";
                    break;
                }
        }
        return numName;
    }

    public virtual void set_object_show_hide(string name_s, bool flag_s, float intPosition)
    {
        Transform obj = this.transform.Find(name_s);
        // Only local y changes; x and z are kept.
        if (flag_s)
        {
            float flag_y = intPosition;
            Vector3 p = obj.transform.localPosition;
            p.y = flag_y;
            obj.transform.localPosition = p;
        }
        else
        {
            int flag_y = -20;
            Vector3 p = obj.transform.localPosition;
            p.y = flag_y;
            obj.transform.localPosition = p;
        }
    }

    public virtual IEnumerator playAnim()
    {
        // When direct is false, the previous model plays Soul_Role_Out_L and the new one
        // Soul_Role_In_R, for example preNum 1 and index 3. When direct is true, the code plays
        // Soul_Role_In_L and Soul_Role_Out_R.
        if (!direct)
        {
            modelAnim[preNum].animation.Play("Soul_Role_Out_L");
            modelAnim[index].animation.Play("Soul_Role_In_R");
            // Both branches wait the length of the Soul_Role_Out_R clip. Then the previous model
            // is parked at 1000,1000,3 and the current one placed at 3.56694,1.070972,3.
            yield return new WaitForSeconds(modelAnim[preNum].animation["Soul_Role_Out_R"].clip.length);
            modelAnim[preNum].transform.localPosition = new Vector3(1000, 1000, 3);
            modelAnim[index].transform.localPosition = new Vector3(3.56694f, 1.070972f, 3);
        }
        else
        {
            modelAnim[index].animation.Play("Soul_Role_In_L");
            modelAnim[preNum].animation.Play("Soul_Role_Out_R");
            yield return new WaitForSeconds(modelAnim[index].animation["Soul_Role_Out_R"].clip.length);
            modelAnim[preNum].transform.localPosition = new Vector3(1000, 1000, 3);
            modelAnim[index].transform.localPosition = new Vector3(3.56694f, 1.070972f, 3);
        }
    }

    public virtual void setprenumx(int num)
    {
        preNum = num;
    }

    public virtual int getprenumx()
    {
        return preNum;
    }

    public virtual void setIsSlip(bool b)
    {
        isSlip = b;
    }

    public virtual void setDirect(bool b)
    {
        direct = b;
    }

    public virtual int getIndex()
    {
        return index;
    }

    public virtual int setIsChange(bool b)
    {
        // The return value is always 0.
        isChange = b;
        return 0;
    }

    public virtual void set_wing()
    {
        // showWing's renderer follows ShowWingBox.
        showWing.renderer.enabled = ShowWingBox;
        // When shown with a name, only model/model/<name> under the current model is activated,
        // and other children stay as they are. When shown with a null name, nothing is activated.
        if (ShowWingBox && WingTexturename != null)
        {
            GameObject wingBoxObj = modelAnim[index].transform.Find(RuntimeServices.op_Addition("model/model/", WingTexturename)).gameObject;
            wingBoxObj.active = true;
        }
        else if (!ShowWingBox)
        {
            // When hidden, this deactivates model/model/chibang_1 through chibang_16, so the
            // current model needs all sixteen children.
            for (int it = 1; it < 17; it++)
            {
                GameObject wingBoxObjIt = modelAnim[index].transform.Find(RuntimeServices.op_Addition("model/model/chibang_", it)).gameObject;
                wingBoxObjIt.active = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}
