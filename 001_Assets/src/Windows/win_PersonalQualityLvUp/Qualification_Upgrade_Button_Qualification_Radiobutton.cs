/*
 * Flips the qualification tick's renderer on or off with each on_release call.
 */
using UnityEngine;

public class Qualification_Upgrade_Button_Qualification_Radiobutton : MonoBehaviour
{
	public GameObject qualification_Tick;
	public GameObject protection_Tick;
	
    public virtual  void on_release()
    {
        // qualification_Tick must be assigned and must have a renderer.
        if (qualification_Tick.renderer.enabled){
			qualification_Tick.renderer.enabled = false;
		}else{
			qualification_Tick.renderer.enabled = true;
		}
    }
}
