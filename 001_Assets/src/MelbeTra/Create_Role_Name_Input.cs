/*
 * Lets a touch screen keyboard edit a name: on_release opens it, and once it reports done, Update
 * truncates the text to MaxLen characters, shows it on a TextMesh and keeps it in InputString.
 */
using UnityEngine;

using haxe.lang;


public class Create_Role_Name_Input : MonoBehaviour
{
	private TextMesh InputShowTextMesh;

	public TouchScreenKeyboard keyboard;

	public GameObject InputShowText;

	public bool IfClearText;

	public int MaxLen = 10;

	public string InputString = string.Empty;

	
	
	public virtual void  Start()
	{
		InputShowTextMesh = (TextMesh) InputShowText.GetComponent("TextMesh");
		
		
	}
	
	//Update is called once per frame
	public virtual void  Update()
	{
		if (keyboard != null && keyboard.done)
		{
			if (keyboard.text.Length > MaxLen)
			{
				// With MaxLen 10, a 14-character entry keeps only its first 10 characters.
				InputShowTextMesh.text   = keyboard.text.Substring(0, MaxLen);
			}
			else
			{
				InputShowTextMesh.text   = keyboard.text;
			}
			InputString = InputShowTextMesh.text;
			
			// Dropping the reference stops the finished text being applied again on every later
			// frame.
			keyboard = null;
		}
		
	}
	
	public virtual void  on_release()
	{
		if (!IfClearText)
		{
			keyboard = TouchScreenKeyboard.Open(InputString, TouchScreenKeyboardType.NamePhonePad);
		}
		else
		{
			// Opens empty rather than prefilled with the current name.
			keyboard = TouchScreenKeyboard.Open("", TouchScreenKeyboardType.NamePhonePad);
		}
		
	}
	
	public virtual void Main()
	{
	}
}
