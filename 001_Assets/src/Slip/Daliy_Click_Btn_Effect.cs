/*
 * Gives a button a pressed look by nudging its world position. on_press adds down_dis to y and
 * right_dis to x, and on_release or on_release_outside subtract the same amounts. The offsets
 * cancel only if each press is followed by exactly one of the two release calls. A missing or
 * repeated call leaves the button shifted.
 */
using UnityEngine;
using haxe.lang;
using System;

[Serializable]
public class Daliy_Click_Btn_Effect : MonoBehaviour {
	public Daliy_Click_Btn_Effect(){
		// The offsets are world units because they are applied to transform.position, so parent
		// scaling does not change the size of the nudge.
		this.down_dis = ((float) (0.01f) );
		this.right_dis = ((float) (0.008f) );
	}
	
	private float down_dis;
	private float right_dis;
	/// <summary>
	/// Each axis is read, changed and written back on its own, so y is written before x is read.
	/// </summary>
	public virtual void  on_press (){
		float _yFloat = ((float) (((double) (((double) (Convert.ToDouble(((GameObject)((Component)this).gameObject).transform.position.y )) )) + ((double) (Convert.ToDouble(this.down_dis) )))) );
		Vector3 _p = ((GameObject)((Component)this).gameObject).transform.position;
		_p.y = _yFloat;
		Vector3 _tPos;
		((GameObject)((Component)this).gameObject).transform.position = _tPos = _p;
		float _xFloat = ((float) (((double) (((double) (Convert.ToDouble(((GameObject)((Component)this).gameObject).transform.position.x )) )) + ((double) (Convert.ToDouble(this.right_dis) )))) );
		Vector3 _p1 = ((GameObject)((Component)this).gameObject).transform.position;
		_p1.x = _xFloat;
		Vector3 _tPos1;
		((GameObject)((Component)this).gameObject).transform.position = _tPos1 = _p1;
	}
	
	/// <summary>
	/// Undoes on_press by subtracting the same two offsets from y and x.
	/// </summary>
	public virtual void  on_release (){
		float _yFloat1 = ((float) (((double) (((double) (Convert.ToDouble(((GameObject)((Component)this).gameObject).transform.position.y )) )) - ((double) (Convert.ToDouble(this.down_dis) )))) );
		Vector3 _p2 = ((GameObject)((Component)this).gameObject).transform.position;
		_p2.y = _yFloat1;
		Vector3 _tPos2;
		((GameObject)((Component)this).gameObject).transform.position = _tPos2 = _p2;
		float _xFloat1 = ((float) (((double) (((double) (Convert.ToDouble(((GameObject)((Component)this).gameObject).transform.position.x )) )) - ((double) (Convert.ToDouble(this.right_dis) )))) );
		Vector3 _p3 = ((GameObject)((Component)this).gameObject).transform.position;
		_p3.x = _xFloat1;
		Vector3 _tPos3;
		((GameObject)((Component)this).gameObject).transform.position = _tPos3 = _p3;
	}
	
	/// <summary>
	/// Does the same undo as on_release for a release that ends off the button, so the button
	/// returns to rest either way.
	/// </summary>
	public virtual void  on_release_outside (){
		float _yFloat2 = ((float) (((double) (((double) (Convert.ToDouble(((GameObject)((Component)this).gameObject).transform.position.y )) )) - ((double) (Convert.ToDouble(this.down_dis) )))) );
		Vector3 _p4 = ((GameObject)((Component)this).gameObject).transform.position;
		_p4.y = _yFloat2;
		Vector3 _tPos4;
		((GameObject)((Component)this).gameObject).transform.position = _tPos4 = _p4;
		float _xFloat2 = ((float) (((double) (((double) (Convert.ToDouble(((GameObject)((Component)this).gameObject).transform.position.x )) )) - ((double) (Convert.ToDouble(this.right_dis) )))) );
		Vector3 _p5 = ((GameObject)((Component)this).gameObject).transform.position;
		_p5.x = _xFloat2;
		Vector3 _tPos5;
		((GameObject)((Component)this).gameObject).transform.position = _tPos5 = _p5;
	}
	
	public virtual void  Main (){
	}
	
} // end Daliy_Click_Btn_Effect
