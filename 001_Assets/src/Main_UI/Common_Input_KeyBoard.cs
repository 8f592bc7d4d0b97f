/*
 * Keyboard input for account and password fields: text is cut to the length limit and shown only
 * once the keyboard finishes, masked for passwords.
 */
using System;
using UnityEngine;

//输入框（账号、密码）：键盘与 Common_Show_KeyBoard 相同，输完才显示；密码框只显示 *；也可由代码设定文字
[Serializable]
public class Common_Input_KeyBoard : Common_Show_KeyBoard
{
public bool IsPassword;

public Common_Input_KeyBoard(){
  // Default limit of 12 characters, which a value saved on the component replaces.
  MaxTextLength = 12;
}

public override void Update(){
  if(keyboard != null && keyboard.done){
    string _text = keyboard.text.Length > MaxTextLength ? keyboard.text.Substring(0, MaxTextLength) : keyboard.text;
    // Clearing the keyboard stops this from running again on later frames.
    keyboard = null;
    set_string_keyboard(_text);
  }
}

public virtual void set_string_keyboard(string _text){
  // A null string becomes empty, so the mask and length stay valid.
  InputString = _text ?? string.Empty;
  ((TextMesh)InputShowText.GetComponent("TextMesh")).text = IsPassword ? new string('*', InputString.Length) : InputString;
}
}
