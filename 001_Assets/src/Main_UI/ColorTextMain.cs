using System;
using System.Text.RegularExpressions;
using UnityEngine;

//彩色文字：<s:大小><c:颜色>文字 的格式，text 为去掉格式后显示的文字
[Serializable]
public class ColorTextMain : MonoBehaviour
{
public double MaxWidth;
public string text = string.Empty;
public string color = "ffffff";
public float size;

public virtual void change_text(string _text){
  text = string.Empty;
  foreach(Match m in Regex.Matches(_text ?? string.Empty, @"<([sc]):([^>]*)>|([^<]+)")){
    if(m.Groups[1].Value == "s") size = float.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture);
    else if(m.Groups[1].Value == "c") color = m.Groups[2].Value;
    else text += m.Groups[3].Value;
  }
}
}
