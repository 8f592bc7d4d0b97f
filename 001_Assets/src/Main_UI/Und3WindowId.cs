using System;

//全局窗口标识：当前窗口 id 与上一个窗口 id、上一个点击层级
[Serializable]
public class Und3WindowId
{
//充值窗口的 id（名字照充值界面的写法）
public enum WIN_IDs { _ID_ING_注離렀챛 = 79, _ID_ING_借窟뒈路 = 79 }

private static int WIN_id;
private static int WIN_old_id;
private static int WIN_old_layer;

//SetId(上一个 id, 当前 id)
public static void SetId(int _old_id, int _id){
  WIN_old_id = _old_id;
  WIN_id = _id;
}

//打开窗口：记下当前的点击层级和 id，窗口以自己的 id 作点击层级（从哪个层级打开都能点）
public static void SetLayer(int _layer, int _id){
  WIN_old_layer = _layer;
  WIN_id = _id; //上一个 id 仍是打开它的窗口（Create_Perfab 记下的），关闭时回到它
  ClickLayer.NowClickLayer = _id;
}

public static int Get_WIN_id(){
  return WIN_id;
}

public static int Get_WIN_old_id(){
  return WIN_old_id;
}

public static int Get_WIN_old_layer(){
  return WIN_old_layer;
}
}
