/*
 * Posts chat_input_name_page_close with no data, which Chat_Input_Name_Page observes to park its
 * panel.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

[Serializable()]
public class Chat_Input_Name_Page_Close : MonoBehaviour
{
    public  virtual 	void 	on_release () {
        NotificationCenter.DefaultCenter().PostNotification(this, "chat_input_name_page_close", null);
    }
}
