/*
 * Holds the hero record for one list entry. create_item sets it, and GroupBuy_Button reads it when
 * that entry's buttons are used.
 */
using System;
using ArrayList = System.Collections.ArrayList;
using Hashtable = System.Collections.Hashtable;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class GroupBuyItem : MonoBehaviour
{
    public DynamicObject HeroItemInfo;

    public virtual void Main()
    { }
}
