/*
 * Drives one chapter tab in the gather-hero chapter list. On release, if the slip backdrop allows
 * clicks, it posts a "main_on_event" click carrying its chapter index and then broadcasts
 * "gather_hero_chapter_button_clicked" with that index. Every chapter button listens for that
 * broadcast and shows itself as selected only when the index equals its own. set_slip_back and
 * set_my_chapter must be called before any release, because on_release reads SlipBack and
 * MyChapter.
 */
using System;

[System.Serializable]
public class GatherHero_Button_Chapter : UnityEngine.MonoBehaviour
{
    private int MaxChapterNum;
    private GatherHero_Chapter gatherHero_Chapter;
    private int EachPageChapterNum;
    private int MyChapter;
    private UnityEngine.Transform ChapterText;
    public UnityEngine.Material[] TextMaterial;
    private Slip SlipBack;
    
    public GatherHero_Button_Chapter() : 
            base()
    {
        this.EachPageChapterNum = 7;
        // Two text materials: index 0 is used for unselected tabs and index 1 for the selected
        // tab.
        this.TextMaterial = new UnityEngine.Material[2];
    }
    
    public virtual void Awake()
    {
        // Subscribes under the same name as the handler below, so this button reacts whenever any
        // chapter selection is broadcast, including its own.
        NotificationCenter.DefaultCenter().AddObserver(this, "gather_hero_chapter_button_clicked");
        // The label is a direct child of this button's object; GatherHero_Chapter builds it under
        // "GatherHero_Pages" with this child name.
        this.ChapterText = base.transform.FindChild("GatherHero_Pages_Text");
    }
    
    public virtual void set_slip_back(UnityEngine.GameObject slip_back)
    {
        this.SlipBack = ((Slip)((UnityEngine.MonoBehaviour)slip_back.GetComponent(typeof(Slip))));
    }
    
    public virtual void set_my_chapter(int _chapter)
    {
        this.MyChapter = _chapter;
    }
    
    public virtual void on_release()
    {
        if (this.SlipBack.is_btn_on_back_can_click())
        {
            // The grandparent is the GatherHero_Chapter object, because GatherHero_Chapter parents
            // each instantiated chapter under itself.
            this.gatherHero_Chapter = ((GatherHero_Chapter)((UnityEngine.MonoBehaviour)((UnityEngine.Transform)base.transform.parent.parent).GetComponent("GatherHero_Chapter")));
            this.MaxChapterNum = this.gatherHero_Chapter.MaxChapterNum;
            this.send_chapterNum(this.MyChapter);
            // Broadcast after the event so every tab, this one included, updates its highlight.
            NotificationCenter.DefaultCenter().PostNotification(this, "gather_hero_chapter_button_clicked", this.MyChapter);
        }
    }
    
    public virtual void send_chapterNum(int _ChapterNum)
    {
        haxe.lang.DynamicObject _event = new haxe.lang.DynamicObject();
        Reflect.setField(_event, "EventType", "click");
        Reflect.setField(_event, "EventNode", "GatherHero");
        Reflect.setField(_event, "EventFrom", "UIGatherHero");
        Reflect.setField(_event, "EventThingsName", "ChapterNum");
        Reflect.setField(_event, "EventParam", _ChapterNum);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _event);
    }
    
    public virtual void gather_hero_chapter_button_clicked(Notification e)
    {
        // The posted data is a boxed chapter index; for example, 2 lights up the tab whose
        // MyChapter is 2 and dims all others.
        int _chapter = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(e.data);
        if (_chapter == this.MyChapter)
        {
            base.transform.renderer.enabled = true;
            this.ChapterText.renderer.material = this.TextMaterial[1];
        }
        else
        {
            base.transform.renderer.enabled = false;
            this.ChapterText.renderer.material = this.TextMaterial[0];
        }
    }
}
