/*
 * Holds a string set through set_link; on_release and Main have empty bodies.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class TestLink : MonoBehaviour
{
  public string Link;

  public virtual void set_link(string _v)
  {
    this.Link = _v;
  }

  public virtual void on_release()
  {
  }

  public virtual void Main()
  {
  }
}
