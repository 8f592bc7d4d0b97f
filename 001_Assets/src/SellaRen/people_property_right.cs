/*
 * Fills the right-hand hero panel when an "Initial" event arrives, setting star icons from
 * StarLevel and then one or two skill blocks from the event's skill arrays. Blocks are shown or
 * hidden by moving them along z, between the depth middleSkill had in Awake and -100, rather than
 * by toggling them. setSkillOne stores the skill arrays in fields that the two-skill branch reads
 * afterwards, so it must run first. pic_position_set turns an X/Y pair from the event into a
 * sprite cell on a tile mesh.
 */
using System;
using UnityEngine;

[Serializable]
public class people_property_right : MonoBehaviour
{
    public Transform middleSkill;
    public Transform buttomSkill;
    public Transform middleEmpty;
    public Transform buttomEmpty;
    public Transform skillTwoText_t;
    public Transform skillDescriptTwoText_t;
    public Material[] textMaterials;
    public string HeroId;
    public int starLv;
    public Transform[] Stars;
    /// <summary>
    /// Event parameter of the last "Initial" event; setSkillOne reads from it.
    /// </summary>
    private haxe.lang.DynamicObject ev;
    /// <summary>
    /// Skill arrays cached by setSkillOne; index 0 feeds the middle block and index 1 the bottom
    /// one.
    /// </summary>
    private object skillNameArr;
    private object skillDescripts;
    private object skillTargetDes;
    private Common_Param_function Common_def;
    /// <summary>
    /// Shown depth, copied from middleSkill's z in Awake; the hidden depth is SkillTransHideZ,
    /// -100.
    /// </summary>
    private int SkillTransShowZ;
    private int SkillTransHideZ;

    public people_property_right()
    {
        SkillTransHideZ = -100;
    }
    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_setPeople_Property_right");
        Common_def = (Common_Param_function)GameObject.FindGameObjectWithTag("Common").GetComponent("Common_Param_function");
        // Read in Awake, so middleSkill's scene depth defines the shown position for all four
        // blocks.
        SkillTransShowZ = (int)middleSkill.localPosition.z;
    }
    public virtual void on_setPeople_Property_right(Notification e)
    {
        // Events with any other EventThingsName are ignored.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Initial"))
        {
            ev = (object)Reflect.field(e.data, "EventParam") as haxe.lang.DynamicObject;
            HeroId = Convert.ToString(Reflect.field(ev, "Id"));
            starLv = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(ev, "StarLevel"));
            // Every star starts on sprite cell (299,4) and switches to (237,2) for the first
            // starLv stars. Level 2 switches stars 0 and 1, level 3 switches all of them, and any
            // other level switches none.
            for (int i = 0; i < Stars.Length; i++)
            {
                The_2D_Tile_Sprite_MeshUV StarSpriteMesh = (The_2D_Tile_Sprite_MeshUV)Stars[i].GetComponent("The_2D_Tile_Sprite_MeshUV");
                StarSpriteMesh.SpriteX = 299;
                StarSpriteMesh.SpriteY = 4;
                if (starLv == 3)
                {
                    StarSpriteMesh.SpriteX = 237;
                    StarSpriteMesh.SpriteY = 2;
                }
                else if (starLv == 2)
                {
                    if (i < 2)
                    {
                        StarSpriteMesh.SpriteX = 237;
                        StarSpriteMesh.SpriteY = 2;
                    }
                }
                else if (starLv == 1)
                {
                    if (i < 1)
                    {
                        StarSpriteMesh.SpriteX = 237;
                        StarSpriteMesh.SpriteY = 2;
                    }
                }
                // The mesh UVs are rebuilt only here, once SpriteX and SpriteY are final.
                StarSpriteMesh.set_mesh_uv();
            }
            // One star: skill one goes in the middle block, the bottom skill is hidden, and the
            // bottom empty placeholder shows in its place.
            if (starLv == 1)
            {
                setSkillOne();
                Vector3 buttomSkillPos = buttomSkill.localPosition;
                buttomSkillPos.z = SkillTransHideZ;
                buttomSkill.localPosition = buttomSkillPos;

                Vector3 middleSkillPos = middleSkill.localPosition;
                middleSkillPos.z = SkillTransShowZ;
                middleSkill.localPosition = middleSkillPos;


                Vector3 middleEmptyPos = middleEmpty.localPosition;
                middleEmptyPos.z = SkillTransHideZ;
                middleEmpty.localPosition = middleEmptyPos;

                Vector3 buttomEmptyPos = buttomEmpty.localPosition;
                buttomEmptyPos.z = SkillTransShowZ;
                buttomEmpty.localPosition = buttomEmptyPos;
            }
            else if (starLv >= 2)
            {
                setSkillOne();
                // The skill two text comes from index 1 of the arrays setSkillOne has just cached.
                string skill2SkillName = Convert.ToString(HxArray.getChildByIndex((Array)Boo.Lang.Runtime.RuntimeServices.Coerce(skillNameArr, typeof(Array)), 1));
                TextMesh skill2SkillNameText = (TextMesh)skillTwoText_t.GetComponent(typeof(TextMesh));
                skill2SkillNameText.text = skill2SkillName;
                string skill2SkillEffectValue = Convert.ToString(HxArray.getChildByIndex((Array)Boo.Lang.Runtime.RuntimeServices.Coerce(skillDescripts, typeof(Array)), 1));
                TextWarp skill2SkillEffectValueText = (TextWarp)skillDescriptTwoText_t.GetComponent("TextWarp");
                // The description is the skill descriptor followed directly by the target
                // description, with no separator.
                skill2SkillEffectValueText.or_text = Boo.Lang.Runtime.RuntimeServices.op_Addition(skill2SkillEffectValue, Convert.ToString(HxArray.getChildByIndex((Array)Boo.Lang.Runtime.RuntimeServices.Coerce(skillTargetDes, typeof(Array)), 1)));
                skill2SkillEffectValueText.fomat_text();

                Vector3 middleSkillPos = middleSkill.localPosition;
                middleSkillPos.z = SkillTransShowZ;
                middleSkill.localPosition = middleSkillPos;

                Vector3 buttomSkillPos = buttomSkill.localPosition;
                buttomSkillPos.z = SkillTransShowZ;
                buttomSkill.localPosition = buttomSkillPos;

                Vector3 middleEmptyPos = middleEmpty.localPosition;
                middleEmptyPos.z = SkillTransHideZ;
                middleEmpty.localPosition = middleEmptyPos;

                Vector3 buttomEmptyPos = buttomEmpty.localPosition;
                buttomEmptyPos.z = SkillTransHideZ;
                buttomEmpty.localPosition = buttomEmptyPos;
            }
            else
            {
                // Zero or negative star level: no skills are filled, and only the two empty
                // placeholders show.
                Vector3 middleSkillPos = middleSkill.localPosition;
                middleSkillPos.z = SkillTransHideZ;
                middleSkill.localPosition = middleSkillPos;

                Vector3 buttomSkillPos = buttomSkill.localPosition;
                buttomSkillPos.z = SkillTransHideZ;
                buttomSkill.localPosition = buttomSkillPos;

                Vector3 middleEmptyPos = middleEmpty.localPosition;
                middleEmptyPos.z = SkillTransShowZ;
                middleEmpty.localPosition = middleEmptyPos;

                Vector3 buttomEmptyPos = buttomEmpty.localPosition;
                buttomEmptyPos.z = SkillTransShowZ;
                buttomEmpty.localPosition = buttomEmptyPos;
            }
        }
    }
    /// <summary>
    /// Writes skill one into the middle block from element 0 of SkillId and SkillDescripts and
    /// colors its name from the event's Color field. It also places the icon and target background
    /// from SkillMap and SkillTargetMap.
    /// </summary>
    void setSkillOne()
    {
        skillNameArr = Reflect.field(ev, "SkillId");
        string skillOneSkillName = Convert.ToString(HxArray.getChildByIndex((Array)Boo.Lang.Runtime.RuntimeServices.Coerce(skillNameArr, typeof(Array)), 0));
        Transform Skill1Ref = middleSkill.Find("People_Property_right_buttom_text_skill_Name");
        TextMesh skillOneSkillNameText = (TextMesh)Skill1Ref.GetComponent(typeof(TextMesh));
        skillOneSkillNameText.text = skillOneSkillName;

        // SkillTargetDes is cached for the two-skill branch; skill one's own description doesn't
        // use it.
        skillTargetDes = Reflect.field(ev, "SkillTargetDes");
        Skill1Ref.renderer.material = Common_def.get_text_color(Convert.ToString(Reflect.field(ev, "Color")));
        skillDescripts = Reflect.field(ev, "SkillDescripts");
        string skillOneSkillEffectValue = Convert.ToString(HxArray.getChildByIndex((Array)Boo.Lang.Runtime.RuntimeServices.Coerce(skillDescripts, typeof(Array)), 0));
        TextWarp skillOneSkillEffectValueText = (TextWarp)middleSkill.Find("People_Property_right_buttom_text_skill_Effect_Value").GetComponent("TextWarp");
        skillOneSkillEffectValueText.or_text = skillOneSkillEffectValue;
        skillOneSkillEffectValueText.fomat_text();
        Transform pic = middleSkill.Find("People_Property_right_buttom_pic");
        pic_position_set(pic, (haxe.lang.DynamicObject)Reflect.field(ev, "SkillMap"));
        Transform targetPic = middleSkill.Find("People_Property_right_buttom_pic_bg");
        pic_position_set(targetPic, (haxe.lang.DynamicObject)Reflect.field(ev, "SkillTargetMap"));
    }
    /// <summary>
    /// Sets the sprite cell from p's X and Y, then rebuilds the UVs so the change shows.
    /// </summary>
    public virtual void pic_position_set(Transform obj, haxe.lang.DynamicObject p)
    {
        The_2D_Tile_Sprite_MeshUV uv = (The_2D_Tile_Sprite_MeshUV)obj.GetComponent("The_2D_Tile_Sprite_MeshUV");
        uv.SpriteX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(p, "X"));
        uv.SpriteY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(p, "Y"));
        uv.set_mesh_uv();
    }
    public virtual void Main()
    {
    }
}
