/*
 * Fills and animates a hero detail page from a dynamic record whose fields are read by name with
 * Reflect.field. Awake finds the shared Common_Param_function component, and init caches the
 * TextMesh and TextWarp components of the assigned objects. set_page_info then picks a full or a
 * reduced fill based on the record's HeroType. page_show and page_hide play the page animations
 * and switch the shared ClickLayer.NowClickLayer between this page's layer and its parent's. The
 * full fill also moves layout boxes and sets how far the Slip on Drag_T can scroll, based on
 * whether the hero is a user role and has strengthen text.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;
using haxe.lang;


[Serializable]
public class Hero_Info_Show_Hide : MonoBehaviour
{
    /// <summary>
    /// Ends up holding the component from the object tagged "Common" (set in Awake). Its
    /// get_text_color supplies the materials for the name, quality and first skill text.
    /// </summary>
    public Common_Param_function Common_param_function;
    /// <summary>
    /// Layer value written to ClickLayer.NowClickLayer when the page opens; the constructor sets it
    /// to 3.
    /// </summary>
    private int CurPageLayer;
    /// <summary>
    /// Layer value written back to ClickLayer.NowClickLayer when the page closes; the constructor
    /// sets it to 1.
    /// </summary>
    private int ParentPageLayer;
    public GameObject HeroInfoPage;
    public GameObject HeadMap;
    public GameObject Star1;
    public GameObject Star2;
    public GameObject Star3;
    public Transform StrengthNum;
    public Transform ColorFont_Text;
    /// <summary>
    /// Object carrying the Slip component whose position and end distance Set_Drag_nums resets for
    /// each hero shown.
    /// </summary>
    public Transform Drag_T;
    public GameObject HeroName;
    /// <summary>
    /// Each private TextMesh or TextWarp field below is filled by init from the public GameObject
    /// next to it, and stays null until init runs.
    /// </summary>
    private TextMesh HeroNameMesh;
    public GameObject NickName;
    private TextMesh NickNameMesh;
    public GameObject HeroLevel;
    /// <summary>
    /// Filled from HeroQuality in init, while HeroLevelMesh below is filled from HeroLevel; the
    /// pairing follows the names, not the order of declaration.
    /// </summary>
    private TextMesh HeroQualityMesh;
    public GameObject HeroQuality;
    private TextMesh HeroLevelMesh;
    public GameObject Profession;
    private TextMesh ProfessionMesh;
    public GameObject HpBaseValue;
    private TextMesh HpBaseValueMesh;
    public GameObject AttackBaseValue;
    private TextMesh AttackBaseValueMesh;
    public GameObject DefenseBaseValue;
    private TextMesh DefenseBaseValueMesh;
    public GameObject SpeedBaseValue;
    private TextMesh SpeedBaseValueMesh;
    public GameObject HpValue;
    private TextMesh HpValueMesh;
    public GameObject AttackValue;
    private TextMesh AttackValueMesh;
    public GameObject DefenseValue;
    private TextMesh DefenseValueMesh;
    public GameObject SpeedValue;
    private TextMesh SpeedValueMesh;
    public GameObject HitValue;
    private TextMesh HitValueMesh;
    public GameObject EvasionValue;
    private TextMesh EvasionValueMesh;
    public GameObject CriticalValue;
    private TextMesh CriticalValueMesh;
    public GameObject BreakValue;
    private TextMesh BreakValueMesh;
    public GameObject Skill1;
    private TextMesh Skill1Mesh;
    public GameObject Skill2;
    private TextMesh Skill2Mesh;
    public GameObject HeroState;
    private TextMesh HeroStateMesh;
    public GameObject AdditionEffect;
    private TextMesh AdditionEffectMesh;
    public GameObject NextLevelAdditionEffect;
    private TextMesh NextLevelAdditionEffectMesh;
    public GameObject HeroExplain;
    private TextWarp HeroExplainWarp;
    /// <summary>
    /// baseBox, kuangBox and ColorFont_Text get new local y positions in set_hero_info. The
    /// positions differ by whether the hero is a user role and whether it has strengthen text.
    /// </summary>
    public Transform baseBox;
    public Transform kuangBox;
    public GameObject AdditionEffectTitle;
    public GameObject NextLevelAdditionEffectTitle;
    public GameObject HeroStateTitle;
    public Hero_Info_Show_Hide()
    {
        CurPageLayer = 3;
        ParentPageLayer = 1;
    }

    public virtual void Awake()
    {
        Common_param_function = Common_Param_function.Instance();
        // This second assignment replaces the singleton from the line above, so the field keeps
        // the component found on the object tagged "Common". If no such object is found, this line
        // throws.
        Common_param_function = (Common_Param_function)GameObject.FindGameObjectWithTag("Common").GetComponent("Common_Param_function");
    }

    public virtual void Start() {}

    public virtual void battle_array_hero_info_show() {}

    public virtual void battle_array_on_hero_info_return(Notification e) {}

    public virtual void on_release() {}

    public virtual void gather_hero_battle_array_hero_info_show() {}

    public virtual void gather_hero_battle_array_hero_info_return(Notification e) {}

    /// <summary>
    /// Must run before set_page_info, because set_hero_info writes through these cached components.
    /// A referenced GameObject without the named component leaves its field null, and the later
    /// write to it throws.
    /// </summary>
    public virtual void init()
    {
        HeroNameMesh = (TextMesh)HeroName.GetComponent("TextMesh");
        NickNameMesh = (TextMesh)NickName.GetComponent("TextMesh");
        HeroQualityMesh = (TextMesh)HeroQuality.GetComponent("TextMesh");
        HeroLevelMesh = (TextMesh)HeroLevel.GetComponent("TextMesh");
        ProfessionMesh = (TextMesh)Profession.GetComponent("TextMesh");
        HpBaseValueMesh = (TextMesh)HpBaseValue.GetComponent("TextMesh");
        AttackBaseValueMesh = (TextMesh)AttackBaseValue.GetComponent("TextMesh");
        DefenseBaseValueMesh = (TextMesh)DefenseBaseValue.GetComponent("TextMesh");
        SpeedBaseValueMesh = (TextMesh)SpeedBaseValue.GetComponent("TextMesh");
        HpValueMesh = (TextMesh)HpValue.GetComponent("TextMesh");
        AttackValueMesh = (TextMesh)AttackValue.GetComponent("TextMesh");
        DefenseValueMesh = (TextMesh)DefenseValue.GetComponent("TextMesh");
        SpeedValueMesh = (TextMesh)SpeedValue.GetComponent("TextMesh");
        HitValueMesh = (TextMesh)HitValue.GetComponent("TextMesh");
        EvasionValueMesh = (TextMesh)EvasionValue.GetComponent("TextMesh");
        CriticalValueMesh = (TextMesh)CriticalValue.GetComponent("TextMesh");
        BreakValueMesh = (TextMesh)BreakValue.GetComponent("TextMesh");
        Skill1Mesh = (TextMesh)Skill1.GetComponent("TextMesh");
        Skill2Mesh = (TextMesh)Skill2.GetComponent("TextMesh");
        HeroStateMesh = (TextMesh)HeroState.GetComponent("TextMesh");
        AdditionEffectMesh = (TextMesh)AdditionEffect.GetComponent("TextMesh");
        NextLevelAdditionEffectMesh = (TextMesh)NextLevelAdditionEffect.GetComponent("TextMesh");
        HeroExplainWarp = (TextWarp)HeroExplain.GetComponent("TextWarp");
    }

    public virtual void page_show()
    {
        // The layer switch happens before the show animation starts, so this page's click layer is
        // in effect while it animates in.
        ClickLayer.NowClickLayer = CurPageLayer;
        // HeroInfoPage needs an Animation component that holds clips with these exact names, since
        // Play looks up the clip by name.
        Animation _Animation = (Animation)HeroInfoPage.GetComponent("Animation");
        _Animation.Play("Battle_Array_Hero_Info_Page_Show");
    }

    public virtual void page_hide()
    {
        Animation _Animation = (Animation)HeroInfoPage.GetComponent("Animation");
        _Animation.Play("Battle_Array_Hero_Info_Page_Hide");
        // The parent layer is restored as soon as the hide animation is started, not when it
        // finishes.
        ClickLayer.NowClickLayer = ParentPageLayer;
    }

    /// <summary>
    /// Dispatches on the record's HeroType. "Enemy" gets only the head image, the stars and the
    /// strengthen level. "Me" and any other value get the full fill.
    /// </summary>
    public virtual void set_page_info(DynamicObject page_info)
    {
        object heroType = Reflect.field(page_info, "HeroType");
        if (RuntimeServices.EqualityOperator(heroType, "Me"))
        {
            set_hero_info(page_info);
        }
        else if (RuntimeServices.EqualityOperator(heroType, "Enemy"))
        {
            set_hero_info_Enemy(page_info);
        }
        else
        {
            set_hero_info(page_info);
        }
    }

    /// <summary>
    /// Writes every display field from the record. Any value that is not already a string is
    /// converted with RuntimeServices.Coerce before the cast, so numeric stats such as HpValue can
    /// arrive as numbers. The record needs HeadMap with X and Y, plus HeroStarLevel and Color.
    /// </summary>
    private void set_hero_info(DynamicObject page_info)
    {
        The_2D_Tile_Sprite_MeshUV _TheTile = (The_2D_Tile_Sprite_MeshUV)HeadMap.GetComponent("The_2D_Tile_Sprite_MeshUV");
        // HeadMap.X and HeadMap.Y pick the sprite cell. set_mesh_uv is called only after both are
        // assigned, so the UVs are rebuilt from the new pair.
        _TheTile.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(page_info, "HeadMap"), "X"));
        _TheTile.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(page_info, "HeadMap"), "Y"));
        _TheTile.set_mesh_uv();
        int StarLevel = RuntimeServices.UnboxInt32(Reflect.field(page_info, "HeroStarLevel"));
        // HeroStarLevel is unboxed as an int and passed with the three star objects to the shared
        // star setter.
        Battle_Array_Set_Hero_Page.set_star_state(Star1, Star2, Star3, StarLevel);
        // This one color name sets the material for the name, quality and first skill text, and it
        // also selects the quality label through getQualityValue.
        object Color = Reflect.field(page_info, "Color");
        if (!(Color is string))
            Color = RuntimeServices.Coerce(Color, typeof(string));
        string color = (string)Color;
        HeroName.renderer.material = Common_param_function.get_text_color(color);
        HeroQuality.renderer.material = Common_param_function.get_text_color(color);
        HeroQualityMesh.text = getQualityValue(color);
        TextMesh textMesh = HeroNameMesh;
        object heroName = Reflect.field(page_info, "HeroName");
        if (!(heroName is string))
            heroName = RuntimeServices.Coerce(heroName, typeof(string));
        textMesh.text = (string)heroName;
        TextMesh _TextMesh1 = HeroLevelMesh;
        object HeoLv = Reflect.field(page_info, "HeroLevel");
        if (!(HeoLv is string))
            HeoLv = RuntimeServices.Coerce(HeoLv, typeof(string));
        _TextMesh1.text = (string)HeoLv;
        TextMesh _TextMesh2 = ProfessionMesh;
        object pro = Reflect.field(page_info, "Profession");
        if (!(pro is string))
            pro = RuntimeServices.Coerce(pro, typeof(string));
        _TextMesh2.text = (string)pro;
        TextMesh _TextMesh3 = HpBaseValueMesh;
        object HpBV = Reflect.field(page_info, "HpBaseValue");
        if (!(HpBV is string))
            HpBV = RuntimeServices.Coerce(HpBV, typeof(string));
        _TextMesh3.text = (string)HpBV;
        TextMesh _TextMesh4 = AttackBaseValueMesh;
        object AttackBV = Reflect.field(page_info, "AttackBaseValue");
        if (!(AttackBV is string))
            AttackBV = RuntimeServices.Coerce(AttackBV, typeof(string));
        _TextMesh4.text = (string)AttackBV;
        TextMesh _TextMesh5 = DefenseBaseValueMesh;
        object DefenseBV = Reflect.field(page_info, "DefenseBaseValue");
        if (!(DefenseBV is string))
            DefenseBV = RuntimeServices.Coerce(DefenseBV, typeof(string));
        _TextMesh5.text = (string)DefenseBV;
        TextMesh _TextMesh6 = SpeedBaseValueMesh;
        object SpeedBV = Reflect.field(page_info, "SpeedBaseValue");
        if (!(SpeedBV is string))
            SpeedBV = RuntimeServices.Coerce(SpeedBV, typeof(string));
        _TextMesh6.text = (string)SpeedBV;
        TextMesh _TextMesh7 = HpValueMesh;
        object HpV = Reflect.field(page_info, "HpValue");
        if (!(HpV is string))
            HpV = RuntimeServices.Coerce(HpV, typeof(string));
        _TextMesh7.text = (string)HpV;
        TextMesh _TextMesh8 = AttackValueMesh;
        object AttackV = Reflect.field(page_info, "AttackValue");
        if (!(AttackV is string))
            AttackV = RuntimeServices.Coerce(AttackV, typeof(string));
        _TextMesh8.text = (string)AttackV;
        TextMesh _TextMesh9 = DefenseValueMesh;
        object DefenseV = Reflect.field(page_info, "DefenseValue");
        if (!(DefenseV is string))
            DefenseV = RuntimeServices.Coerce(DefenseV, typeof(string));
        _TextMesh9.text = (string)DefenseV;
        TextMesh _TextMesh10 = SpeedValueMesh;
        object SpeedV = Reflect.field(page_info, "SpeedValue");
        if (!(SpeedV is string))
            SpeedV = RuntimeServices.Coerce(SpeedV, typeof(string));
        _TextMesh10.text = (string)SpeedV;
        TextMesh _TextMesh11 = HitValueMesh;
        object HitV = Reflect.field(page_info, "HitValue");
        if (!(HitV is string))
            HitV = RuntimeServices.Coerce(HitV, typeof(string));
        _TextMesh11.text = (string)HitV;
        TextMesh _TextMesh12 = EvasionValueMesh;
        object EvasionV = Reflect.field(page_info, "EvasionValue");
        if (!(EvasionV is string))
            EvasionV = RuntimeServices.Coerce(EvasionV, typeof(string));
        _TextMesh12.text = (string)EvasionV;
        TextMesh _TextMesh13 = CriticalValueMesh;
        object CriticalV = Reflect.field(page_info, "CriticalValue");
        if (!(CriticalV is string))
            CriticalV = RuntimeServices.Coerce(CriticalV, typeof(string));
        _TextMesh13.text = (string)CriticalV;
        TextMesh _TextMesh14 = BreakValueMesh;
        object BreakV = Reflect.field(page_info, "BreakValue");
        if (!(BreakV is string))
            BreakV = RuntimeServices.Coerce(BreakV, typeof(string));
        _TextMesh14.text = (string)BreakV;
        Skill1.renderer.material = Common_param_function.get_text_color(color);
        TextMesh _TextMesh15 = Skill1Mesh;
        object skill1 = Reflect.field(page_info, "Skill1");
        if (!(skill1 is string))
            skill1 = RuntimeServices.Coerce(skill1, typeof(string));
        _TextMesh15.text = (string)skill1;
        TextMesh _TextMesh16 = Skill2Mesh;
        object skill2 = Reflect.field(page_info, "Skill2");
        if (!(skill2 is string))
            skill2 = RuntimeServices.Coerce(skill2, typeof(string));
        _TextMesh16.text = (string)skill2;
        TextMesh _TextMesh17 = HeroStateMesh;
        object HStateS = Reflect.field(page_info, "HeroState");
        if (!(HStateS is string))
            HStateS = RuntimeServices.Coerce(HStateS, typeof(string));
        _TextMesh17.text = (string)HStateS;
        // Scroll end distance handed to Set_Drag_nums. Each layout branch below sets it; it starts
        // at zero.
        Vector3 vector = new Vector3(0f, 0f, 0f);
        ColorTextMain colorTextMain = (ColorTextMain)ColorFont_Text.GetComponent("ColorTextMain");
        TextMesh _TextMesh18;
        // For a user role, the addition effect, next level effect and state rows are hidden along
        // with their titles. baseBox moves to y 2.84, kuangBox to y 1.496832, and the colored
        // strengthen text to y -1000, and the scroll end distance stays at zero.
        if (RuntimeServices.ToBool(Reflect.field(page_info, "IsUserRole")))
        {
            AdditionEffect.renderer.enabled = false;
            NextLevelAdditionEffect.renderer.enabled = false;
            AdditionEffectTitle.renderer.enabled = false;
            NextLevelAdditionEffectTitle.renderer.enabled = false;
            HeroState.renderer.enabled = false;
            HeroStateTitle.renderer.enabled = false;
            float num = 2.84f;
            Vector3 localPosition = baseBox.localPosition;
            float num2 = localPosition.y = num;
            Vector3 vector3 = baseBox.localPosition = localPosition;
            float num3 = 1.496832f;
            Vector3 localPosition2 = kuangBox.localPosition;
            float num4 = localPosition2.y = num3;
            Vector3 vector4 = kuangBox.localPosition = localPosition2;
            vector = new Vector3((float)0, (float)0, (float)0);
            int num5 = -1000;
            Vector3 localPosition3 = ColorFont_Text.localPosition;
            float num6 = localPosition3.y = num5;
            Vector3 vector5 = ColorFont_Text.localPosition = localPosition3;
        }
        else
        {
            // All six rows and titles are switched back on here, because the user role branch is
            // the only place that turns them off and the same page object is reused between
            // heroes.
            AdditionEffect.renderer.enabled = true;
            NextLevelAdditionEffect.renderer.enabled = true;
            HeroState.renderer.enabled = true;
            HeroStateTitle.renderer.enabled = true;
            AdditionEffectTitle.renderer.enabled = true;
            NextLevelAdditionEffectTitle.renderer.enabled = true;
            TextMesh _TextMesh = AdditionEffectMesh;
            object addE = Reflect.field(page_info, "AdditionEffect");
            if (!(addE is string))
                addE = RuntimeServices.Coerce(addE, typeof(string));
            _TextMesh.text = (string)addE;
            // _TextMesh18 is reassigned from StrengthNum after the layout step and reused there
            // for the strengthen number.
            _TextMesh18 = NextLevelAdditionEffectMesh;
            object NexLE = Reflect.field(page_info, "NextLevelAdditionEffect");
            if (!(NexLE is string))
                NexLE = RuntimeServices.Coerce(NexLE, typeof(string));
            _TextMesh18.text = (string)NexLE;
            // Every hero that is not a user role puts kuangBox at y 2.235304, whether or not it
            // has strengthen text.
            float num7 = 2.235304f;
            Vector3 localPosition4 = kuangBox.localPosition;
            float num8 = localPosition4.y = num7;
            Vector3 vector6 = kuangBox.localPosition = localPosition4;
            // The strengthen text row is shown only when this field converts to true through
            // RuntimeServices.ToBool.
            if (RuntimeServices.ToBool(Reflect.field(page_info, "StrengthenInfo")))
            {
                float num9 = 3.104786f;
                Vector3 localPosition5 = ColorFont_Text.localPosition;
                float num10 = localPosition5.y = num9;
                Vector3 vector7 = ColorFont_Text.localPosition = localPosition5;
                // A fixed "<s:0.042>" prefix is joined in front of the record's text, and the
                // result is passed to ColorTextMain.change_text.
                colorTextMain.change_text(RuntimeServices.op_Addition("<s:0.042>", Reflect.field(page_info, "StrengthenInfo")));
                float num11 = 4.716417f;
                Vector3 localPosition6 = baseBox.localPosition;
                float num12 = localPosition6.y = num11;
                Vector3 vector8 = baseBox.localPosition = localPosition6;
                // With strengthen text, baseBox sits at y 4.716417 and the scroll end distance is
                // (0, 6.4, 0). The branch without it uses 3.602151 and (0, 5.3, 0).
                vector = new Vector3((float)0, 6.4f, (float)0);
            }
            else
            {
                // Without strengthen text, the colored text object goes to y -1000, the same place
                // the user role branch uses.
                int num13 = -1000;
                Vector3 localPosition7 = ColorFont_Text.localPosition;
                float num14 = localPosition7.y = num13;
                Vector3 vector9 = ColorFont_Text.localPosition = localPosition7;
                float num15 = 3.602151f;
                Vector3 localPosition8 = baseBox.localPosition;
                float num16 = localPosition8.y = num15;
                Vector3 vector10 = baseBox.localPosition = localPosition8;
                vector = new Vector3((float)0, 5.3f, (float)0);
            }
        }
        TextWarp textWarp = HeroExplainWarp;
        object des = Reflect.field(page_info, "Description");
        if (!(des is string))
            des = RuntimeServices.Coerce(des, typeof(string));
        // The description goes into the wrapper's raw text first, and fomat_text runs after that
        // so it works on this hero's description.
        string str = textWarp.or_text = (string)des;
        HeroExplainWarp.fomat_text();
        // Resets the scroll and applies the end distance chosen by the layout branch above.
        Set_Drag_nums(vector);
        _TextMesh18 = (TextMesh)StrengthNum.GetComponentInChildren(typeof(TextMesh));
        // A null StrengthenLevel leaves the label's previous text unchanged. Otherwise the value
        // is read as a double and truncated with Std.int: 3.0 shows "+3", and 0 or a negative
        // level clears the label.
        if (!RuntimeServices.EqualityOperator(Reflect.field(page_info, "StrengthenLevel"), null))
        {
            int num17 = Std.@int(RuntimeServices.UnboxDouble(Reflect.field(page_info, "StrengthenLevel")));
            if (num17 > 0)
            {
                _TextMesh18.text = RuntimeServices.op_Addition("+", (object)num17);
            }
            else
            {
                _TextMesh18.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Reduced fill for enemy heroes: only the head sprite, the star icons and the strengthen label
    /// change. The page's other texts, positions and scroll limit keep whatever the last full fill
    /// left.
    /// </summary>
    private void set_hero_info_Enemy(DynamicObject page_info)
    {
        The_2D_Tile_Sprite_MeshUV _TheTile = (The_2D_Tile_Sprite_MeshUV)HeadMap.GetComponent("The_2D_Tile_Sprite_MeshUV");
        _TheTile.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(page_info, "HeadMap"), "X"));
        _TheTile.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(page_info, "HeadMap"), "Y"));
        _TheTile.set_mesh_uv();
        int StarLevel = RuntimeServices.UnboxInt32(Reflect.field(page_info, "HeroStarLevel"));
        Battle_Array_Set_Hero_Page.set_star_state(Star1, Star2, Star3, StarLevel);
        TextMesh _TextMesh = (TextMesh)StrengthNum.GetComponentInChildren(typeof(TextMesh));
        if (!RuntimeServices.EqualityOperator(Reflect.field(page_info, "StrengthenLevel"), null))
        {
            int num = Std.@int(RuntimeServices.UnboxDouble(Reflect.field(page_info, "StrengthenLevel")));
            if (num > 0)
            {
                _TextMesh.text = RuntimeServices.op_Addition("+", (object)num);
            }
            else
            {
                _TextMesh.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Resets the Slip's page position before setting its end edge distance, so the new limit
    /// applies from the reset position.
    /// </summary>
    private void Set_Drag_nums(Vector3 _v)
    {
        Slip _Slip = (Slip)Drag_T.GetComponent("Slip");
        _Slip.reset_page_pos();
        _Slip.set_end_edge_pos_dis(_v);
    }

    private void set_enemy_hero_info(DynamicObject page_info)
    {
        The_2D_Tile_Sprite_MeshUV _TheTile = (The_2D_Tile_Sprite_MeshUV)HeadMap.GetComponent("The_2D_Tile_Sprite_MeshUV");
        _TheTile.SpriteX = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(page_info, "HeadMap"), "X"));
        _TheTile.SpriteY = RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(page_info, "HeadMap"), "Y"));
        _TheTile.set_mesh_uv();
        int StarLevel = RuntimeServices.UnboxInt32(Reflect.field(page_info, "HeroStarLevel"));
        Battle_Array_Set_Hero_Page.set_star_state(Star1, Star2, Star3, StarLevel);
    }

    /// <summary>
    /// Maps one of six English color names to a one-character label for HeroQualityMesh. Any other
    /// name, including null, matches no case and returns null.
    /// </summary>
    private string getQualityValue(string _param)
    {
        string result = null;
        switch (_param)
        {
            case "Green":
                result = "绿";
                break;
            case "Blue":
                result = "蓝";
                break;
            case "Purple":
                result = "紫";
                break;
            case "Orange":
                result = "橙";
                break;
            case "Red":
                result = "红";
                break;
            case "Gold":
                result = "金";
                break;
        }
        return result;
    }

    public virtual void Main()
    {
    }
}
