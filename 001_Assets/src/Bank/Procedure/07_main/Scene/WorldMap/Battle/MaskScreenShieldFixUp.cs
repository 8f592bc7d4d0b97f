/*
 * When "mask_screen_set_all_shield_open" is posted, forwards it as a "dynamic_set_mask" call to
 * the components on this same GameObject.
 */
using UnityEngine;
using System;

[Serializable]
public class MaskScreenShieldFixUp : MonoBehaviour
{
    public MaskScreenShieldFixUp()
    {
    }

    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "mask_screen_set_all_shield_open");
    }

    public virtual void mask_screen_set_all_shield_open(Notification e)
    {
        // Uses default SendMessage options, so Unity logs an error if no component here has
        // dynamic_set_mask.
        this.SendMessage("dynamic_set_mask");
    }
}
