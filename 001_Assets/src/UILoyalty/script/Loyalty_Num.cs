/*
 * Holds one integer, num, which Loyalty_Init seeds while it is zero.
 */
using UnityEngine;
using System;
using haxe.lang;

[Serializable]
public class Loyalty_Num : MonoBehaviour {
	public int num;
	
	public virtual void Main() {}
}
