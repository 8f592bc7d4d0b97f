/*
 * Registers this object with xCamera once for each tag listed in tagName at Awake; an empty list
 * registers nothing.
 */
using UnityEngine;
using UnityScript.Lang;

public class CameraNotify : MonoBehaviour
{
	public string[] tagName;
	
	public virtual void  Awake()
	{
		tagAdd();
	}
	
	public virtual void  tagAdd(){
		for (int tempNum = 0; tempNum < tagName.Length; tempNum++){
		  xCamera.instance().Add(gameObject, tagName[tempNum]);
		}
	}
	
	public virtual void Main()
	{
	}
}
