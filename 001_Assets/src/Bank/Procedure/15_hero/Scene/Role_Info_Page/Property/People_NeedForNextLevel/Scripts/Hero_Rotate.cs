/*
 * Spins the object about its Y axis by a fixed 0.2 degrees each frame, so the speed depends on
 * frame rate.
 */
using UnityEngine;
using System;

[Serializable]
public class Hero_Rotate : MonoBehaviour
{
    public Hero_Rotate()
    {
    }

    public virtual void Update()
    {
        var angles = this.transform.eulerAngles;
        angles.y = angles.y + 0.2f;
        this.transform.eulerAngles = angles;
        // At 0.2 degrees per frame a full turn takes 1800 frames, e.g. 30 seconds at 60 fps.
        if (this.transform.eulerAngles.y == 360)
        {
            angles = this.transform.eulerAngles;
            angles.y = 0;
            this.transform.eulerAngles = angles;
        }
    }
}
