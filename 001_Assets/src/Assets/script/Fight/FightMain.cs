/*
 * Switches between the fight view and the normal view whenever an "on_camera_onoff" notification
 * arrives, reading its data as a bool. Turning on moves this object to x 0, turns off the task
 * camera, switches xCamera to "Fight", overrides the click layer and starts the fight animation.
 * Turning off moves the object to x -1000, restores the click layer, switches to "FightEnd", turns
 * the task camera back on and releases Goals resources. Finally the fight cameras get the flag and
 * the other cameras get its opposite.
 */
using UnityEngine;

[System.Serializable]
public class FightMain : MonoBehaviour {

	public Camera[] FightCams; 
	public Camera[] OtherCams; 
	
	public int PreLlickLayer = 0;

	public virtual void Start ()
	{
	   	NotificationCenter.DefaultCenter().AddObserver(this, "on_camera_onoff");
	}
	
	
	public virtual void on_camera_onoff ( Notification e  ){
			if ((bool) e.data)
			{
				Vector3 pos = transform.position;
				pos.x = 0;
				transform.position = pos;
				NotificationCenter.DefaultCenter().PostNotification(this, "on_main_task_camera_onoff", false );																			//把任务摄影机关掉

				xCamera.instance().Switch("Fight");
				
				// Saves the current click layer so that the off path can restore it after the
				// fight.
				PreLlickLayer = ClickLayer.NowClickLayer;
				ClickLayer.NowClickLayer = 801;

				NotificationCenter.DefaultCenter().PostNotification(this, "on_animation_main_init", null );
				
			}
			else
			{
				Vector3 pos = transform.position;
				pos.x = -1000;
				transform.position = pos;
				
				ClickLayer.NowClickLayer = PreLlickLayer;
				xCamera.instance().Switch("FightEnd");
				
				NotificationCenter.DefaultCenter().PostNotification(this, "on_main_task_camera_onoff", true );

				Goals.release_resources();

			}
			
			for(int i = 0; i<(FightCams.Length); i++)
			{
					FightCams[i].gameObject.active = (bool) e.data;
					
					// Camera animation only plays when turning on and when the camera has an
					// Animation component. The "Scence3DModle_BangFight" scene plays "StopCamera",
					// and every other scene plays "TestCameraMove".
					if ((bool) e.data && FightCams[i].animation) 
						if(Goals.NowFightScence == "Scence3DModle_BangFight")
							FightCams[i].animation.Play ("StopCamera");
						else
							FightCams[i].animation.Play ("TestCameraMove");
						
			}
			
			
			for(int i = 0; i<(OtherCams.Length); i++)
					OtherCams[i].gameObject.active = !((bool) e.data);
	}
	

}
