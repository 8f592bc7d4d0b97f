/*
 * Shows and hides the panel for naming a private-chat receiver by moving its parent between
 * PageShowPos and (-1000,-1000,-1000). It sends the typed name on as a Get_Private_Chat_Player
 * click event through main_on_event. Chat_Page_On_Message_Come posts its show and close
 * notifications when a channel 4 message list arrives or a player search succeeds.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable()]
public class Chat_Input_Name_Page : MonoBehaviour
{
    bool HasPrivateChatPlayer;
    public GameObject PlayerNameObj;
    public GameObject PageShowPos;
	public  virtual 	void 	Awake () {
        NotificationCenter.DefaultCenter().AddObserver(this, "chat_input_name_page_show");
        NotificationCenter.DefaultCenter().AddObserver(this, "chat_input_name_page_close");
	    // Runs the close path once at start, so the panel begins parked at (-1000,-1000,-1000)
	    // with click layer 1.
	    chat_input_name_page_close();
	}

    public  virtual 	void 	on_release () {
        TextMesh name = PlayerNameObj.GetComponent<TextMesh>();
        DynamicObject info = new DynamicObject();
        Reflect.setField(info, "EventType", "click");
        Reflect.setField(info, "EventNode", "Chat_Page");
        Reflect.setField(info, "EventFrom", "UIChat_Page");
        Reflect.setField(info, "EventThingsName", "Get_Private_Chat_Player");
        // Sends the name TextMesh text as it stands, whether empty or not.
        Reflect.setField(info, "EventParam", name.text);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", info);
    }

    public  virtual 	void 	chat_input_name_page_close () {
        this.gameObject.transform.parent.position = new Vector3(-1000,-1000,-1000);
        ClickLayer.NowClickLayer = 1;            
    }

    public  virtual 	void 	chat_input_name_page_show (Notification e) {
        DynamicObject receive_data = e.data as DynamicObject;
        string Receiver = Reflect.field(receive_data, "Receiver") as string;
        string show_type = Reflect.field(receive_data, "PrivateChatType") as string;
        int windowId = RuntimeServices.UnboxInt32(Reflect.field(receive_data, "WindowId"));
        // An empty Receiver leaves the name text and HasPrivateChatPlayer as they were.
        if (Receiver != string.Empty) {
            HasPrivateChatPlayer = true;
            TextMesh name = PlayerNameObj.GetComponent<TextMesh>();
            name.text = Receiver;
        }
        // Open raises the click layer to 2 and moves the panel into view. Jump only passes
        // windowId to chat_page_set_return_window_id, which Chat_Page_On_Message_Come keeps as the
        // window to restore on close. Any other type changes nothing beyond the name.
        if (show_type == "Open") {
            ClickLayer.NowClickLayer = 2;
            this.gameObject.transform.parent.position = PageShowPos.transform.position;
        } else if (show_type == "Jump") {
            NotificationCenter.DefaultCenter().PostNotification(this, "chat_page_set_return_window_id", windowId);
        }
    }
}
