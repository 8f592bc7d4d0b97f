using System;
using UnityEngine;

//输入框（账号、密码）：点击打开键盘，输完后把文字存到 InputString；密码框只显示 *
[Serializable]
public class Common_Input_KeyBoard : MonoBehaviour
{
public GameObject InputShowText;
public bool IfClearText;
public bool IsPassword;
public int MaxTextLength = 12;
public string InputString = string.Empty;
public TouchScreenKeyboard keyboard;

public virtual void Update(){
  if(keyboard != null && keyboard.done){
    string _text = keyboard.text.Length > MaxTextLength ? keyboard.text.Substring(0, MaxTextLength) : keyboard.text;
    keyboard = null;
    set_string_keyboard(_text);
  }
}

public virtual void on_release(){
  keyboard = TouchScreenKeyboard.Open(IfClearText ? string.Empty : InputString, TouchScreenKeyboardType.Default);
}

public virtual void set_string_keyboard(string _text){
  InputString = _text ?? string.Empty;
  ((TextMesh)InputShowText.GetComponent("TextMesh")).text = IsPassword ? new string('*', InputString.Length) : InputString;
}
}
