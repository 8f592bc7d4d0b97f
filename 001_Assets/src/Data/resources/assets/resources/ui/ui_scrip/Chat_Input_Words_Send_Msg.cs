/*
 * Sends the typed chat line as a Send_Chat_Content click event through main_on_event. First it
 * runs a rate limit and channel checks, and each failed check posts a system tip instead of
 * sending.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using haxe.lang;

[Serializable()]
public class Chat_Input_Words_Send_Msg : MonoBehaviour
{
    public GameObject ChatText;
    TextMesh ChatTextMesh;
    /// <summary>
    /// Minimum seconds between two sent messages, 5 by default.
    /// </summary>
    public float ChatDisTime;
    float LastChatTime;

    public Chat_Input_Words_Send_Msg()
    {
        ChatDisTime = 5;
        // Starting at -1000 lets the first send pass the gap check, since Time.time + 1000 is far
        // above 5.
        LastChatTime = -1000;
    }

    public  virtual 	void 	Awake () {
	    ChatTextMesh = ChatText.GetComponent<TextMesh>();
	}

    public  virtual 	void 	on_release () {
        // Example: a send at t=10 and a tap at t=13 gives 3 < 5, so the tap is refused. A tap at
        // t=15 gives exactly 5, which is not below 5, so it passes.
        if (Time.time - LastChatTime < ChatDisTime) {
            NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>两次发言至少间隔5秒!");
        } else {
            string chat_text = ChatTextMesh.text;
            // The checks run in order: the time gap, channel 4 with no private receiver name,
            // channel -1, then empty text.
            if (Chat_Page_On_Message_Come.NowChannel == 4 && Set_Chat_Type.private_chat_player_name == string.Empty) 
                NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>您必须指定消息的接收者!");
            else if (Chat_Page_On_Message_Come.NowChannel == -1)
                NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>您不能发系统消息!");
            else {
                if (chat_text != string.Empty) {
                    DynamicObject chat_data = new DynamicObject();
                    Reflect.setField(chat_data, "EventType", "click");
                    Reflect.setField(chat_data, "EventNode", "Chat_Page");
                    Reflect.setField(chat_data, "EventFrom", "UIChat_Page");
                    Reflect.setField(chat_data, "EventThingsName", "Send_Chat_Content");
                    Reflect.setField(chat_data, "EventParam", chat_text);
                    NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", chat_data);
                    // Only a successful send restarts the gap timer and clears the input, so
                    // refused taps do not delay the next try.
                    LastChatTime = Time.time;
                    ChatTextMesh.text = string.Empty;
                } else {
                    NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "<s:0.042><c:ffff00>您不能发送空消息");
                }
            }
        }
    }
}
