/*
 * Builds the scrolling title list from event data and keeps the three-slot title preview in step
 * with the selection. on_people_property_title_list receives a list event. For "MyList" it resets
 * the commit button's selection lists, sizes the id and picture-coordinate arrays, builds the
 * rows, then marks the selected rows and triggers a preview refresh. create_title_list lays rows
 * out from a pool of instantiated objects, parking the old ones first, while
 * title_list_refresh_preview_list maps selected ids back to their stored picture coordinates.
 * MyTitleId and MyTitleMapXY share indices with the row order of the last "MyList" build.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Tiltle_List_Info : MonoBehaviour
{
    
    /// <summary>
    /// Picture sheet coordinates per title row, read from each entry's Pic.X and Pic.Y; the index
    /// matches MyTitleId.
    /// </summary>
    private Vector2[] MyTitleMapXY;
    private string[] MyTitleId;
    private float ObjDisY;
    /// <summary>
    /// Pool of instantiated title row objects; it grows as needed and is reused across rebuilds
    /// rather than destroyed.
    /// </summary>
    private ArrayList TitleArray;
    public GameObject TitleObj;
    public GameObject CommitBtnObj;
    private Title_Obj_Btn_Commit CommitBtnOpt;
    public GameObject DragObj;
    public GameObject SlipStartPos;
    public GameObject Slipback;
    public GameObject CenterObj;
    private People_Property_Center_Show centerObj;
    /// <summary>
    /// Count of pooled rows handed out in the current build; destory_title_list resets it to 0.
    /// </summary>
    private int NowArrayIndex;
    /// <summary>
    /// Far-off world position used to park unused pooled rows out of view.
    /// </summary>
    private Vector3 DisAppearPoint;

    public Tiltle_List_Info()
    {
        // Vertical step between rows in local units; ten rows span 7.6.
        ObjDisY = 0.76f;
        TitleArray = new ArrayList();
        DisAppearPoint = new Vector3(-100000, -1111, 0);
    }
    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "on_people_property_title_list");
        NotificationCenter.DefaultCenter().AddObserver(this, "title_list_refresh_preview_list");
        // Both components are fetched once here, so CenterObj and CommitBtnObj must be assigned
        // before Awake runs.
        centerObj = (People_Property_Center_Show)CenterObj.GetComponent(typeof(People_Property_Center_Show));
        CommitBtnOpt = (Title_Obj_Btn_Commit)CommitBtnObj.GetComponent(typeof(Title_Obj_Btn_Commit));
    }
    public virtual void on_people_property_title_list(Notification e)
    {
        object evd = e.data;
        if (!(evd is haxe.lang.DynamicObject))
            evd = Boo.Lang.Runtime.RuntimeServices.Coerce(evd, typeof(haxe.lang.DynamicObject));
        haxe.lang.DynamicObject ev = (haxe.lang.DynamicObject)evd;
        object eventParam = Reflect.field(ev, "EventParam");
        object eventThingsName = Reflect.field(ev, "EventThingsName");
        if (!(eventThingsName is string))
            eventThingsName = Boo.Lang.Runtime.RuntimeServices.Coerce(eventThingsName, typeof(string));
        string EventThings = (string)eventThingsName;
        // Only the player's own list resets the commit lists and sizes the id arrays before
        // create_title_list writes into them by index. Other lists skip this step and leave the
        // arrays from the last "MyList" build untouched.
        if (EventThings == "MyList")
        {
            CommitBtnOpt.title_list_title_commit_arraylist_init();
            object titleArr = eventParam;
            if (!(eventParam is Array))
                titleArr = Boo.Lang.Runtime.RuntimeServices.Coerce(titleArr, typeof(Array));
            int TitleArr_Len = HxArray.getLength((Array)titleArr);
            MyTitleMapXY = new Vector2[TitleArr_Len];
            MyTitleId = new string[TitleArr_Len];
        }
        create_title_list(eventParam, EventThings);
        // Runs after the build, so every row already has its id and every Show entry has been
        // registered; init_over then posts the preview refresh.
        if (EventThings == "MyList")
        {
            CommitBtnOpt.set_selected_in_preview_show();
            CommitBtnOpt.title_list_title_commit_arraylist_init_over();
        }
    }
    public virtual void title_list_refresh_preview_list(Notification e)
    {
        object arrd = e.data;
        if (!(arrd is ArrayList))
            arrd = Boo.Lang.Runtime.RuntimeServices.Coerce(arrd, typeof(ArrayList));
        ArrayList arr = (ArrayList)arrd;
        int arrLen = arr.Count;
        // Always fills exactly three preview slots: with ids ["7","9"], slots 0 and 1 show those
        // titles' pictures and slot 2 is turned off.
        for (int preViewIndex = 0; preViewIndex < 3; ++preViewIndex)
            if (preViewIndex < arrLen)
            {
                object cur_newd = arr[preViewIndex];
                if (!(cur_newd is string))
                    cur_newd = Boo.Lang.Runtime.RuntimeServices.Coerce(cur_newd, typeof(string));
                // Maps the id back to its row index to fetch the picture coordinates stored during
                // the build.
                int TitleArrPosCha = get_index_by_selected_id((string)cur_newd);
                centerObj.people_property_set_single_title(preViewIndex, true, MyTitleMapXY[TitleArrPosCha].x, MyTitleMapXY[TitleArrPosCha].y);
            }
            else centerObj.people_property_set_single_title(preViewIndex, false, 0, 0);
        // An empty selection shows the placeholder image instead.
        if (arrLen == 0)
            centerObj.show_no_title_selected_bmp(true);
        else centerObj.show_no_title_selected_bmp(false);
    }
    /// <summary>
    /// Linear search over the ids from the last "MyList" build; an unknown id yields 0, so the
    /// first row's coordinates are used.
    /// </summary>
    int get_index_by_selected_id(string _id)
    {
        int TitleArr_Len = UnityScript.Lang.Extensions.get_length(MyTitleId);
        for (int index = 0; index < TitleArr_Len; ++index)
            if (MyTitleId[index] == _id)
                return index;
        return 0;
    }
    public virtual void create_title_list(object title_list, string event_type)
    {
        object titleArr = title_list;
        if (!(title_list is Array))
            titleArr = Boo.Lang.Runtime.RuntimeServices.Coerce(titleArr, typeof(Array));
        int titleLen = HxArray.getLength((Array)titleArr);
        // Rows start at SlipStartPos and step upward by ObjDisY. disY totals the height, e.g. 4
        // rows give 3.04, and is passed to the slip as its end edge.
        Vector3 CurPos = SlipStartPos.transform.localPosition;
        float disY = 0;
        Slip MyBackSlip = (Slip)Slipback.GetComponent(typeof(Slip));
        // The scroll position is reset and all pooled rows are parked before reuse, so rows left
        // over from a longer earlier list don't stay visible.
        MyBackSlip.reset_page_pos();
        destory_title_list();
        for (int index = 0; index < titleLen; ++index)
        {
            object titleArray = title_list;
            if (!(title_list is Array))
                titleArray = Boo.Lang.Runtime.RuntimeServices.Coerce(titleArray, typeof(Array));
            object TitleInfo = HxArray.getChildByIndex((Array)titleArray, index);
            GameObject TitleInfoObj = create_title_info(CurPos);
            // In "MyList" mode each row is a selectable button; in other modes it only shows
            // whether the title is achieved.
            if (event_type == "MyList")
            {
                Title_List_Btn_Title_Selected title_list_btn_title_selected = (Title_List_Btn_Title_Selected)TitleInfoObj.GetComponentInChildren(typeof(Title_List_Btn_Title_Selected));
                MyTitleMapXY[index].x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(TitleInfo, "Pic"), "X"));
                MyTitleMapXY[index].y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(Reflect.field(TitleInfo, "Pic"), "Y"));
                object val = Reflect.field(TitleInfo, "Id");
                if (!(val is string))
                    val = Boo.Lang.Runtime.RuntimeServices.Coerce(val, typeof(string));
                MyTitleId[index] = (string)val;
                ((Transform)TitleInfoObj.transform.Find("Title_Page_List_Obj_Achieved")).renderer.enabled = false;
                // Entries with Show equal to 1 are registered with the commit button as part of
                // the original selection. The check renderer is hidden in both cases;
                // set_selected_in_preview_show turns it on afterwards for ids in the selection.
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(TitleInfo, "Show"), 1))
                {
                    ((Transform)TitleInfoObj.transform.Find("Title_Page_List_Obj_Check")).renderer.enabled = false;
                    Title_Obj_Btn_Commit commitOpt = CommitBtnOpt;
                    object eventParama = Reflect.field(TitleInfo, "Id");
                    if (!(eventParama is string))
                        eventParama = Boo.Lang.Runtime.RuntimeServices.Coerce(eventParama, typeof(string));
                    commitOpt.title_list_title_btn_orgin_selected((string)eventParama);
                }
                else ((Transform)TitleInfoObj.transform.Find("Title_Page_List_Obj_Check")).renderer.enabled = false;
                ((Transform)TitleInfoObj.transform.Find("Bg_BOX")).active = true;
                (title_list_btn_title_selected).set_btn_can_back(true);
                // Clicks are enabled, and the row gets its id and the slip component, which its
                // click handler consults before toggling.
                Title_List_Btn_Title_Selected selectedBtn = title_list_btn_title_selected;
                object eventParama2 = Reflect.field(TitleInfo, "Id");
                if (!(eventParama2 is string))
                    eventParama2 = Boo.Lang.Runtime.RuntimeServices.Coerce(eventParama2, typeof(string));
                selectedBtn.set_btn_id((string)eventParama2);
                (title_list_btn_title_selected).set_slip_back(Slipback);
            }
            else
            {
                // Rows in the other lists show the achieved marker only when AlreadyGet equals
                // "OPEN", turn the background box off and disable clicks.
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.field(TitleInfo, "AlreadyGet"), "OPEN"))
                    ((Transform)TitleInfoObj.transform.Find("Title_Page_List_Obj_Achieved")).renderer.enabled = true;
                else ((Transform)TitleInfoObj.transform.Find("Title_Page_List_Obj_Achieved")).renderer.enabled = false;
                ((Transform)TitleInfoObj.transform.Find("Title_Page_List_Obj_Check")).renderer.enabled = false;
                ((Transform)TitleInfoObj.transform.Find("Bg_BOX")).active = false;
                ((Title_List_Btn_Title_Selected)TitleInfoObj.GetComponentInChildren(typeof(Title_List_Btn_Title_Selected)) as Title_List_Btn_Title_Selected).set_btn_can_back(false);
            }
            // The title text and the wrapped requirement text are filled for every row, whatever
            // the mode.
            TextMesh TitleInfoTitle = (TextMesh)((Transform)TitleInfoObj.transform.Find("Title_Page_List_Obj_Title")).GetComponent(typeof(TextMesh)) as TextMesh;
            object TitleInfoTitlea = Reflect.field(TitleInfo, "Title");
            if (!(TitleInfoTitlea is string))
                TitleInfoTitlea = Boo.Lang.Runtime.RuntimeServices.Coerce(TitleInfoTitlea, typeof(string));
            TitleInfoTitle.text = (string)TitleInfoTitlea;
            TextWarp Title_List_Btn_Title_Selected_text = (TextWarp)((Transform)TitleInfoObj.transform.Find("Title_Page_List_Obj_Required")).GetComponent(typeof(TextWarp));
            TextWarp requiredText = Title_List_Btn_Title_Selected_text;
            object required = Reflect.field(TitleInfo, "Required");
            if (!(required is string))
                required = Boo.Lang.Runtime.RuntimeServices.Coerce(required, typeof(string));
            requiredText.or_text = (string)required;
            Title_List_Btn_Title_Selected_text.fomat_text();
            CurPos.y = CurPos.y + ObjDisY;
            disY += ObjDisY;
        }
        (MyBackSlip).set_end_edge_pos_dis(new Vector3(0, disY, 0));
    }
    /// <summary>
    /// Hands out the next pooled row, instantiating TitleObj only when the pool is exhausted.
    /// </summary>
    public virtual GameObject create_title_info(Vector3 _pos)
    {
        GameObject TitleInfoObj = null;
        if (NowArrayIndex < TitleArray.Count)
            TitleInfoObj = TitleArray[NowArrayIndex] as GameObject;
        else
        {
            TitleInfoObj = (GameObject)UnityEngine.Object.Instantiate(TitleObj);
            TitleArray.Add(TitleInfoObj);
        }
        // Parenting to DragObj's parent first means _pos is applied in that space rather than in
        // DragObj's, which may be scrolled. Reparenting to DragObj afterwards keeps the world
        // position.
        TitleInfoObj.transform.parent = DragObj.transform.parent;
        TitleInfoObj.transform.localPosition = _pos;
        TitleInfoObj.transform.parent = DragObj.transform;
        NowArrayIndex++;
        return TitleInfoObj;
    }
    /// <summary>
    /// Parks every pooled row at DisAppearPoint and rewinds the pool index; nothing is destroyed.
    /// </summary>
    public virtual void destory_title_list()
    {
        for (int index = 0; index < TitleArray.Count; ++index)
        {
            object Obj = TitleArray[index];
            GameObject As = Obj as GameObject;
            As.transform.position = DisAppearPoint;
        }
        NowArrayIndex = 0;
    }
    
    public virtual void Main()
    {
    }
}
