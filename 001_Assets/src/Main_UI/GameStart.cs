/*
 * Keeps one object alive across scenes. Every scene change routes through the loading scene, which
 * then decides the real destination: server select on first entry, otherwise the main scene.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using haxe.lang;

//常驻的 MyMsgObj 上的场景流程：切场景都经过加载场景，由它决定加载场景之后去哪里
[Serializable]
public class GameStart : MonoBehaviour
{
public static bool GameFirstIn = true;
public static bool JumpFromRoleScene;
public static bool JumpLowMemPage;

public virtual void Awake(){
  // Needed so OnLevelWasLoaded keeps firing after the first scene change.
  UnityEngine.Object.DontDestroyOnLoad(gameObject);
  NotificationCenter.DefaultCenter().AddObserver(this, "load_scence_from_main_scence");
  Bonjour.init_sdk();
  Bonjour.on_game_start_init();
}

public virtual void load_scence_from_main_scence(Notification e){
  int _next = RuntimeServices.UnboxInt32(Reflect.field(e.data, "NextScene"));
  // Requests for the loading scene do not overwrite now_scence, so it keeps the real destination.
  if(_next != Game_Scence_Info.LoadingScenceNum) Game_Scence_Info.now_scence = _next;
  Application.LoadLevel(_next);
}

public virtual void OnLevelWasLoaded(int _level){
  if(_level == Game_Scence_Info.LoadingScenceNum){
    //第一次进入（或登出后）去选服，否则进入主场景
    int _next = GameFirstIn ? Game_Scence_Info.ServerSelectScenceNum : Game_Scence_Info.GameMainScenceNum;
    GameFirstIn = false;
    JumpFromRoleScene = false;
    // Another listener performs the actual load of _next.
    NotificationCenter.DefaultCenter().PostNotification(this, "game_start_load_scence", _next);
  }else if(_level == Game_Scence_Info.GameMainScenceNum){
    //主场景已加载：启动 CoreMain，再关掉加载画面
    NotificationCenter.DefaultCenter().PostNotification(this, "main_internal_event", 0);
    NotificationCenter.DefaultCenter().PostNotification(this, "game_init_loading_scence_destroy");
  }
}
}
