/*
 * An empty component with no fields and no handlers, only an empty Main.
 */
using UnityEngine;
using haxe.lang;
using System;

[Serializable]
public class DanSoul_BtnNum : MonoBehaviour {
	public DanSoul_BtnNum(){
	}
	
	public virtual void  Main (){
	}
	
} // end DanSoul_BtnNum
