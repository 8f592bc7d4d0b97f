/*
 * Rotates the hero model around center_point with horizontal mouse movement while the button is
 * held. It works only while window 55 is active, and only after the press has lasted longer than
 * m_totalTime.
 */
using UnityEngine;

[System.Serializable]
public class SoulChange_Hero_Look : MonoBehaviour {

    /// <summary>
    /// Seconds the button must stay down after on_press before dragging starts to rotate the hero.
    /// </summary>
    public float m_totalTime   = 0.06f;
    public Transform center_point;

    private float m_nowTime    = 0;
    private bool  is_Press     = false;  
    private Vector3 initPoint;

    public virtual void Awake() {
        initPoint = transform.localPosition;
    }
    
    public virtual void on_press() {
        is_Press   = true;
        m_nowTime  = 0;
    }

    public virtual void Update() {
        // In any other window all input handling is skipped, including clearing is_Press on
        // release.
        if(Und3WindowId.Get_WIN_id() != 55)   return; 
        
        if(is_Press) {
            if(Input.GetMouseButton(0)) {
                m_nowTime += Time.deltaTime;
                if(m_nowTime > m_totalTime) {
                    set_hero_position_y();                    
                }
            }
        
            if(Input.GetMouseButtonUp(0)) {
                is_Press = false;
            }
        }
    }

    public virtual void set_hero_position_y()  {
        transform.RotateAround(center_point.transform.position,Vector3.up,Input.GetAxis("Mouse X") * 6);   
        // RotateAround changes both position and rotation; restoring the saved localPosition keeps
        // only the rotation, so the model turns in place.
        transform.localPosition = initPoint;
    }
}
