/*
 * Lets the user spin this object around center_point by dragging horizontally after on_press.
 * While the press lasts, each Update sets MyClickLayer to zero on every Slip under slip_trans, so
 * they stop taking clicks. On release it restores the layers saved in Awake. Rotation begins only
 * after the button has been held longer than m_totalTime.
 */
using System;
using UnityEngine;
using haxe.lang;

[Serializable]
public class Wing_Look : MonoBehaviour {

	public float m_totalTime;
	public Transform center_point;
	public Transform[] slip_trans;
	private float m_nowTime;
	private bool is_Press;
	public Vector3 initPoint;
	private int[] slipClickLayer;
	private Slip slip;
	
	public Wing_Look()
	{
		this.m_totalTime = ((float) 0.06);
	}
	
	public virtual void Awake()
	{
		// Saves each Slip's click layer in the same order as slip_trans, so
		// setOthersUnenabled(true) can restore it.
		this.slipClickLayer = new int[UnityScript.Lang.Extensions.get_length(this.slip_trans)];
		
		for (int i = 0; i < UnityScript.Lang.Extensions.get_length(this.slip_trans); i ++)
		{
			this.slip = ((Slip) this.slip_trans[i].GetComponent("Slip"));
			this.slipClickLayer[i] = this.slip.MyClickLayer;
		}
	}
	
	public virtual void on_press()
	{
		this.is_Press = true;
		this.m_nowTime = 0;
	}
	
	public virtual void Update()
	{
		if (this.is_Press)
		{
			this.setOthersUnenabled(false);
			if (Input.GetMouseButton(0))
			{
				this.m_nowTime = this.m_nowTime + Time.deltaTime;
				// The short delay, 0.06 s by default, keeps a quick tap from rotating.
				if (this.m_nowTime > this.m_totalTime)
				{
					this.set_hero_position_y();
				}
			}
			
			if (Input.GetMouseButtonUp(0))
			{
				this.is_Press = false;
				this.setOthersUnenabled(true);
			}
		}
	}
	
	public virtual void set_hero_position_y()
	{
		// The Mouse X delta times 6 gives degrees around the world up axis. Resetting
		// localPosition afterwards leaves only the rotation from the orbit.
		this.transform.RotateAround(this.center_point.transform.position, Vector3.up, (Input.GetAxis("Mouse X") * 6));
		this.transform.localPosition = this.initPoint;
	}
	
	public virtual void setOthersUnenabled(bool boo)
	{
		for (int i = 0; i < UnityScript.Lang.Extensions.get_length(this.slip_trans); i ++)
		{
			this.slip = ((Slip) this.slip_trans[i].GetComponent("Slip"));
			if (!boo)
			{
				this.slip.MyClickLayer = 0;
			}
			else
			{
				this.slip.MyClickLayer = this.slipClickLayer[i];
			}
		}
	}
	
	public virtual void Main() {}
}
