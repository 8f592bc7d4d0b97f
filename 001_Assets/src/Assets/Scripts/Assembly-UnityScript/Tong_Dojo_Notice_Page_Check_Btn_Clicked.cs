/*
 * Toggles the CheckObj renderer on each release, so two releases leave it as it was.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class Tong_Dojo_Notice_Page_Check_Btn_Clicked : UnityEngine.MonoBehaviour
{
    public Tong_Dojo_Notice_Page_Check_Btn_Clicked()
    {
    }
    public UnityEngine.GameObject CheckObj;
    public virtual void on_release() => CheckObj.renderer.enabled = ! CheckObj.renderer.enabled;
}
