/*
 * Listens for on_data_out. For EventNode "Sql_Read_Write", it runs the SQL read and posts the
 * result as main_data_event, which CoreMain passes to main.data_in. Other nodes are ignored.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using haxe.lang;

[Serializable]
public class DataOut : MonoBehaviour
{
public virtual void Awake(){
  NotificationCenter.DefaultCenter().AddObserver(this,"on_data_out");
}

public virtual void on_data_out(Notification e){
  DynamicObject o=(DynamicObject)e.data;
  if(RuntimeServices.EqualityOperator(Reflect.field(o,"EventNode"),"Sql_Read_Write")){
    DynamicObject _data=Sql_SH_Read_Write.Sql_SH_read(o);
    NotificationCenter.DefaultCenter().PostNotification(this,"main_data_event",_data);
  }
}

//程序退出时，关闭连接
public virtual void OnApplicationQuit(){
  NotificationCenter.DefaultCenter().AddObserver(this,"dis_connect_server");
}
}
