/*
 * Routes the main scene's init message to one of three notifications based on its
 * "EventThingsName" field, passing "EventParam" along as the notification data.
 */
using UnityEngine;

[System.Serializable]
public class Main_Scence_On_Init_Msg_Come : MonoBehaviour
{
	public virtual void  Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver((System.Object) (this), "main_scence_on_init_msg_come");
	}
	public virtual void  main_scence_on_init_msg_come(Notification e)
	{
		System.Object data = e.data;
		haxe.lang.DynamicObject info = (haxe.lang.DynamicObject) (data);
		System.Object eventName = Reflect.field((System.Object) (info), "EventThingsName");
		// "Left_Info_Box_Init" and "Player_Info_Init" feed the Left_Info_Box and
		// Top_Info_Main_Role handlers. An event name that matches none of the three is ignored.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(eventName, "Mission_List_Init"))
		{
			NotificationCenter.DefaultCenter().PostNotification((System.Object) (this), "on_mission_list_info_come", (Reflect.field((System.Object) (info), "EventParam")));
		}
		else
		{
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(eventName, "Left_Info_Box_Init"))
			{
				NotificationCenter.DefaultCenter().PostNotification((System.Object) (this), "left_info_box_init", (Reflect.field((System.Object) (info), "EventParam")));
			}
			else
			{
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(eventName, "Player_Info_Init"))
				{
					NotificationCenter.DefaultCenter().PostNotification((System.Object) (this), "top_info_main_role_info_come", (Reflect.field((System.Object) (info), "EventParam")));
				}
			}
		}
	}
}
