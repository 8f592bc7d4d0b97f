/*
 * Holds one activity entry's data for a list row. Activity_CreateList sets it and Activity_Button
 * reads it.
 */
using UnityEngine;
public class Activity_Item : MonoBehaviour{
	public haxe.lang.DynamicObject ActivityInfo ;
	public virtual void Main(){}
}
