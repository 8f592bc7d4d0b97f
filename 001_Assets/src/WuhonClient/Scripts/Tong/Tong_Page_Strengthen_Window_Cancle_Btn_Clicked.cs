/*
 * On release moves ParentObj to a fixed position and sets the click layer to 1, posting no event.
 */
using UnityEngine;

[System.Serializable]
public class Tong_Page_Strengthen_Window_Cancle_Btn_Clicked : MonoBehaviour 
{
	public GameObject ParentObj;
	
	public virtual void on_release ()
	{
		ParentObj.transform.position=new Vector3(-1000,-1000,-1000);
		
		ClickLayer.NowClickLayer=1;
	}

	public virtual void Main ()
	{
	}
}
