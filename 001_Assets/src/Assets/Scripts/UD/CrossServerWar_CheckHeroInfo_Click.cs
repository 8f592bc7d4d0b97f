/*
 * On release, looks up the CrossServerWar_Data on the CrossServerWar(Clone) object again and
 * requests player info for this object's uid.
 */
using System;
using UnityEngine;

[Serializable]
public class CrossServerWar_CheckHeroInfo_Click : MonoBehaviour
{
    public string uid;
    private CrossServerWar_Data CSWD_JS;

    public CrossServerWar_CheckHeroInfo_Click()
    {
    }

    public virtual void on_release()
    {
        this.CSWD_JS = ((CrossServerWar_Data)GameObject.Find("CrossServerWar(Clone)").GetComponent(typeof(CrossServerWar_Data)));
        this.CSWD_JS.RequestPlayerInfo(this.uid);
    }

    public virtual void Main()
    {
    }
}
