/*
 * Static fields shared across the process: login identity, platform account and session ids,
 * server addresses and port, request codes and login flags. The login state machine fills the
 * platform and session fields and clears them again.
 */
using System;

//当前用户、平台与服务器信息
[Serializable]
public class SHUserInfo
{
public static string UserName = string.Empty;
public static int UserId;
public static string NowPlatform = string.Empty;
public static string NowPlatformAccountId = string.Empty;
public static string NowPlatformServerId = string.Empty;
public static string sessionid = string.Empty;
/// <summary>
/// Stays -1 until a login id is assigned.
/// </summary>
public static int Game_Login_id = -1;
public static bool DeviceLogin = true;
public static bool JumpChangeRole;
public static bool LowMem;
public static string GameVersion = string.Empty;
public static string GameLastServerId = string.Empty;
public static float NowBgMusicVolumn = 1;

public static string MAIN_SERVER_LINK = string.Empty;
public static string php_login_charge = string.Empty;
public static string TokenCheckURL = string.Empty;
public static string PHP_LINK = string.Empty;
public static string SERVER_LINK = string.Empty;
public static int SERVER_PORT;
public static string ServerListCode = "1000";
public static string CreateRoleCode = "1001";
public static bool IsOnlyChat; //聊天页：只看玩家的聊天（不看系统消息）
public static string AppServerType = string.Empty; //跨服战请求的 app（游戏服务端的类型）
}
