/*
 * Caches the CrossServerWar_Data of CrossServerWar(Clone) in Awake, so that object must exist by
 * then; on release, asks it for the war prize matching Id.
 */
using System;
using UnityEngine;

[Serializable]
public class CrossServerWar_MyReward_Id : MonoBehaviour
{
    public int Id;
    private CrossServerWar_Data CSWJS;

    public CrossServerWar_MyReward_Id()
    {
    }

    public virtual void Awake()
    {
        this.CSWJS = ((CrossServerWar_Data)GameObject.Find("CrossServerWar(Clone)").GetComponent(typeof(CrossServerWar_Data)));
    }

    public virtual void on_release()
    {
        this.CSWJS.GetWarPrize(this.Id);
    }

    public virtual void Main()
    {
    }
}
