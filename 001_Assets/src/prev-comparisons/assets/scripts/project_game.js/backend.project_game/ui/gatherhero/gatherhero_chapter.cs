/*
 * Builds the gather-hero chapter list once and selects a chapter in it. getChapterNum refreshes
 * MaxChapterNum from GatherHero and passes the index on. changeChapterShowStates ignores -1 and
 * otherwise starts the showChapterPages coroutine. On its first run the coroutine instantiates and
 * wires every chapter button, sets the slip backdrop's scroll length, and brings the selected page
 * into view. After an end-of-frame wait, it broadcasts the selected index so each button syncs its
 * highlight. The hasCreated flag makes every later run a no-op.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GatherHero_Chapter : UnityEngine.MonoBehaviour
{
    public int MaxChapterNum;
    public UnityEngine.Transform GatherHeroTrans;
    public UnityEngine.GameObject ChapterObj;
    public UnityEngine.GameObject SlipStartPos;
    public UnityEngine.Material[] TextMaterial;
    public UnityEngine.GameObject Slipback;
    private float HeroDisY;
    private bool ChapterhasInit;
    private GatherHero gatherHero;
    private bool hasCreated;
    
    public GatherHero_Chapter() : 
            base()
    {
        this.TextMaterial = new UnityEngine.Material[2];
        // Vertical spacing between consecutive chapter pages, which also adds to the total scroll
        // length.
        this.HeroDisY = 0.4f;
    }
    
    public virtual void Awake()
    {
        // GatherHeroTrans must carry a GatherHero component; getChapterNum and the page build read
        // from it.
        this.gatherHero = ((GatherHero)((UnityEngine.MonoBehaviour)this.GatherHeroTrans.GetComponent("GatherHero")));
    }
    
    public virtual void getChapterNum(int _chapterNum)
    {
        // The count is refreshed on every call, but it affects the layout only on the first build.
        this.MaxChapterNum = this.gatherHero.get_max_chapter_num();
        this.changeChapterShowStates(_chapterNum);
    }
    
    public virtual void changeChapterShowStates(int _chapterNum)
    {
        // -1 means no chapter, so nothing is built and nothing is selected.
        if (_chapterNum == -1)
        {
            return;
        }
        this.StartCoroutine_Auto(this.showChapterPages(_chapterNum));
    }
    
    public virtual System.Collections.IEnumerator showChapterPages(int _chapterNum)
    {
        if (!this.hasCreated)
        {
            // The flag is set at the start, so later calls yield nothing and do not create
            // duplicate pages.
            this.hasCreated = true;
            UnityEngine.GameObject _selectObj = null;
            float _selectObjMeshSize = 0f;
            UnityEngine.Vector3 _pos = this.SlipStartPos.transform.position;
            float _pageLen = 0f;
            Slip _slip = ((Slip)((UnityEngine.MonoBehaviour)this.Slipback.GetComponent(typeof(Slip))));
            // The backdrop's page position is reset before the new pages are laid out.
            _slip.reset_page_pos();
            // The bound is inclusive: MaxChapterNum 4 creates five pages, with indices 0 to 4.
            for (int i = 0; i <= this.MaxChapterNum; i++)
            {
                UnityEngine.GameObject _chapter = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.ChapterObj, _pos, UnityEngine.Quaternion.identity));
                ((GatherHero_Button_Chapter)_chapter.GetComponentInChildren(typeof(GatherHero_Button_Chapter))).set_slip_back(this.Slipback);
                // Each chapter is parented here, which lets GatherHero_Button_Chapter find this
                // component through its grandparent.
                _chapter.transform.parent = base.transform;
                ((GatherHero_Button_Chapter)_chapter.GetComponentInChildren(typeof(GatherHero_Button_Chapter))).set_my_chapter(i);
                UnityEngine.Transform _text = _chapter.transform.FindChild("GatherHero_Pages").FindChild("GatherHero_Pages_Text");
                UnityEngine.Transform _selectBg = _chapter.transform.FindChild("GatherHero_Pages");
                ((UnityEngine.TextMesh)_text.GetComponent(typeof(UnityEngine.TextMesh))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("第", (i + 1).ToString()), "章");
                object _perfect = this.gatherHero.get_Perfec();
                if (!(_perfect is Array)) _perfect = Boo.Lang.Runtime.RuntimeServices.Coerce(_perfect, typeof(Array));
                // A truthy entry at index i in GatherHero's get_Perfec array reveals the extra
                // "Gather" background on that page.
                if (Boo.Lang.Runtime.RuntimeServices.ToBool(HxArray.getChildByIndex((Array)_perfect, i)))
                {
                    _chapter.transform.FindChild("GatherHero_Pages").FindChild("GatherHero_Pages_Bg_Gather").renderer.enabled = true;
                }
                // The selected page is highlighted, and its object and height are kept for
                // scrolling it into view.
                if (_chapterNum == i)
                {
                    _selectBg.renderer.enabled = true;
                    _text.renderer.material = this.TextMaterial[1];
                    _selectObj = _chapter;
                    _selectObjMeshSize = _selectBg.renderer.bounds.size.y;
                }
                else
                {
                    _selectBg.renderer.enabled = false;
                    _text.renderer.material = this.TextMaterial[0];
                }
                // Each page sits HeroDisY above the previous one. With 0.4 and five pages,
                // _pageLen ends at 2.0.
                _pos.y = _pos.y + this.HeroDisY;
                _pageLen += this.HeroDisY;
            }
            _slip.set_end_edge_pos_dis(new UnityEngine.Vector3(0f, _pageLen, 0f));
            // If _chapterNum is outside 0..MaxChapterNum, no page matches, so a null object and a
            // size of 0 are passed.
            _slip.set_obj_in_slipback_show(_selectObj, _selectObjMeshSize);
            yield return new UnityEngine.WaitForEndOfFrame();
            // Every button created above compares this index with its own and sets its highlight
            // to match.
            NotificationCenter.DefaultCenter().PostNotification(this, "gather_hero_chapter_button_clicked", _chapterNum);
        }
    }
}
