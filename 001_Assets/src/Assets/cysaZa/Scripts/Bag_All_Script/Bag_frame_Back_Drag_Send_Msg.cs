/*
 * Forwards a drag-over page number string to Msg_Receiver_Obj by calling its method of the same
 * name through Unity's SendMessage.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Bag_frame_Back_Drag_Send_Msg : MonoBehaviour
{
	public  GameObject Msg_Receiver_Obj;
	
    public virtual void  on_drag_over_page_change (String page_num_str)  {
    	// Msg_Receiver_Obj must be assigned beforehand, or this call throws a
    	// NullReferenceException.
    	Msg_Receiver_Obj.SendMessage("on_drag_over_page_change",(object)page_num_str);
    }
    
    public virtual void  	Main ()
    {
    }
}
