/*
 * Destroys its own game object immediately, timeOut seconds after Awake, by scheduling DestroyNow
 * with Invoke.
 */
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class Game_Leveup_Time : MonoBehaviour
{
	public float timeOut = 1.0f;
	
	public virtual void Awake ()
	{
		this.Invoke("DestroyNow", this.timeOut);
	}
	
	public virtual void  DestroyNow ()
	{
		Object.DestroyImmediate(((Component) this).gameObject);
	}
	
	public virtual void  Main ()
	{
	}
	
}
