/*
 * Places an arrow icon at one of two local positions, 0 picking the first and any other value the
 * second, then shows its first child mesh.
 */
using UnityEngine;

[System.Serializable]
public class ArrawIcon : MonoBehaviour {
	public virtual void init(int _dir){
		if(_dir == 0){
			transform.localPosition = new Vector3(0.3564903f,0.9150043f,0.1f);
		}else{
			transform.localPosition = new Vector3(-0.22f,0.4f,0.1f);
		}
		
		((MeshRenderer)((((MeshRenderer)((Component)transform).GetComponentInChildren(typeof(MeshRenderer))) as MeshRenderer) as MeshRenderer)).renderer.enabled = true;
	}
	public virtual void Main(){}
}
