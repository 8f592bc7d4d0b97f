/*
 * An empty behaviour: its Start, Update and Main do nothing.
 */
using UnityEngine;
using System;
using haxe.lang;

[Serializable]
public class Login_sign_Find_Passward : MonoBehaviour {
	public virtual void Start() {}
	
	public virtual void Update() {}
	
	public virtual void Main() {}
}
