/*
 * Acts as a scene singleton that maps color names to text materials and to Chinese color words,
 * and forwards recharge-type notifications. Awake sets the instance, OnDestroy clears it, and
 * Instance() falls back to the object tagged "Common".
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class Common_Param_function : MonoBehaviour
{
public Material[] Color_Material;

[NonSerialized]
public static Common_Param_function instance;

/// <summary>
/// Names match exactly and are case-sensitive; null or unknown names fall to the default, index 1,
/// the same material as "Blue". Indices reach 12, so Color_Material needs at least 13 entries.
/// </summary>
public virtual Material get_text_color(string _color){
  switch ( _color)
		{
			case "Green":
				return Color_Material[0];

			case "Blue":
				return Color_Material[1];

			case "Orange":
				return Color_Material[2];

			case "Purple":
				return Color_Material[3];
	     	
			case "Red":
				return Color_Material[4];
			
		    case "Yellow":
				return Color_Material[5];
			
			case "White":
				return Color_Material[7];
			
		    case "Gold":
				return Color_Material[8];
				
			case "Gray":
				return Color_Material[9];
			
			case "Brown":
				return Color_Material[10];
				
			case "Grey":
				return Color_Material[11];
				
		    case "White_Gold_Text":
				return Color_Material[12];
				
		    default:
				return Color_Material[1];
		}
}

/// <summary>
/// Any unlisted name, including null, yields the word for green.
/// </summary>
public virtual string get_color_chinese_text(string _color){
  switch ( _color)
		{
			case "Green":
				return "绿";
	     	
			case "Red":
				return "红";
				
			case "Purple":
				return "紫";
						
			case "White":
				return "白";
				
			case "Yellow":
				return "黄";
				
		    case "Orange":
				return "橙";
				
			case "Blue":
				return "蓝";
				
			case "Gold":
				return "金";
			
			case "Gray":
				return  "灰";
				
			case "Brown":
			    return "灰";
			
		    default:
				return "绿";
		}
}
//-------------------------------------------------------------------------------------------------------------------------

public virtual void Awake(){
instance=this;//每次Awake时将instance赋值成this。

NotificationCenter.DefaultCenter().AddObserver(this,"on_HxOpenRechargeType");

}

/// <summary>
/// The lookup requires an active object tagged "Common" that carries this component. The result
/// stays cached until OnDestroy.
/// </summary>
public static Common_Param_function Instance(){
if(instance==null)
instance=(Common_Param_function)GameObject.FindWithTag("Common").GetComponent("Common_Param_function");
return instance;
}


public virtual void OnDestroy(){
instance=null;//避免同一场景Common重复出现时判定出错
Bonjour.MainScenceOver(this);
}

/// <summary>
/// Only events whose EventThingsName equals "OpenParam" act. EventParam is passed on unchanged as
/// the pay type.
/// </summary>
public virtual void on_HxOpenRechargeType(Notification e){
  DynamicObject TempDynamicObject=(DynamicObject)e.data;
  if(RuntimeServices.EqualityOperator(Reflect.field(TempDynamicObject,"EventThingsName"),"OpenParam")){
     //打开相应的充值种类
    Bonjour.SetPayType(Reflect.field(TempDynamicObject,"EventParam"));
  }
}
}
