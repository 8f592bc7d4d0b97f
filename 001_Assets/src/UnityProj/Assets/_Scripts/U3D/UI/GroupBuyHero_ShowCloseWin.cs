/*
 * Shows or hides the hero purchase dialog in response to on_GroupBuyHeroShowClose notifications.
 * Show sets the click layer to 2 and plays the show animation. Hide plays the hide animation and
 * then removes the dialog. Other names are ignored.
 */
using System;
using ArrayList = System.Collections.ArrayList;
using Hashtable = System.Collections.Hashtable;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class GroupBuyHero_ShowCloseWin : MonoBehaviour
{
public virtual void  Awake (){
NotificationCenter.DefaultCenter().AddObserver(this, "on_GroupBuyHeroShowClose");
}

public virtual IEnumerator  on_GroupBuyHeroShowClose (Notification e){
object eventName = Reflect.field(e.data, "EventThingsName");
if (RuntimeServices.EqualityOperator(eventName, "Show"))
{
ClickLayer.NowClickLayer = 2;
animation.Play("Windows_Show");
}
else
{
if (RuntimeServices.EqualityOperator(eventName, "Hide"))
{
animation.Play("Windows_Hide");
// The hide step waits one clip length before restoring click layer 1 and destroying the parent
// object, so the animation is not cut short.
yield return new WaitForSeconds(animation.clip.length);
ClickLayer.NowClickLayer = 1;
Destroy(transform.parent.gameObject);
}
}
}

public virtual void  Main (){
}
}
