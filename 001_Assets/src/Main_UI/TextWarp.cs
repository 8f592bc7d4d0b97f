/*
 * Cuts or_text into fixed chunks of LineLength characters joined by newlines; 45 characters with
 * LineLength 20 give lines of 20, 20 and 5.
 */
using System;
using UnityEngine;

//自动换行文字：把 or_text 按每行字数排进本物体的 TextMesh
[Serializable]
public class TextWarp : MonoBehaviour
{
public string or_text = string.Empty;
public int LineLength = 20;
public float warp_len;

public virtual void fomat_text(){
  string _result = string.Empty;
  for(int i = 0; i < or_text.Length; i += LineLength)
    _result += (i > 0 ? "\n" : string.Empty) + or_text.Substring(i, System.Math.Min(LineLength, or_text.Length - i));
  ((TextMesh)GetComponent("TextMesh")).text = _result;
}
}
