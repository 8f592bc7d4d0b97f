using UnityEngine;

[System.Serializable]
public class Tong_Page_Strengthen_Window_Cancle_Btn_Clicked : MonoBehaviour 
{
	public GameObject ParentObj;
	
	public override void on_release ()
	{
		ParentObj.transform.position=new Vector3(-1000,-1000,-1000);
		
		ClickLayer.NowClickLayer=1;
	}

	public override void Main ()
	{
	}
}
