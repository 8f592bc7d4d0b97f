/*
 * Hides the buy-HP panel by moving its parent to (-1000,-1000,-1000) and sets
 * ClickLayer.NowClickLayer back to 1.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public class Player_Detail_Info_Buy_Hp_Close_Btn : MonoBehaviour
{
	public void on_release(){
		transform.parent.position=new Vector3(-1000,-1000,-1000);
		ClickLayer.NowClickLayer=1;
	}
}
