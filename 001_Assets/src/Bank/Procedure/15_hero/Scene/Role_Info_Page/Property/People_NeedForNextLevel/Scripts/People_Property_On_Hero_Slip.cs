/*
 * Turns a horizontal mouse drag that starts on this object into one left-or-right message to
 * Role_Obj. Nothing is done unless ClickLayer.NowClickLayer equals MyClickLayer. A press that
 * raycasts onto this object starts tracking. Later frames compare each frame's horizontal mouse
 * movement with SlipSpeed, and the first large enough movement sends slip_set_clicked_id once.
 * Releasing the button rearms it for the next drag.
 */
using UnityEngine;
using System;

[Serializable]
public class People_Property_On_Hero_Slip : MonoBehaviour
{
    public float SlipSpeed;
    public GameObject Role_Obj;
    public int MyClickLayer;
    public int GUI2D;
    private Vector3 LastPositionWindows;
    private Vector3 HitNotHitPoint;
    private bool HaveSendMsg;
    private bool SlipStart;

    public People_Property_On_Hero_Slip()
    {
        this.SlipSpeed = 8f;
        this.MyClickLayer = 1;
        this.GUI2D = 9;
        // Sentinel returned by get_hit_point on a miss; a real hit at exactly this point would
        // also count as a miss.
        this.HitNotHitPoint = new Vector3((float)(-100000), (float)(-100.001), (float)(-100.01));
    }

    public virtual void Update()
    {
        if (ClickLayer.NowClickLayer == this.MyClickLayer)
        {
            var mousePosition = Input.mousePosition;
            var hitPoint = new Vector3();
            var tempcurrentPosition = new Vector3();
            if (!this.SlipStart)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    hitPoint = this.get_hit_point(mousePosition);
                    if (!((hitPoint) == this.HitNotHitPoint))
                    {
                        this.SlipStart = true;
                        this.LastPositionWindows = mousePosition;
                    }
                }
            }
            else if (!this.HaveSendMsg)
            {
                // The delta is per frame, not cumulative, because LastPositionWindows moves to the
                // current position every frame.
                tempcurrentPosition = mousePosition - this.LastPositionWindows;
                this.LastPositionWindows = mousePosition;
                var direct = false;
                // With SlipSpeed 8, a frame move of -12 px sends false and +12 px sends true,
                // while +5 px sends nothing and keeps waiting.
                if (!(Mathf.Abs(tempcurrentPosition.x) < this.SlipSpeed))
                {
                    if (tempcurrentPosition.x > 0)
                    {
                        direct = true;
                    }
                    this.send_head_map_clicked(direct);
                    this.HaveSendMsg = true;
                }
            }
            // Checked on every frame on this layer, so each release clears both flags and the next
            // drag can send again.
            if (Input.GetMouseButtonUp(0))
            {
                this.SlipStart = false;
                this.HaveSendMsg = false;
            }
        }
    }

    public virtual void send_head_map_clicked(bool _direct)
    {
        this.Role_Obj.SendMessage("slip_set_clicked_id", _direct);
    }

    public virtual Vector3 get_hit_point(Vector3 pos)
    {
        RaycastHit hitInfo;
        var ray = Camera.main.ScreenPointToRay(pos);
        // The mask 1 << GUI2D (512 for the default 9) limits the ray to that layer within 300
        // units, and the hit must be this transform itself.
        return (Physics.Raycast(ray, out hitInfo, (float)300, 1 << this.GUI2D) && hitInfo.transform == this.transform) ? hitInfo.point : this.HitNotHitPoint;
    }
}
