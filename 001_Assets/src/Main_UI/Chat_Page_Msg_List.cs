/*
 * Replaces the chat text with the Content of each refresh_chat_msg_list notification, drawn as
 * colored text.
 */
using System;
using UnityEngine;
using haxe.lang;

//聊天页的消息列表：频道的消息（逻辑层排好的彩色文字，名字是链接）
[Serializable]
public class Chat_Page_Msg_List : MonoBehaviour
{
public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "refresh_chat_msg_list");
}

public virtual void refresh_chat_msg_list(Notification e){
  // Throws if no Color_Text_Bmp_Main sits on the same object.
  GetComponent<Color_Text_Bmp_Main>().change_text((string)Reflect.field(e.data, "Content"));
}
}
