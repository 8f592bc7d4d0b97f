/*
 * Scrolls the material's texture horizontally over time at scrollSpeed.
 */
using UnityEngine;


public class Cloud : MonoBehaviour
{

	public float scrollSpeed;
	
	public Cloud()
	{
		scrollSpeed = (float)0.5;
	}
	
	public virtual void  Update()
	{
		
		// The offset grows with total game time, e.g. 2.0 after 4 seconds at the default speed of
		// 0.5.
		float offset = Time.time * scrollSpeed;
		renderer.material.mainTextureOffset = new Vector2(offset,0);
	}
	
	public virtual void Main()
	{
	}
}
