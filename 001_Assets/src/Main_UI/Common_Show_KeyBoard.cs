using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Common_Show_KeyBoard : MonoBehaviour
{
public GameObject InputShowText;
private TextMesh InputShowTextMesh;
public bool IfClearText;
public int MaxTextLength=10;

public string InputString=string.Empty;

/// <summary>
/// Caches the TextMesh that Update writes into.
/// </summary>
public virtual void Start(){
  InputShowTextMesh=(TextMesh)InputShowText.GetComponent("TextMesh");
}

public TouchScreenKeyboard keyboard;
public virtual void Update(){
  //处理多余的不显示
	if(!RuntimeServices.EqualityOperator(keyboard, null)){
		// Display is capped at MaxTextLength; with 10, typed "abcdefghijkl" shows "abcdefghij",
		// and that truncated text becomes InputString.
		if(keyboard.text.Length>MaxTextLength)
		InputShowTextMesh.text=keyboard.text.Substring(0,MaxTextLength);
		else
		InputShowTextMesh.text=keyboard.text;
		// Nulling keyboard stops polling until on_release opens another.
		if(keyboard.done){
			//传值
			InputString=InputShowTextMesh.text;
			keyboard=null;
		}
	}

}

public virtual void on_release(){
  // Reopens with the last InputString unless IfClearText asks for an empty start.
  if(!IfClearText)
  keyboard=TouchScreenKeyboard.Open(InputString,TouchScreenKeyboardType.NamePhonePad);
  else
  keyboard=TouchScreenKeyboard.Open (string.Empty,TouchScreenKeyboardType.NamePhonePad);
}
}
