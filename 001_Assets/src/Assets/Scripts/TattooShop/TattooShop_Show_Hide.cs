/*
 * Plays the window's show or hide animation on notification. After hiding, it waits for the clip
 * to finish, destroys the parent window object and, unless the window id is 7, sets the window id
 * and restores the stored turn object and its particle effect.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class TattooShop_Show_Hide : MonoBehaviour
{
  private Transform Tattoo_turn_T;

  public virtual void Awake()
  {
    NotificationCenter.DefaultCenter().AddObserver((object) this, "on_HxTattooShop_Show_Hide");
  }

  public virtual IEnumerator on_HxTattooShop_Show_Hide(Notification e)
  {
    // Tattoo_turn_T keeps the last non-null EventParam, so the Hide branch depends on one having
    // been sent.
    if (!object.Equals(Reflect.field(e.data, "EventParam"), (object) null))
      this.Tattoo_turn_T = Reflect.field(e.data, "EventParam") as Transform;
    object property = Reflect.field(e.data, "EventThingsName");
    if (object.Equals(property, (object) "Show"))
    {
      this.animation.Play("Windows_Show");
    }
    else if (object.Equals(property, (object) "Hide"))
    {
      this.animation.Play("Windows_Hide");
      // Destruction waits the full clip length so the hide animation plays out first.
      yield return new WaitForSeconds(this.animation["Windows_Hide"].clip.length);
      UnityEngine.Object.DestroyImmediate(this.transform.parent.gameObject);
      if (Und3WindowId.Get_WIN_id() != 7)
      {
        Und3WindowId.SetId(Und3WindowId.Get_WIN_id(), 14);
        Vector3 position = this.Tattoo_turn_T.position;
        position.y = 0;
        this.Tattoo_turn_T.position = position;
        Transform turn_bg_effect = this.Tattoo_turn_T.Find("Tattoo_turn/Tattoo_turn_fuwen_effect");
        ParticleRenderer turn_p = (ParticleRenderer) turn_bg_effect.GetComponent(typeof (ParticleRenderer));
        turn_p.renderer.enabled = true;
      }
    }
  }

  public virtual void Main()
  {
  }
}
