/*
 * Holds a wing's id and sprite tile coordinates as inspector fields; WingId starts empty.
 */
using System;
using UnityEngine;
using haxe.lang;

[Serializable]
public class Wing_ItemList_Wing_Info : MonoBehaviour {

	public string WingId;
	public int WingPointX;
	public int WingPointY;
	
	public Wing_ItemList_Wing_Info()
	{
		this.WingId = string.Empty;
	}
	
	public virtual void Main() {}
}
