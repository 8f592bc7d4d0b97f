/*
 * rebuild_text has an empty body, so calling it changes nothing on the object.
 */
using System;
using UnityEngine;

//文字描边：按本物体 TextMesh 的文字重画描边（描边是美术效果，这里只有文字本身）
[Serializable]
public class TextEffect : MonoBehaviour
{
public virtual void rebuild_text(){
}
}
