/*
 * Chapter button that moves the camera to a fixed map position and names its chapter as the target
 * area. ChName selects an x coordinate, then camTween and setTargetAreaListener are posted;
 * ChapterBox compares that target with its own areaName.
 */
using UnityEngine;


public class ChapterBtn : MonoBehaviour
{

	public string ChName;
	private Vector3 mapPosition;

	public virtual void  on_release()
	{
		string _v1 = ChName;
		// Chapters 1 to 13 step left by about 9.2 units each, e.g. 500 for "1" and 490.7614 for
		// "2"; any other name keeps the previous mapPosition, initially the zero vector.
		if (_v1 == "1")
		{
			mapPosition = new Vector3(500, 0, 0);
		}
		else if (_v1 == "2")
		{
			mapPosition = new Vector3((float)490.7614, 0, 0);
		}
		else if (_v1 == "3")
		{
			mapPosition = new Vector3((float)481.5585, 0, 0);
		}
		else if (_v1 == "4")
		{
			mapPosition = new Vector3((float)472.3499, 0, 0);
		}
		else if (_v1 == "5")
		{
			mapPosition = new Vector3((float)463.0939, 0, 0);
		}
		else if (_v1 == "6")
		{
			mapPosition = new Vector3((float)453.9374, 0, 0);
		}
		else if (_v1 == "7")
		{
			mapPosition = new Vector3((float)444.6531, 0, 0);
		}
		else if (_v1 == "8")
		{
			mapPosition = new Vector3((float)435.4544, 0, 0);
		}
		else if (_v1 == "9")
		{
			mapPosition = new Vector3((float)426.1176, 0, 0);
		}
		else if (_v1 == "10")
		{
			mapPosition = new Vector3((float)416.83, 0, 0);
		}
		else if (_v1 == "11")
		{
			mapPosition = new Vector3((float)407.6, 0, 0);
		}
		else if (_v1 == "12")
		{
			mapPosition = new Vector3((float)398.401, 0, 0);
		}
		else if (_v1 == "13")
		{
			mapPosition = new Vector3((float)389.1595, 0, 0);
		}
		
		NotificationCenter.DefaultCenter().PostNotification(this, "camTween", mapPosition);
		NotificationCenter.DefaultCenter().PostNotification(this, "setTargetAreaListener", ChName);
		
	}
	
	public virtual void Main()
	{
	}
}
