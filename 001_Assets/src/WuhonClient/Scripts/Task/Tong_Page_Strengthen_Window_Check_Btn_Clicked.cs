/*
 * Each release flips whether CheckObj's renderer is enabled, so two releases restore the original
 * state.
 */
using UnityEngine;

[System.Serializable]
public class Tong_Page_Strengthen_Window_Check_Btn_Clicked : MonoBehaviour 
{
	public GameObject CheckObj;
	
	public virtual void on_release ()
	{
		CheckObj.renderer.enabled=!CheckObj.renderer.enabled;
	}

	public virtual void Main ()
	{
	}
}
