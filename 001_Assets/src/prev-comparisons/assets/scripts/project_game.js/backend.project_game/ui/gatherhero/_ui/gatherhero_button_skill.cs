/*
 * On release, reads the text of the TextMesh on SkillNameText, which Awake caches, and broadcasts
 * it as the skill to show. It then broadcasts "gather_hero_on_up_tip_btn_clicked" with
 * "SkillShow".
 */
using System;

[System.Serializable]
public class GatherHero_Button_Skill : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform SkillNameText;
    private UnityEngine.TextMesh SkillName;
    
    public GatherHero_Button_Skill() : 
            base()
    {
    }
    
    public virtual void Awake()
    {
        this.SkillName = ((UnityEngine.TextMesh)this.SkillNameText.GetComponent(typeof(UnityEngine.TextMesh)));
    }
    
    public virtual void on_release()
    {
        // The skill name is posted first, before the request to show the tip.
        NotificationCenter.DefaultCenter().PostNotification(this, "gather_hero_set_skill_wish_to_show", this.SkillName.text);
        NotificationCenter.DefaultCenter().PostNotification(this, "gather_hero_on_up_tip_btn_clicked", "SkillShow");
    }
}
