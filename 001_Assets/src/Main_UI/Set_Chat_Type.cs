/*
 * Holds the private-chat target in a static field shared by all callers. Awake clears it, and
 * set_chat_type_private_chat stores the name it is given.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

//聊天页的频道：私聊的对象（查到的玩家名）；换到别的频道时不再有私聊对象
[Serializable]
public class Set_Chat_Type : MonoBehaviour
{
public static string private_chat_player_name = string.Empty;

public virtual void Awake(){
  private_chat_player_name = string.Empty;
  NotificationCenter.DefaultCenter().AddObserver(this, "set_chat_type");
  NotificationCenter.DefaultCenter().AddObserver(this, "set_chat_type_private_chat");
}

public virtual void set_chat_type(Notification e){
  // Every channel except 4 clears the stored name.
  if(RuntimeServices.UnboxInt32(e.data) != 4) private_chat_player_name = string.Empty;
}

public virtual void set_chat_type_private_chat(Notification e){
  private_chat_player_name = (string)e.data;
}
}
