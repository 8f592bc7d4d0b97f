/*
 * Acts as one button of the chat click menu. It stamps the stored link event with the button's
 * MsgType and the window to return to, then posts it through main_on_event. Next it sets the click
 * layer from MsgType and the current window id, and parks the menu off at (-1000,-1000,-1000).
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable()]
public class Chat_Menu_Btn : MonoBehaviour
{
    DynamicObject ChatLinkMsg;
    public int MsgType;
    public  virtual 	void 	chat_menu_get_btn_info (DynamicObject _data) {
        // Must run before on_release, which reads EventParam from the stored message.
        ChatLinkMsg = _data;
    }

    public  virtual 	void 	on_release () {
        DynamicObject chat_link_info = Reflect.field(ChatLinkMsg, "EventParam") as DynamicObject;
        // Writes into the stored EventParam object itself, so the posted ChatLinkMsg carries
        // Event_Type and WindowId.
        Reflect.setField(chat_link_info, "Event_Type", MsgType);
        GameObject ChatPageObj = GameObject.Find("ChatPage(Clone)");
        // The return window is the chat input page while a ChatPage(Clone) object exists, and the
        // main window otherwise.
        if (ChatPageObj != null)
            Reflect.setField(chat_link_info, "WindowId", WIN_ID.CHAT_INPUT_PAGE);
        else 
            Reflect.setField(chat_link_info, "WindowId", WIN_ID.MAIN);     
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ChatLinkMsg);
        if (MsgType == 1) {
            // Type 1 also pushes the chat page to x=-1000, keeping its y and z.
            if (ChatPageObj != null)
                ChatPageObj.transform.position = new Vector3(-1000, ChatPageObj.transform.position.y, ChatPageObj.transform.position.z);
        }
        // The window id is read after the event has been posted.
        WIN_ID winId = (WIN_ID)Und3WindowId.Get_WIN_id();
        // Type 3 restores click layer 1 over the listed windows and 0 over the main window or any
        // other. Type 2 sets 1 only over the chat input page or chat menu and otherwise leaves the
        // layer alone. Type 4 does the same but falls back to 0. Type 1 and other values keep the
        // current layer.
        if (MsgType == 3)
        {
            switch (winId) {
                case WIN_ID.ACHIEVEMENT:
                    ClickLayer.NowClickLayer = 1;
                    break;
                case WIN_ID.TONG_WAR_CAMP:
                    ClickLayer.NowClickLayer = 1;
                    break;
                case WIN_ID.TONG_PAGE:
                    ClickLayer.NowClickLayer = 1;
                    break;             
                case WIN_ID.LADDER5:
                    ClickLayer.NowClickLayer = 1;
                    break;                
                case WIN_ID.MAIN:
                    ClickLayer.NowClickLayer = 0;
                    break;
                case WIN_ID.CHAT_INPUT_PAGE:
                    ClickLayer.NowClickLayer = 1;
                    break;
                default:
                    ClickLayer.NowClickLayer = 0;
                    break;
            }
        } else if (MsgType == 2)
        {
            if(winId == WIN_ID.CHAT_INPUT_PAGE || winId == WIN_ID.CHAT_MENU)
                ClickLayer.NowClickLayer = 1;        
        } else if (MsgType == 4) {
            if (winId == WIN_ID.CHAT_INPUT_PAGE || winId == WIN_ID.CHAT_MENU)
                ClickLayer.NowClickLayer = 1;
            else
                ClickLayer.NowClickLayer = 0;
        }
            
        this.transform.parent.position = new Vector3(-1000,-1000,-1000);
    }
}
