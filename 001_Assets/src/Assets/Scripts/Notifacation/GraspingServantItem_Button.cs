/*
 * Turns a press on a button under a player entry into a click notification: it maps the button
 * name to a tab index, takes the player id from the parent's GraspingServantItem and posts both as
 * send_Click_Event.
 */
using System;
using UnityEngine;
using haxe.lang;

/// <summary>
/// GraspingServantItem的下面的button
/// </summary>
[Serializable]
public class GraspingServantItem_Button : MonoBehaviour
{
	public String ButtonName;
	
	public virtual void on_release ()
	{
		
		// Dekaron gives 0 and Help gives 1; any other name keeps 0 and posts nothing.
		int TabIndex = 0;//从Grip模块的打开
		if(ButtonName == "Dekaron" ){//抢夺界面
			TabIndex = 0;
		}else if(ButtonName == "Help" ){//查看阵容界面
			TabIndex = 1;
		}
		
		// The parent must carry a GraspingServantItem for playerId to be read.
		GraspingServantItem GGSI = (GraspingServantItem)gameObject.transform.parent.GetComponent("GraspingServantItem");
		
		DynamicObject _Data_1 = new DynamicObject();
		Reflect.setField(_Data_1,"playerId",GGSI.playerId);
		Reflect.setField(_Data_1,"TabIndex",TabIndex);//TabIndex
		
		// The envelope names Grip as the target node and UIGrip as the source, and carries the
		// button name as EventThingsName.
		DynamicObject _Data_2 = new DynamicObject();
		Reflect.setField(_Data_2,"EventType","click");
		Reflect.setField(_Data_2,"EventNode","Grip");//收到谁的消息  
		Reflect.setField(_Data_2,"EventFrom","UIGrip");
		Reflect.setField(_Data_2,"EventParam",_Data_1);
		Reflect.setField(_Data_2,"EventThingsName",ButtonName);
		
		
		if(ButtonName == "Dekaron" ){
			NotificationCenter.DefaultCenter().PostNotification(this,"send_Click_Event",_Data_2);
		}else if(ButtonName == "Help" ){
			NotificationCenter.DefaultCenter().PostNotification(this,"send_Click_Event",_Data_2);
		}
	}
	
    public virtual void  Main()
    {
    }
}
