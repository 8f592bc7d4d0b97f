/*
 * Extends Set_Page_Info for the strength battle array page. It fills the own and enemy hero slots
 * when page info arrives and refreshes them on update messages. It also fills the header with the
 * strengthen hero's name, colour, intro, tips and the enemy's head image. Finally it passes the
 * hero id and name to the head map click component, so later clicks request that hero.
 */
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class Strength_Hero_Battle_Array_Set_Page_Info : Set_Page_Info { 
    public GameObject HeroNickNameObj;
    public GameObject HeroLevelObj;
    public GameObject HeroPoemObj;
    public GameObject HeroHeadMapObj;

    /// <summary>
    /// Taken in Awake from HeroHeadMapObj, which must be assigned in the inspector.
    /// </summary>
    private Strength_Hero_Battle_Array_Hero_Head_Map_Click HeadMapInfo;

    public Strength_Hero_Battle_Array_Set_Page_Info() {
        
    }

     public override void Awake() {
         base.Awake();
         NotificationCenter.DefaultCenter().AddObserver(this, "Strength_hero_battle_array_on_receive_page_info"); 	    
         NotificationCenter.DefaultCenter().AddObserver(this, "Strength_hero_battle_array_on_refresh_page_info"); 	    
         // init runs before MsgType and MsgFrom are set below, so init sees whatever values those
         // fields held before.
         init();
         MsgType = "StrengthHero";
         MsgFrom = "StrengthHeroBattleArray";
		HeadMapInfo = (Strength_Hero_Battle_Array_Hero_Head_Map_Click)HeroHeadMapObj.GetComponent("Strength_Hero_Battle_Array_Hero_Head_Map_Click");
	}

    public virtual void Strength_hero_battle_array_on_refresh_page_info(Notification e) {
        var HeroInfo      = e.data;
        refresh_set_hero_in_equip(HeroInfo);
    }

	public virtual void Strength_hero_battle_array_on_receive_page_info(Notification e) {
        // The payload must hold the keys MyHeroInfo, EnemyHeroInfo and StrengthenHeroInfo.
        var HeroInfo      = (DynamicObject)e.data;
	    var myHeroInfo    = Reflect.field(HeroInfo, "MyHeroInfo");
        var enemyHeroInfo = Reflect.field(HeroInfo, "EnemyHeroInfo");
        var strengthHeroInfo = Reflect.field(HeroInfo, "StrengthenHeroInfo");
        set_hero_in_equip(myHeroInfo,enemyHeroInfo);
        //刷新對手展示資訊.
        set_Strength_hero_info(strengthHeroInfo,enemyHeroInfo);
    }

    public virtual void set_Strength_hero_info(object hero_info,object enemy_info) {
        // Only the first entry of the enemy list supplies the head image shown in the header.
        var first_low_enemy = (Array)enemy_info;
        var get_enemy_battle_obj = (DynamicObject)HxArray.getChildByIndex(first_low_enemy, 0);
        // The image cell comes from that entry's EquipHeroInfo.HeadMap X and Y; Convert.ToSingle
        // accepts both integer and floating values.
        var enemy_map_point  = (DynamicObject)Reflect.field(Reflect.field(get_enemy_battle_obj, "EquipHeroInfo"), "HeadMap");
        The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(HeroHeadMapObj,System.Convert.ToSingle(Reflect.field(enemy_map_point, "X")),System.Convert.ToSingle(Reflect.field(enemy_map_point, "Y")));
		TextMesh NickName = (TextMesh)((HeroNickNameObj.GetComponent("TextMesh") )      as TextMesh);
        TextMesh Level = (TextMesh)((HeroLevelObj.GetComponent("TextMesh") )      as TextMesh);
        NickName.text = (string)Reflect.field(hero_info, "HeroNickName");
        // The text colour is applied by swapping the renderer's material for the one picked by the
        // HeroColor string.
        NickName.renderer.material = Common_param_function.get_text_color((string)Reflect.field(hero_info, "HeroColor"));        
        Level.text = (string)Reflect.field(hero_info, "HeroStrengthenIntro");
        var HxMultilineText = (ColorTextMain)(HeroPoemObj.GetComponent("ColorTextMain") as ColorTextMain);
	    var content = (string)Reflect.field(hero_info, "HeroStrengthenTips");
		HxMultilineText.change_text(content);
        // Giving the click component this id and name is what makes its GetHeroInfo request name
        // the right hero.
        HeadMapInfo.set_head_map_info((string)Reflect.field(hero_info, "HeroId"),(string)Reflect.field(hero_info, "HeroNickName"));
    }
}
