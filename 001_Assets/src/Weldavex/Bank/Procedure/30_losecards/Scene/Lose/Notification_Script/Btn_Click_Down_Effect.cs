/*
 * Nudges a button by small local x and y offsets while pressed, and restores its resting local
 * position on release inside or outside.
 */
using UnityEngine;
using System;

[Serializable]
public class Btn_Click_Down_Effect : MonoBehaviour
{
    private float down_dis;
    private float right_dis;
    private Vector3 Pos;
    private bool getPos;

    public Btn_Click_Down_Effect()
    {
        this.down_dis = 0.01f;
        this.right_dis = 0.008f;
        this.Pos = new Vector3();
    }

    public virtual void Awake()
    {
        this.getPos = false;
    }

    public virtual void on_press()
    {
        // The rest position is captured only on the first press; later presses reuse it.
        if (!this.getPos)
        {
            this.Pos = this.gameObject.transform.localPosition;
            this.getPos = true;
        }
        var position = this.gameObject.transform.localPosition;
        // Adds right_dis (0.008) to x, then down_dis (0.01) to y, in local units.
        position.x = position.x + this.right_dis;
        this.gameObject.transform.localPosition = position;
        position = this.gameObject.transform.localPosition;
        position.y = position.y + this.down_dis;
        this.gameObject.transform.localPosition = position;
    }

    public virtual void on_release()
    {
        // Pos is the zero vector until the first on_press, so a release before any press moves the
        // object to the local origin.
        this.gameObject.transform.localPosition = this.Pos;
    }

    public virtual void on_release_outside()
    {
        this.gameObject.transform.localPosition = this.Pos;
    }
}
