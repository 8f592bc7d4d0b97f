/*
 * Handles on_drag_result for the strength battle array. It finds the slot the dragged head came
 * from by an exact position match, and the nearest slot centre within crush_dis of the drop point.
 * It then passes the move to Strength_Hero_Battle_Array_Set_Page_Info. A drop on a locked slot,
 * back on the origin slot, or outside every slot does nothing.
 */
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class Strength_Hero_Battle_Array_On_Head_Map_Move : MonoBehaviour {

    private Strength_Hero_Battle_Array_Set_Page_Info PageInfo;

    /// <summary>
    /// Largest x/y distance between the drop point and a slot centre that still counts as a hit;
    /// for example, with centres 0.5 and 0.6 away, both qualify and the 0.5 one is chosen.
    /// </summary>
    private float crush_dis = 0.7f;

    private string MsgType;

    public Strength_Hero_Battle_Array_On_Head_Map_Move() {
        MsgType = "StrengthHero";
    }

	public virtual void Awake () {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_drag_result");
	}
    	
	public virtual void Start(){        	
        // PageInfo is set only here, so a drag result that arrives before Start would fail.
        PageInfo         = (Strength_Hero_Battle_Array_Set_Page_Info)gameObject.GetComponent("Strength_Hero_Battle_Array_Set_Page_Info");  
	}
	
    public virtual void on_drag_result(Notification e) {
        var data         = (DynamicObject)e.data;
        var EndPos       = (Vector3)Reflect.field(data, "EndPos");
        var OrginHeroObj = (GameObject)Reflect.field(data, "OrginHeroObj");
        var HeroId       = (string)Reflect.field(data, "HeroId");
        set_drag_result(EndPos,OrginHeroObj,HeroId);
    }

    public virtual void set_drag_result(Vector3 EndPos,GameObject OrginHeroObj,string HeroId) {
        var find             = false;
        var p_id             = -1;
        // Starts far above crush_dis, so the first distance that passes the crush_dis test always
        // replaces it.
        var min              = 100000f;
        var p_orgin          = -1;

        // The loop runs over LeftHeroTablePos, so LeftHeroCenterPoint must have at least as many
        // entries.
        for(int i=0; i<PageInfo.LeftHeroTablePos.Length;i++) {                            
            // The origin is found by exact float equality on x and y; if several slots match, the
            // last one wins, and if none match the drop is ignored.
            if(OrginHeroObj.transform.position.x == PageInfo.LeftHeroTablePos[i].transform.position.x)
                if(OrginHeroObj.transform.position.y == PageInfo.LeftHeroTablePos[i].transform.position.y)
                    p_orgin = i;    

            // z is dropped so that depth does not affect the distance.
            var DragPos     = new Vector2(EndPos.x,EndPos.y);           
            var DragDestPos = new Vector2(PageInfo.LeftHeroCenterPoint[i].transform.position.x,PageInfo.LeftHeroCenterPoint[i].transform.position.y);
            var dis         = Vector2.Distance(DragPos,DragDestPos);

            if(dis <= crush_dis) {
                if(dis < min) {
                    p_id    = i;
                    find    = true;
                    min     = dis;    
                }
            } 
        }

        if(find && p_orgin != -1) {
            var ArraInfo         = (Battle_Array_Right_Box_Equip_Hero_Info)PageInfo.LeftHeroPosition[p_id].GetComponent("Battle_Array_Right_Box_Equip_Hero_Info");
            var lock_hero_map_obj = PageInfo.LeftHeroPosition[p_id].transform.Find("Battle_Array_Empty_Head_Bmp_Lock").gameObject;    

            // A visible lock image marks the target slot as unusable.
            if(lock_hero_map_obj.renderer.enabled) return;

            if(p_orgin == p_id)    {
                return;
            }

            var arrayinfo         = (Battle_Array_Right_Box_Equip_Hero_Info)PageInfo.LeftHeroPosition[p_orgin].GetComponent("Battle_Array_Right_Box_Equip_Hero_Info");            
            // An occupied target sends both hero ids to right_to_right_send_equip_info; an empty
            // target sends the dragged hero id with the target index to
            // left_to_right_send_equip_info.
            if(ArraInfo.Is_Equiped_Hero) {
                var HeroInfo         = (Battle_Array_Hero_Info)ArraInfo.HeroInfo.GetComponentInChildren(typeof(Battle_Array_Hero_Info));                
                PageInfo.right_to_right_send_equip_info(HeroId,HeroInfo.HeroId,MsgType);
            } else {
                PageInfo.left_to_right_send_equip_info(HeroId,p_id,MsgType);
            }
        }

    }

}
