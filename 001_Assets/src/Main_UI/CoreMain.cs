/*
 * Bridges an HxMain instance to Unity. Awake registers notification observers, and a
 * main_internal_event that marks the single readiness slot starts main_init. main_init creates
 * main, logs in, initialises it, and after one second fixes the camera and starts music. From then
 * on, Update ticks main each frame, and event, data and php traffic flows in and out through
 * NotificationCenter. The handlers that take incoming traffic assume main_init has already created
 * main.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using System.Collections;
using Boo.Lang;
using System.Collections.Generic;
using UnityScript.Lang;
using haxe.lang;

[Serializable]
public class CoreMain : MonoBehaviour
{
private HxMain main;
public int[] main_acess=new int[1];
public Acess acc;
private bool IsStartYeild;
public virtual void main_set_acess(int _num,int flag){
  main_acess[_num]=flag;
}
/// <summary>
/// The flags in main_acess are summed; with one slot, this is true only when slot 0 holds exactly
/// 1.
/// </summary>
private bool main_check_length(){
  int _num=0;
  int _v=0;
  while(_num<1){
    _v += main_acess[_num];
    _num ++;
  }
return _v==1?true:false;
}
public virtual void Awake(){
ClickLayer.NowClickLayer=0; //用于区分点击层级回城和杂交层级

Und3WindowId.SetId(0,1);  //设置一个全局的window地图层级

NotificationCenter.DefaultCenter().AddObserver(this,"main_on_event");//添加一个安卓端事件接受
NotificationCenter.DefaultCenter().AddObserver(this,"main_data_event");//添加一个安卓端
NotificationCenter.DefaultCenter().AddObserver(this,"main_internal_event");
NotificationCenter.DefaultCenter().AddObserver(this,"main_php_in");
}

public virtual IEnumerator main_init(){
  //进入游戏Main加载之前，先播一个背景音乐,（各个场景背景音乐的选择是随机的）
  UnityScript.Lang.Array _SoundList=new UnityScript.Lang.Array(new object[]{ESoundAndMusic.Scence_1,ESoundAndMusic.Scence_2,ESoundAndMusic.Scence_3});
  // Random.value lies in 0..1, so scaling by 2.9 and truncating gives 0, 1 or 2, always a valid
  // index into the three sounds. For example, 0.7 gives 2.03, which becomes 2.
  int _randIndex=(int)(UnityEngine.Random.value*2.9f);
  // main and its back-reference must exist before Login_in, which calls main.Login_in. Login data
  // is supplied before init.
  main=new HxMain();
  main.MainMc=this;
  Login_in();  
  main.init();
  
  //设置黑幕渐隐消失：
  yield return new WaitForSeconds(1);
  NotificationCenter.DefaultCenter().PostNotification(this,"onAutoFixCamera",null);
  
  //第一次进入触控打开背景音乐播放
  NotificationCenter.DefaultCenter().PostNotification(this,"on_audio_play",_SoundList[_randIndex]);
  
  // From here on, event_out_asyn posts through a coroutine instead of synchronously.
  IsStartYeild=true;
}

public virtual void Update(){
  if(System.Object.ReferenceEquals(main,null)){
  return;
  }
  main.every_frame();
}

//用于外部事件监听
public virtual void main_on_event(Notification e){
   main.event_in(e.data); 
}
//用于外部数据监听
public virtual void main_data_event(Notification e){
   main.data_in(e.data); 
}

public virtual void main_internal_event(Notification e){
  // e.data is unboxed as the slot index. Each such notification re-checks readiness, so another
  // one for slot 0 starts main_init again.
  main_set_acess(RuntimeServices.UnboxInt32(e.data),1);
  if(main_check_length()){
  StartCoroutine_Auto(main_init());
}
}

public virtual void event_out(DynamicObject _v){
NotificationCenter.DefaultCenter().PostNotification(this,"on_event_out",_v);
}
public virtual void event_out_asyn(DynamicObject _v){
  if(IsStartYeild)
  StartCoroutine_Auto(NotificationCenter.DefaultCenter().AsynPostNotification(this,"on_event_out",_v));
  else
  NotificationCenter.DefaultCenter().PostNotification(this,"on_event_out",_v);
}

/// <summary>
/// This reads synchronously and hands the result straight back to main, whereas data_out_asyn goes
/// through the on_data_out listener.
/// </summary>
public virtual void data_out(DynamicObject _v){
DynamicObject _return_data=Sql_SH_Read_Write.Sql_SH_read(_v);
main.data_in(_return_data);
}

public virtual void data_out_asyn(DynamicObject _v){
StartCoroutine_Auto(NotificationCenter.DefaultCenter().AsynPostNotification(this,"on_data_out",_v));
}


public virtual void main_php_in(Notification e){
  main.php_in(e.data);
}

public virtual void main_php_out(string _v){
  //通知安卓向服务器发数据
  NotificationCenter.DefaultCenter().PostNotification(this,"send_php",_v);
}

public virtual void print_t(string _v){
}


//加入此函数用于iOS 
public virtual void main_php_out_www(string _link,DynamicObject _return_msg){
StartCoroutine(get_php_data_1002(_link,_return_msg));
}

/// <summary>
/// The request is polled until it finishes or fails. A network error or a nonzero ServerData.code
/// posts a reconnect tip. On success, the whole parsed response becomes EventParam of _return_msg,
/// which is posted as main_on_event and so reaches main.event_in.
/// </summary>
private IEnumerator get_php_data_1002(string _link,DynamicObject _return_msg){
WWW  www=new WWW(_link);
while(!www.isDone && www.error==null)
yield return www;
if(www.error!=null){
//网络出现错误
DynamicObject _send_data1=new DynamicObject();
Reflect.setField(_send_data1,"Title","您的网络出现异常,请重新进入游戏!");
Reflect.setField(_send_data1,"BtnText","确定");
NotificationCenter.DefaultCenter().PostNotification(this,"reconnect_server_show_tip_by_text",_send_data1);
}else{//网络正常加载
string _result=WWW.UnEscapeURL(www.text);
DynamicObject _data1=(DynamicObject)haxe.Json.parse(_result);
DynamicObject _server_data=(DynamicObject)Reflect.field(_data1,"ServerData");
int _code=RuntimeServices.UnboxInt32(Reflect.field(_server_data,"code"));
if(_code==0){
DynamicObject _data=(DynamicObject)haxe.Json.parse(_result);
Reflect.setField(_return_msg,"EventParam",_data);
NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",_return_msg);
}else{
//网络出现错误
DynamicObject _send_data=new DynamicObject();
Reflect.setField(_send_data,"Title","您的网络出现异常,请重新进入游戏!");
Reflect.setField(_send_data,"BtnText","确定");
NotificationCenter.DefaultCenter().PostNotification(this,"reconnect_server_show_tip_by_text",_send_data);
}
}
}

/// <summary>
/// The account, user id and stored wing-visibility setting are packed into one object for main.
/// </summary>
public virtual void Login_in(){
  DynamicObject login_data=new DynamicObject();
  Reflect.setField(login_data,"account",SHUserInfo.UserName);
  Reflect.setField(login_data,"userId",SHUserInfo.UserId);
  Reflect.setField(login_data,"showWing",soulchange_wing_showHide.read_file());
  
  
  main.Login_in(login_data);
}
}
