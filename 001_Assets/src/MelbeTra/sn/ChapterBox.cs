/*
 * Trigger zone for one map area. When the object named ShipMc enters, it posts notifications that
 * record the current area, tween the camera to areaPosition and store that position. If this area
 * is the ship listener's target, it also posts followListener false.
 */
using UnityEngine;


public class ChapterBox : MonoBehaviour
{

	public string areaName;
	private Transform cam_obj;
	public Vector3 areaPosition;

	public virtual void  Awake()
	{
		// Camera_Object is looked up under the grandparent, so the box must sit two levels below
		// it.
		cam_obj = transform.parent.parent.Find("Camera_Object");
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		// Read before the name check, so every entering collider triggers this lookup.
		ShipListener shipListener = (ShipListener) cam_obj.GetComponent("ShipListener");
		string targetArea = shipListener.targetArea;
		
		if (other.name == "ShipMc")
		{
			if (areaName == targetArea)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "followListener", false);
			}
			NotificationCenter.DefaultCenter().PostNotification(this, "setNowAreaListener", areaName);
			NotificationCenter.DefaultCenter().PostNotification(this, "camTween", areaPosition);
			NotificationCenter.DefaultCenter().PostNotification(this, "setCheckNowArea", true);
			NotificationCenter.DefaultCenter().PostNotification(this, "setNowAreaPosition", areaPosition);
		}
		
	}

	public virtual void Main()
	{
	}
}
