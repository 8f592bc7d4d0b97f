/*
 * Each release flips the protection tick's renderer, whose state the upgrade button reads as the
 * protection choice.
 */
using UnityEngine;

public class Qualification_Upgrade_Button_Protection_Radiobutton : MonoBehaviour
{
    public GameObject qualification_Tick;
    public GameObject protection_Tick;

    public virtual  void on_release()
    {
        if (protection_Tick.renderer.enabled)
        {
            protection_Tick.renderer.enabled = false;
        }else{
            protection_Tick.renderer.enabled = true;
        }
    }
}
