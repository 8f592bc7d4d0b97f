using System;
using haxe.lang;

// Array helpers for the screens' scripts (UnityScript can't index a Haxe array by itself).
public class HxArray : haxe.lang.HxObject
{
    public HxArray(haxe.lang.EmptyObject empty) {}

    // An array that a screen reads child by child.
    public HxArray(object _arr)
    {
        this.arr = ((global::Array) (_arr) );
    }

    public global::Array arr;

    public virtual object Child(int _index)
    {
        return this.arr[_index];
    }

    public static int getLength(global::Array _arr)
    {
        return _arr.length;
    }

    public static object getChildByIndex(global::Array _arr, int _index)
    {
        return _arr[_index];
    }

    public static int getLength(UnityScript.Lang.Array _arr)
    {
        return _arr.length;
    }

    public static object getChildByIndex(UnityScript.Lang.Array _arr, int _index)
    {
        return _arr[_index];
    }
}
