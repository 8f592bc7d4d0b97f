/*
 * Detects a horizontal swipe that starts on this object and tells Role_Obj's children which way it
 * went. A press counts only if a raycast on the GUI2D layer hits this transform. After that, each
 * frame compares the mouse position with the previous frame's. The first frame whose x movement
 * reaches SlipSpeed pixels sends one broadcast, and no more are sent until the button is released.
 * All of this runs only while ClickLayer.NowClickLayer equals MyClickLayer.
 */
using UnityEngine;

[System.Serializable]
public class soulchange_head_click : MonoBehaviour {

    /// <summary>
    /// Horizontal screen-pixel movement in one frame needed to count as a swipe; with the default
    /// 8, a move from x 200 to 210 (10) passes, while 200 to 205 does not.
    /// </summary>
    public float SlipSpeed = 8;              
    public GameObject Role_Obj;                   
    public int MyClickLayer = 1;
    public int GUI2D = 9;

    private Vector3 LastPositionWindows;
    /// <summary>
    /// Marks a miss; a real hit exactly at this point would also be read as a miss.
    /// </summary>
    private Vector3 HitNotHitPoint = new Vector3(-100000,-100.001f,-100.01f);
    private bool    HaveSendMsg    = false;
    private bool    SlipStart      = false;
    private int     nowNum         = 0;

    public virtual void Update () {      
        if(ClickLayer.NowClickLayer == MyClickLayer) {
            Vector3 mousePosition = Input.mousePosition;
            Vector3 hitpoint = new Vector3();
            Vector3 vel = new Vector3();

            if(!SlipStart) {
                if(Input.GetMouseButtonDown(0)) {
                    hitpoint = get_hit_point(mousePosition);
                    if(hitpoint != HitNotHitPoint) {
                        SlipStart = true;
                        LastPositionWindows = mousePosition;
                    }
                }
            } else {                    
                if(!HaveSendMsg) {                    
                    vel = mousePosition - LastPositionWindows;                                        
                    LastPositionWindows = mousePosition;
                    var direct = false;
                    if(Mathf.Abs(vel.x) >= SlipSpeed) {
                        // Movement to the right sends true, movement to the left sends false.
                        if(vel.x > 0) direct = true;
                        send_head_map_clicked(direct);
                        // Allows only one broadcast per press until the button goes up.
                        HaveSendMsg = true;
                    }
                }
            }

            if(Input.GetMouseButtonUp(0)){
               SlipStart   = false;
               HaveSendMsg = false;                
            }              
         }
    }   

    public virtual void send_head_map_clicked(bool _direct) {
        // BroadcastMessage calls soulchange_slip_set_clicked_id on every component of Role_Obj and
        // its children, and each receiver checks whether it is the current one.
        Role_Obj.BroadcastMessage("soulchange_slip_set_clicked_id",_direct);
    }

    public virtual Vector3 get_hit_point(Vector3 pos) {
        Ray ray = Camera.main.ScreenPointToRay(pos);
        RaycastHit hit;
        // Range 300 and the mask 1 << GUI2D limit the cast to that layer (9 by default); a hit on
        // any other object in the layer still counts as a miss.
        if(Physics.Raycast(ray, out hit, 300, 1 << GUI2D) && hit.transform == transform) {
            return hit.point;
        }
        return HitNotHitPoint;
    }
}
