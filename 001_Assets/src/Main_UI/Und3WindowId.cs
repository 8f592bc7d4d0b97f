using System;

//全局窗口标识：当前窗口 id 与上一个窗口 id
[Serializable]
public class Und3WindowId
{
private static int WIN_id;
private static int WIN_old_id;

public static void SetId(int _id, int _old_id){
  WIN_id = _id;
  WIN_old_id = _old_id;
}

public static int Get_WIN_id(){
  return WIN_id;
}
}
