/*
 * Makes a group of tab-like buttons behave as a single selection. Releasing a button while
 * OnReleaseJudge is true posts its TipType under "on_tip_type_btn_clicked". Every instance
 * registered for that name compares the posted type with its own. The matching button switches to
 * its clicked look, and all others return to the normal look.
 */
using UnityEngine;
using System;

[Serializable]
public class Tip_Btn_Click : MonoBehaviour
{
    /// <summary>
    /// Key compared with the posted string, so buttons that share a TipType light up together; it
    /// defaults to the empty string.
    /// </summary>
    public string TipType;
    public GameObject BtnClicked;
    public GameObject BtnText;
    private TextMesh BtnTextMesh;
    public bool BtnIsClicked;
    public bool OnReleaseJudge;
    private Common_Param_function Common_param_function;

    public Tip_Btn_Click()
    {
        this.TipType = string.Empty;
        this.OnReleaseJudge = true;
    }

    public virtual void Awake()
    {
        this.BtnTextMesh = ((TextMesh)this.BtnText.GetComponent("TextMesh"));
        NotificationCenter.DefaultCenter().AddObserver(this, "on_tip_type_btn_clicked");
        this.Common_param_function = Common_Param_function.Instance();
    }

    public virtual void on_release()
    {
        // When this is false, the release posts nothing and no button in the group changes.
        if (this.OnReleaseJudge)
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "on_tip_type_btn_clicked", this.TipType);
        }
    }

    public virtual void on_tip_type_btn_clicked(Notification e)
    {
        var recieve = (string)e.data;
        // Matching button: White_Gold_Text material, BtnClicked shown, own renderer hidden,
        // BtnIsClicked true; every other observer gets the Brown material and the reverse
        // visibility.
        if ((recieve) == this.TipType)
        {
            this.BtnTextMesh.renderer.material = this.Common_param_function.get_text_color("White_Gold_Text");
            this.BtnClicked.renderer.enabled = true;
            this.gameObject.renderer.enabled = false;
            this.BtnIsClicked = true;
        }
        else
        {
            this.BtnTextMesh.renderer.material = this.Common_param_function.get_text_color("Brown");
            this.BtnClicked.renderer.enabled = false;
            this.gameObject.renderer.enabled = true;
            this.BtnIsClicked = false;
        }
    }
}
