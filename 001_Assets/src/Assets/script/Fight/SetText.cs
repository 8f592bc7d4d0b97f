/*
 * Sets the text of the TextMesh on this same game object to the given string.
 */
using UnityEngine;

[System.Serializable]
public class SetText : MonoBehaviour {

	public virtual void set_text ( string _v  ){
		
		
		(GetComponent(typeof(TextMesh)) as TextMesh).text = _v;
	}
}
