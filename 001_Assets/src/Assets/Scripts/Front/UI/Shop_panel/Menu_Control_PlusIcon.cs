/*
 * Places the plus icon at a fixed local offset and hides it until a collapse shows it.
 */
using UnityEngine;

[System.Serializable]
public class PlusIcon : MonoBehaviour {
	public virtual void init (){
		transform.localPosition = new Vector3(0.75f,0,0.1f);
		transform.renderer.enabled = false;
	}
	public virtual void Main(){}
}
