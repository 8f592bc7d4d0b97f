/*
 * Picks a camera, makes a material from _Shader, and stores four edge values from the object's
 * position and renderer bounds.
 */
using System;
using UnityEngine;

[Serializable]
public class SetMask : MonoBehaviour
{
	public virtual void Main()
	{
	}
	
	public Material _Material;
	
	public Shader _Shader;
	
	public Camera cam;
	
	public string camName;
	
	public float _t;
	
	public float _r;
	
	public float _d;
	
	public float _l;
	
	public virtual void create_mask()
	{
		// An assigned cam is kept; otherwise camName finds one, or Camera.main is used when
		// camName is empty.
		if (!cam)
		{
			if (camName != string.Empty)
			{
				GameObject goCam;
				goCam = GameObject.Find(camName) as GameObject;
				cam = ((Camera)goCam.GetComponent(typeof(Camera))) as Camera;
			} 
			else
			{
				cam = Camera.main;
			}
		}
		
		_Material = new Material(_Shader);
		_t = transform.position.y;
		// Example: x=2 with bounds width 3 gives _l=2 and _r=5.
		_r = transform.position.x + renderer.bounds.size.x;
		_d = transform.position.y + renderer.bounds.size.y;
		_l = transform.position.x;
	}
	
	
}
