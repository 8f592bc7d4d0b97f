/*
 * Toggles the tick in the popup's select box on each release by flipping the tick's MeshRenderer
 * enabled flag. MyServant_Explain_Button saves that flag as Tip.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable]
public class MyServant_Explain_SelectBox : UnityEngine.MonoBehaviour
{
	public virtual void  on_release (){
		// The tick is looked up as a sibling of this object under the shared parent.
		UnityEngine.Transform  tick = this.transform.parent.Find("MyServant_Explain_Tick");
		if (((UnityEngine.MeshRenderer)tick.GetComponent(typeof(UnityEngine.MeshRenderer))).renderer.enabled){
			((UnityEngine.MeshRenderer)tick.GetComponent(typeof(UnityEngine.MeshRenderer))).renderer.enabled = false;
		}
		else{
			((UnityEngine.MeshRenderer)tick.GetComponent(typeof(UnityEngine.MeshRenderer))).renderer.enabled = true;
		}
	}
	
	public virtual void  Main (){}
}
