/*
 * Holds build-order scene numbers and the scene currently entered, starting at the logo scene.
 */
using System;

//场景编号（Build 顺序）与当前所在场景
[Serializable]
public class Game_Scence_Info
{
public static int LogoScenceNum = 0;
public static int LoadingScenceNum = 1;
public static int ServerSelectScenceNum = 2;
public static int CreateRoleOpenScenceNum = 3;
public static int GameMainScenceNum = 4;

/// <summary>
/// Updated by GameStart.load_scence_from_main_scence for every scene except the loading scene.
/// </summary>
public static int now_scence = LogoScenceNum;
public static int GameNowScence{ get{ return now_scence; } }

public static bool is_in_main_scence(){
  return now_scence == GameMainScenceNum;
}
}
