/*
 * Attachable Unity component exposing an on_release hook that does nothing unless overridden.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript;
using UnityScript.Lang;
using haxe.lang;
using UnityEngine;

[Serializable]
public class MainPeopleEvent : MonoBehaviour
{
    public virtual void on_release()
    {
    }
}
