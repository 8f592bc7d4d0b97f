/*
 * Parses tagged text into size, color and plain text with line breaks, then can tell sibling
 * scripts that the text is ready for link backgrounds.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;

//彩色文字：<s:大小><c:颜色>文字 的格式，text 为去掉格式后显示的文字
[Serializable]
public class ColorTextMain : MonoBehaviour
{
public double MaxWidth;
public string text = string.Empty;
/// <summary>
/// Text set in the inspector; Start draws it only if nothing has set text yet.
/// </summary>
public string Text = string.Empty;
public string color = "ffffff";
public float size;

private bool if_create_link_back;
public bool TextChangeDynamic; //文字会在运行中更换

//文字高度：行数 × 字号
public float FontTotalHeight => (text.Split('\n').Length) * size;

//开始时画出面板上设好的 Text
public virtual void Start(){
  if(text == string.Empty && !string.IsNullOrEmpty(Text)) change_text(Text);
}

//为 true 时，文字生成后通知同一物体上的脚本生成点击背景（on_color_text_create_complete）
public virtual void set_if_create_link_back(bool _create){
  if_create_link_back = _create;
}

public virtual void change_text(string _text){
  // Each call rebuilds text from scratch, while size and color keep their last values unless a tag
  // changes them.
  text = string.Empty;
  // For example, "<s:24><c:ff0000>Hi<n>Yo" sets size 24, color ff0000 and text "Hi\nYo"; a stray
  // "<" that starts no tag is skipped.
  foreach(Match m in Regex.Matches(_text ?? string.Empty, @"<([scl]):([^>]*)>|<(n)>|([^<]+)")){
    // The size uses invariant culture, so "24.5" parses the same on every locale; a non-number
    // throws.
    if(m.Groups[1].Value == "s") size = float.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture);
    else if(m.Groups[1].Value == "c") color = m.Groups[2].Value;
    else if(m.Groups[3].Success) text += "\n";
    else text += m.Groups[4].Value;
  }
  if(if_create_link_back) SendMessage("on_color_text_create_complete", SendMessageOptions.DontRequireReceiver);
}
}
