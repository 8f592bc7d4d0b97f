/*
 * Destroys its own GameObject timeOut seconds after Awake, one second by default. The delay is
 * fixed once Awake schedules it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

[Serializable()]
public class effect_animation : MonoBehaviour
{
		public float timeOut;
		
		public effect_animation()
		{
			timeOut = 1f;
		}
		
		public virtual void  Awake ()
		{
			Invoke("DestroyNow", timeOut);
		}
		
		public virtual void  DestroyNow ()
		{
			UnityEngine.Object.DestroyImmediate(this.gameObject);
		}
		
}
