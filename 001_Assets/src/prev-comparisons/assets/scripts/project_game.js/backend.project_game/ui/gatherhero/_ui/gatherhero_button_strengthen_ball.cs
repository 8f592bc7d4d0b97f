/*
 * Forwards this object's release to StrengthenButton through Unity's SendMessage, so both trigger
 * the same on_release handling.
 */
using System;

[System.Serializable]
public class GatherHero_Button_Strengthen_Ball : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform StrengthenButton;
    
    public GatherHero_Button_Strengthen_Ball() : 
            base()
    {
    }
    
    public virtual void on_release()
    {
        this.StrengthenButton.SendMessage("on_release");
    }
}
