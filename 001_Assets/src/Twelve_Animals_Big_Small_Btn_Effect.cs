/*
 * Nudges a pressed button along its local y by down_dis (0.01) and puts it back on release. The
 * resting position is recorded on the first press only.
 */
using UnityEngine;

[System.Serializable]
public class Twelve_Animals_Big_Small_Btn_Effect : MonoBehaviour 
{
	private float down_dis=0.01F;
	private float right_dis=0.008F;
	private Vector3 Pos=new Vector3();
	/// <summary>
	/// Set once, so a second press before a release can't record an already shifted position as the
	/// rest position.
	/// </summary>
	private bool getPos=false;
	public virtual void  Awake ()
	{
		getPos = false;
	}
	
	//按下按钮
	public virtual void  on_press ()
	{
		//如果还没取到位置，取之
		if (!getPos)
		{
			Pos = gameObject.transform.localPosition;
			getPos = true;
		}
		float y = gameObject.transform.localPosition.y + down_dis;
		Vector3 tempPostion = gameObject.transform.localPosition;
		tempPostion.y = y;
		gameObject.transform.localPosition = tempPostion;
	}
	
	//按下抬起
	public virtual void  on_release ()
	{
		// With no earlier press, Pos is still the zero vector, so the button moves to its local
		// origin.
		gameObject.transform.localPosition = new Vector3(Pos.x, Pos.y, Pos.z);
	}
	
	public virtual void  on_release_outside ()
	{
		gameObject.transform.localPosition = new Vector3(Pos.x, Pos.y, Pos.z);
	}
}
