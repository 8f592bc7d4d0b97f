/*
 * Listens for two notifications. One moves this object's x to 0 or -1000 depending on whether the
 * message data is truthy; the other passes a camera name on to xCamera. Both observers are
 * registered in Start, so messages sent before Start runs are not received.
 */
using System;
using UnityEngine;
using haxe.lang;
using Boo.Lang;
[Serializable]
public class MainTask : MonoBehaviour
{
	public MainTask() {}

	public void Start()    
        {
                NotificationCenter.DefaultCenter().AddObserver(this, "on_main_task_camera_onoff");
                NotificationCenter.DefaultCenter().AddObserver(this, "on_switch_cam");
    }


	/// <summary>
	/// Only x changes and y and z keep their values: true data puts the object back at x 0, and
	/// false data moves it out to x -1000.
	/// </summary>
	public void on_main_task_camera_onoff(Notification e)    
        {
                if (global::Boo.Lang.Runtime.RuntimeServices.ToBool(e.data)) {
                    int L_num = 0;
                    UnityEngine.Vector3 L_position = ((UnityEngine.Component)(this)).transform.position;
                    L_position.x = L_num;
                    ((UnityEngine.Component)(this)).transform.position = L_position;
                } else {
                    int L_num2 = (-1000);
                    UnityEngine.Vector3 L_position2 = ((UnityEngine.Component)(this)).transform.position;
                    L_position2.x = L_num2;
                    ((UnityEngine.Component)(this)).transform.position = L_position2;
                }

    }


	public void on_switch_cam(Notification e)    
        {
                // Acts only when EventThingsName equals "on_switch_cam"; EventParam is then read
                // as a string and handed to xCamera.Switch.
                object L_eventThingsName = global::Reflect.field(((object)(e.data)), "EventThingsName");
                if (!global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(L_eventThingsName, "on_switch_cam")) {
                    return;
                }

                string L_SwName = ((string)(global::Boo.Lang.Runtime.RuntimeServices.Coerce(global::Reflect.field(((object)(e.data)), "EventParam"), typeof(string))));
                global::xCamera.instance().Switch(L_SwName);
    }


	public void Main()    
        {
    }
}
