/*
 * Destroys its own game object 0.8 seconds after it starts, so text set through change_text shows
 * only briefly.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RoundTextControl : MonoBehaviour {

	public Transform TextureMc;
	

	public virtual IEnumerator Start (){
			yield return new WaitForSeconds(0.8f);
			Destroy(gameObject);
	}
	
	public virtual void change_text ( string _v  ){
		
		(TextureMc.GetComponent(typeof(TextMesh)) as TextMesh).text = _v;
	}
}
