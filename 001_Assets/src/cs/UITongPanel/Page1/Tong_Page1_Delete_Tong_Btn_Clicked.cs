/*
 * While visible, a release moves ShowTipWindow to ShowPos and raises the click layer to 3 so the
 * delete confirmation receives input.
 */
using System;
using UnityEngine;

[Serializable]
public class Tong_Page1_Delete_Tong_Btn_Clicked : MonoBehaviour
{
	public GameObject ShowPos;
	public GameObject ShowTipWindow;

	public virtual void on_release()
	{
		if ( transform.renderer.enabled == true)
		{
			ShowTipWindow.transform.position = ShowPos.transform.position;
			ClickLayer.NowClickLayer = 3;
		}
	}

	public virtual void Main()
	{
	}
}
