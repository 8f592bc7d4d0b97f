/*
 * On release moves ParentObject to a fixed position with z 0 and sets the click layer to 1.
 */
using UnityEngine;

[System.Serializable]
public class Tong_Soul_Info_Shield_Clicked : MonoBehaviour 
{
	public GameObject ParentObject;
	
	public virtual void on_release ()
	{
		ParentObject.transform.position=new Vector3(-1000,-1000,0);
		
		ClickLayer.NowClickLayer=1;
	}

	public virtual void Main ()
	{
	}
}
