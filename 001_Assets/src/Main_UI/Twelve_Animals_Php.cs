/*
 * Every main_php_in answer reaches this object, and string answers are parsed first. Only codes
 * 90_1, 90_2 and 90_3 go on to the Twelve_Animals_Accept on the same object; all others are
 * ignored.
 */
using System;
using UnityEngine;
using haxe.lang;

//十二生肖的服务器消息：90_1 猜大小（必中：花钻石），90_2 进场的牌和连胜，90_3 花钻石直接开前5张；
//答复按 Code 交给同物体上 Twelve_Animals_Accept 的 receiveData90_*
[Serializable]
public class Twelve_Animals_Php : MonoBehaviour
{
public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "main_php_in");
}

//type：1 猜小，2 猜大，0 必中
public virtual void sendMessage90_1(int type, bool must){
  send("90_1", ",\"type\":" + type + ",\"must\":" + (must ? "true" : "false"));
}

public virtual void sendMessage90_2(){
  send("90_2", "");
}

public virtual void sendMessage90_3(){
  send("90_3", "");
}

private void send(string code, string data){
  // The extra fields are spliced in as text, so data must begin with a comma: sendMessage90_1(2,
  // false) adds "type":2,"must":false after playerId.
  HxMessageManager.send(code, "{\"playerId\":\"" + HxRoleUser.instance().userId + "\"" + data + "}");
}

public virtual void main_php_in(Notification e){
  DynamicObject data = (DynamicObject)(e.data is string ? haxe.Json.parse((string)e.data) : e.data);
  Twelve_Animals_Accept accept = (Twelve_Animals_Accept)GetComponent(typeof(Twelve_Animals_Accept));
  switch(Reflect.field(data, "Code") as string){
    // Only 90_1's handler runs as a coroutine started here; the other two finish at once.
    case "90_1": StartCoroutine(accept.receiveData90_1(data)); break;
    case "90_2": accept.receiveData90_2(data); break;
    case "90_3": accept.receiveData90_3(data); break;
  }
}
}
