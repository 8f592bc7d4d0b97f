/*
 * Edits the chat input through the on-screen keyboard. A tap opens it with the current text, and
 * Update copies the result back once editing is done.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using Boo.Lang.Runtime;

[Serializable()]
public class Chat_Page_Show_KeyBoard : MonoBehaviour
{
    public GameObject InputShowText;
    TextMesh InputShowTextMesh;
    public TouchScreenKeyboard keyboard;

    public	virtual	void	Start () {
	    InputShowTextMesh = InputShowText.GetComponent<TextMesh>();
	}

    public	virtual	void	Update () {	
            if (keyboard != null && keyboard.done)
            {
                // Keeps at most 50 characters, so a 60-character entry shows its first 50.
                if (keyboard.text.Length > 50)
                    InputShowTextMesh.text = keyboard.text.Substring(0, 50);
                else
                    InputShowTextMesh.text = keyboard.text;
                // Clearing the keyboard makes the text copy happen only once per opening.
                keyboard = null;
            }
	}
	public  virtual 	void 	on_release () {
        keyboard = TouchScreenKeyboard.Open(InputShowTextMesh.text, TouchScreenKeyboardType.NamePhonePad);
	}
}
