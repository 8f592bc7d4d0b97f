/*
 * Each release flips IsShowCamera, which starts false, and posts it as "on_camera_onoff", so the
 * first value sent is true. The one-second wait afterwards does nothing more.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Test_ShowHideCamera : MonoBehaviour {

	private bool IsShowCamera;

 	public virtual IEnumerator on_release (){
		   
		   IsShowCamera = !IsShowCamera;
		   NotificationCenter.DefaultCenter().PostNotification(this, "on_camera_onoff", IsShowCamera );
		   yield return new WaitForSeconds(1.0f);

	}
}
