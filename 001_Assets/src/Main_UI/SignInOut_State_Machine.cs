/*
 * Tracks the login state in a static int that all instances share, and answers login
 * notifications. When the user is logged in, a button check opens the server list at once;
 * otherwise the button is remembered and a login starts. A platform login fills the session
 * fields, marks the state as logged in and finishes sign-in, which opens the server list only if a
 * button is waiting. A self-account login only records the fields, and the game start button
 * finishes sign-in later.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using haxe.lang;

//登录/登出状态机（常驻 MyMsgObj）：选服场景的按钮先经它检查是否已登录
[Serializable]
public class SignInOut_State_Machine : MonoBehaviour
{
public static int NO_LOGIN_STATE = 0;
public static int LOGINED_STATE = 1;
public static int CHANGE_ACCOUNT_STATE = 2;
/// <summary>
/// Static, so the state outlives any single instance and scene changes.
/// </summary>
public static int STATE_MACHINE = NO_LOGIN_STATE;

//登录方式：安卓/iOS 平台（快速登录）、自有账号、选服按钮
public static int IOS_ANDROID_INDEX = 0;
public static int SELF_INDEX = 1;
public static int SERVER_SELECT_INDEX = 2;
/// <summary>
/// Indexed by the login-method constants; indices 0 and 2 both give android.
/// </summary>
public static string[] PLATFORM_SDK_PF_STATIC = new string[]{ "android", "self", "android" };

/// <summary>
/// -1 means no button is waiting for sign-in to finish.
/// </summary>
private int WaitBtn = -1;

public static string GetIDFA(){ return Bonjour.getIDFA(); }
public static string GetMacAddress(){ return Bonjour.get_mac_address(); }
public static string get_device_string(){ return Bonjour.get_device_string(); }

//请求签名：按键名顺序拼成 k=v&k=v（盐接在最后一个值后），转义、大写后取 md5（同登录的 sig）
public static string make_sign(string[] keys, string[] values){
  // keys and values are paired by index, so values needs at least as many entries as keys.
  string[] pairs = new string[keys.Length];
  for(int i = 0; i < keys.Length; i++) pairs[i] = keys[i] + "=" + values[i];
  // Joins pairs like a=1&b=2, URL-escapes the whole string, then uppercases it, which also
  // uppercases the letters of keys, values and escape codes before hashing.
  return md5CS.Md5Sum(WWW.EscapeURL(string.Join("&", pairs)).ToUpper());
}

public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this, "player_has_login_check");
  NotificationCenter.DefaultCenter().AddObserver(this, "self_platform_set_params_done");
  NotificationCenter.DefaultCenter().AddObserver(this, "server_select_game_start_btn_clicked");
  NotificationCenter.DefaultCenter().AddObserver(this, "ios_android_set_openid");
  NotificationCenter.DefaultCenter().AddObserver(this, "set_all_to_no_login");
}

//未登录：选服按钮打开账号登录窗口，其余走平台登录；已登录：打开服务器列表
public virtual void player_has_login_check(Notification e){
  // The data must be the boxed int index of the button.
  int _btn = RuntimeServices.UnboxInt32(e.data);
  if(STATE_MACHINE == LOGINED_STATE){
    NotificationCenter.DefaultCenter().PostNotification(this, "server_select_change_server_btn_clicked");
    return;
  }
  // Remembered so that sign_in_done knows to open the server list once login finishes.
  WaitBtn = _btn;
  if(_btn == SERVER_SELECT_INDEX)
    NotificationCenter.DefaultCenter().PostNotification(this, "show_login_window");
  else
    Bonjour.user_login(this, true);
}

//自有账号登录成功
public virtual void self_platform_set_params_done(Notification e){
  // Unlike the platform path, this does not call sign_in_done; the list opens when
  // server_select_game_start_btn_clicked arrives.
  SHUserInfo.sessionid = (string)RuntimeServices.Coerce(Reflect.field(e.data, "sessionid"), typeof(string));
  SHUserInfo.NowPlatform = (string)RuntimeServices.Coerce(Reflect.field(e.data, "pf"), typeof(string));
  SHUserInfo.NowPlatformAccountId = (string)RuntimeServices.Coerce(Reflect.field(e.data, "openid"), typeof(string));
  STATE_MACHINE = LOGINED_STATE;
}

public virtual void server_select_game_start_btn_clicked(Notification e){
  sign_in_done();
}

//平台登录成功（来自 Bonjour 或手机原生端）
public virtual void ios_android_set_openid(object e){
  // Accepts either a Notification whose data is the id or the raw id, so it works both as an
  // observer and as a direct call; data that is not a string fails the cast.
  SHUserInfo.NowPlatformAccountId = (string)(e is Notification ? ((Notification)e).data : e);
  SHUserInfo.NowPlatform = Bonjour.get_game_pf_name();
  // On this path the account id also serves as the session id.
  SHUserInfo.sessionid = SHUserInfo.NowPlatformAccountId;
  SHUserInfo.DeviceLogin = true;
  STATE_MACHINE = LOGINED_STATE;
  sign_in_done();
}

private void sign_in_done(){
  NotificationCenter.DefaultCenter().PostNotification(this, "sign_in_sucess_deal");
  // WaitBtn is 0 or more only after player_has_login_check has started a login; otherwise no list
  // opens.
  if(WaitBtn >= 0) NotificationCenter.DefaultCenter().PostNotification(this, "server_select_change_server_btn_clicked");
  // Reset so that a later sign-in does not open the list again.
  WaitBtn = -1;
}

public virtual void set_all_to_no_login(Notification e){
  STATE_MACHINE = NO_LOGIN_STATE;
  SHUserInfo.NowPlatform = string.Empty;
  SHUserInfo.NowPlatformAccountId = string.Empty;
  SHUserInfo.sessionid = string.Empty;
}

//手机原生端登出
public virtual void ios_android_logout_done(){
  Bonjour.logout_opt(this, true, true);
}
}
