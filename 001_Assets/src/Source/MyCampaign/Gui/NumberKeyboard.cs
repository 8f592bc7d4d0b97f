/*
 * Opens a numeric on-screen keyboard on release and copies its text into a TextMesh each frame,
 * cut to MaxTextLength. When the keyboard reports done, the shown text becomes InputString and the
 * keyboard is dropped. IfClearText decides whether editing starts from the previous InputString or
 * from empty.
 */
using System;
using UnityEngine;

[Serializable]
public class NumberKeyboard : MonoBehaviour
{
	public virtual void Main()
	{
	}
	
	public GameObject InputShowText;
	
	[NonSerialized]
	TextMesh InputShowTextMesh;
	
	public bool IfClearText;
	
	public int MaxTextLength = 10;
	
	public string InputString = string.Empty;
	
	public TouchScreenKeyboard keyboard;
	
	public virtual void Start()
	{
		InputShowTextMesh = (TextMesh)InputShowText.GetComponent("TextMesh");
	}
	
	public virtual void Update()
	{
		if (keyboard != null)
		{
			if (keyboard.text.Length > MaxTextLength)
			{
				// Example: with MaxTextLength 10, twelve typed characters show only the first ten,
				// and that shortened text is what InputString receives.
				InputShowTextMesh.text = keyboard.text.Substring(0, MaxTextLength);
			} 
			else
			{
				InputShowTextMesh.text = keyboard.text;
			}
			
			if (keyboard.done)
			{
				InputString = InputShowTextMesh.text;
				keyboard = null;
			}
		}
	}
	
	public virtual void on_release()
	{
		if (!IfClearText)
		{
			keyboard = TouchScreenKeyboard.Open(InputString, TouchScreenKeyboardType.NumberPad);
		} 
		else
		{
			keyboard = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.NumberPad);
		}
	}
	
	
}
