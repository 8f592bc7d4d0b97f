/*
 * A lazily created singleton that survives scene loads keeps a list of observer components for
 * each message name. Posting a name calls the same-named method on each live observer through
 * SendMessage, with the Notification as the argument. Destroyed observers are dropped while a post
 * runs. Notification carries the sender, the name and the data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//全局消息中心：观察者按消息名注册，投递时以同名方法接收（SendMessage）
[Serializable]
public class NotificationCenter : MonoBehaviour
{
private static NotificationCenter defaultCenter;
private Dictionary<string, List<Component>> notifications = new Dictionary<string, List<Component>>();

public static NotificationCenter DefaultCenter(){
  // Created on first use; DontDestroyOnLoad keeps it across scene changes.
  if(defaultCenter == null){
    GameObject notificationObject = new GameObject("Default Notification Center");
    UnityEngine.Object.DontDestroyOnLoad(notificationObject);
    defaultCenter = notificationObject.AddComponent<NotificationCenter>();
  }
  return defaultCenter;
}

/// <summary>
/// The sender argument is never stored, so an observer receives every post of the name whoever
/// sends it.
/// </summary>
public virtual void AddObserver(object observer, string name, object sender = null){ //sender 为 null：任何发送者
  if(!notifications.TryGetValue(name, out List<Component> list)) notifications[name] = list = new List<Component>();
  // Adding the same component twice is ignored, so each observer gets one call per post; an
  // observer that is not a Component makes the cast throw.
  if(!list.Contains((Component)observer)) list.Add((Component)observer);
}

public virtual void PostNotification(object aSender, string aName){
  PostNotification(aSender, aName, null);
}

public virtual void PostNotification(object aSender, string aName, object aData){
  PostNotification(new Notification(aSender, aName, aData));
}

public virtual void PostNotification(Notification aNotification){
  // A name that no one registered is dropped without error.
  if(!notifications.TryGetValue(aNotification.name, out List<Component> list)) return;
  // Loops over a copy, so removing dead entries, or handlers that register new observers, cannot
  // break the loop.
  foreach(Component observer in list.ToArray()){
    if(observer == null) list.Remove(observer); //已销毁的观察者
    else observer.SendMessage(aNotification.name, aNotification, SendMessageOptions.DontRequireReceiver);
  }
}

//下一帧再投递
public virtual IEnumerator AsynPostNotification(object aSender, string aName, object aData){
  // Waits one frame, and only does so when started with StartCoroutine; calling it directly posts
  // nothing.
  yield return null;
  PostNotification(aSender, aName, aData);
}
}

[Serializable]
public class Notification
{
public object sender;
public string name;
public object data;

public Notification(object aSender, string aName) : this(aSender, aName, null){}

public Notification(object aSender, string aName, object aData){
  sender = aSender;
  name = aName;
  data = aData;
}
}
