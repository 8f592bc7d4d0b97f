/*
 * Gold toggle button: each release flips gold_flag on the window, moves its own selection marker
 * to match, and redraws slot 1's level text.
 */
using System;
using Boo.Lang.Runtime;
using haxe;
using haxe.lang;
using UnityEngine;
using Array = System.Array;
using Enum = System.Enum;
using Math = System.Math;
using String = System.String;

[Serializable]
public class Bag_Reel_gold_Button_Down_RT : UnityEngine.MonoBehaviour
{
    private Bag_Reel_Accept my_Bag_Reel_Accept;

    public UnityEngine.Transform select_Trans;

    public Bag_Reel_gold_Button_Down_RT()
    {
    }

    public virtual void Awake()
    {
        // Needs the Bag_Reel object to exist when this Awake runs.
        this.my_Bag_Reel_Accept = (Bag_Reel_Accept) GameObject.Find("Bag_Reel").GetComponent("Bag_Reel_Accept");
    }

    public virtual void on_release()
    {
        // The flag is flipped first so that the marker and the redraw below both see the new
        // value.
        this.my_Bag_Reel_Accept.gold_flag = !this.my_Bag_Reel_Accept.gold_flag;
        if (this.my_Bag_Reel_Accept.gold_flag)
        {
            var z = (-0.08035183f);
            var v3 = this.select_Trans.transform.localPosition;
            v3.y = z;
            this.select_Trans.transform.localPosition = v3;
        }
        else
        {
            var z = (-30f);
            var v3 = this.select_Trans.transform.localPosition;
            v3.y = z;
            this.select_Trans.transform.localPosition = v3;
        }
        // Only slot 1's level text changes; the other slots keep their text.
        this.my_Bag_Reel_Accept.set_prop_leavel(this.my_Bag_Reel_Accept.gold_flag);
    }

    public virtual void Main()
    {
    }
}
