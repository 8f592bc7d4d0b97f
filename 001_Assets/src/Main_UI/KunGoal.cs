/*
 * Destroys every child of the given parent; Unity's Destroy takes effect at the end of the frame.
 */
using System;
using UnityEngine;

//场景物体的清理
[Serializable]
public class KunGoal
{
public static void delete_all(Transform _parent){
  foreach(Transform child in _parent)
    UnityEngine.Object.Destroy(child.gameObject);
}
}
