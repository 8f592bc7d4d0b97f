/*
 * Writes "ver " plus SHUserInfo.GameVersion into the TextMesh on this object once, at Awake.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Server_Scene_Version_Code : MonoBehaviour {
	
	public virtual void Awake() {
		TextMesh tempString;
		tempString = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
		tempString.text = (RuntimeServices.op_Addition("ver ", SHUserInfo.GameVersion));
	}
	
}
