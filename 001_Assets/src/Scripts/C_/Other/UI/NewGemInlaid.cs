/*
 * Gem-inlay UI buttons that report presses through the "main_on_event" notification and move sell
 * and selection markers. CreateGemInlaid clones the gem-inlay object and posts a Show menu event.
 * GemButton holds one slot's gem index and, on release, reads the current page from a
 * GemInlaidGemPage found relative to its own transform. In sell mode it then posts a click event;
 * otherwise it moves the selection marker beside itself. Markers are hidden by moving them to y
 * -2000 or 2000 below the button rather than disabling them. GemEquip only records its object name
 * and a gem id.
 */
using System;
using UnityEngine;
using haxe.lang;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class CreateGemInlaid : MonoBehaviour
{
    /// <summary>
    /// Cloned on every release; the clone reference is not kept.
    /// </summary>
    public Transform m_gemInlaid;
    public CreateGemInlaid ()
    {
    }

    public virtual void on_release()
    {
        UnityEngine.Object.Instantiate(((UnityEngine.Object)(m_gemInlaid)));
        // Same event shape GemButton posts: EventType, EventNode, EventFrom, EventThingsName and
        // EventParam, here with the Menu node and no parameter.
        DynamicObject json2 = new DynamicObject();
        Reflect.setField(((object)(json2)), "EventType", ((object)("click")));
        Reflect.setField(((object)(json2)), "EventNode", ((object)("Menu")));
        Reflect.setField(((object)(json2)), "EventFrom", ((object)("UIGemPanel")));
        Reflect.setField(((object)(json2)), "EventThingsName", ((object)("Show")));
        Reflect.setField(((object)(json2)), "EventParam", ((object)(null)));
        NotificationCenter.DefaultCenter().PostNotification(((object)(this)), "main_on_event", ((object)(json2)));
    }
}

[Serializable]
public class GemButton : MonoBehaviour
{
    public int m_gemColourID;
    public bool isBag;
    string m_gemNum;
    /// <summary>
    /// Gem index of this slot; -1 marks an empty slot, and on_release and showSellGemBar act only
    /// when it is 0 or more.
    /// </summary>
    int m_gemID;
    bool m_isOnSell;
    public Transform m_sellBar;
    public Transform m_sellOK;
    public Transform selectBar;
    /// <summary>
    /// Copied from GemInlaidGemPage on each release and sent in every event; ReceiveSendMessage or
    /// TakeOffGem called before any release sends 0.
    /// </summary>
    int CurPage;
    MoveLastPressButton MoveJs;
    /// <summary>
    /// Transform holding GemInlaidGemPage, located again on each release.
    /// </summary>
    Transform cut_bg_T;
    bool isSetOK;
    /// <summary>
    /// True exactly when the gem index is -1, kept in step by setGemID.
    /// </summary>
    public bool isShowEmpty;
    /// <summary>
    /// Sell-mode flag set by showSellGemBar; in this mode a release posts an event instead of
    /// moving the selection marker.
    /// </summary>
    public bool isShowSellStatu;
    public GemButton ()
    {
        isBag = true;
        m_gemID = -1;
    }

    public virtual void Awake()
    {
        m_isOnSell = false;
        // Both markers must be assigned; Unity's bool conversion is false for a null or destroyed
        // object.
        if (((bool)(m_sellBar)) && ((bool)(m_sellOK)))
        {
            Vector3 sellBarPos = ((Component)(m_sellBar)).transform.position;
            // A y of -2000 moves the marker out of view; the same convention recurs below.
            sellBarPos.y = ((float)(-2000));
            ((Component)(m_sellBar)).transform.position = sellBarPos;
            Vector3 sellOKPos = ((Component)(m_sellOK)).transform.position;
            sellOKPos.y = ((float)(-2000));
            ((Component)(m_sellOK)).transform.position = sellOKPos;
        }
    }

    public virtual void on_release()
    {
        // A bag button sits two levels below the page component. Otherwise the component is found
        // by path under the grandparent, and a failed Find leaves cut_bg_T null so the
        // GetComponent call throws.
        if (isBag)
        {
            cut_bg_T = ((Transform)(((Component)(((Component)(this)).transform.parent.parent))).transform);
        }
        else
        {
            cut_bg_T = ((Transform)(((Component)(((Component)(this)).transform.parent.parent))).transform).Find("GemInlaid_right/GemInlaid_Right_Node/GemInlaid_cut/GemInlaid_cut_bg");
        }
        GemInlaidGemPage gemInlaidGemPage = ((GemInlaidGemPage)(((Component)(cut_bg_T)).GetComponent(typeof(GemInlaidGemPage))));
        CurPage = gemInlaidGemPage.page_num;
        MoveJs = ((MoveLastPressButton)(((Component)(((Component)(this)).transform)).GetComponent("MoveLastPressButton")));
        // The page lookup above runs even for an empty slot, but nothing else does.
        if (m_gemID >= ((int)(0)))
        {
            if (isShowSellStatu)
            {
                string ClickOp = null;
                // MoveLastPressButton's isCircle decides which click name is reported.
                if (MoveJs.isCircle)
                {
                    ClickOp = "RightClick";
                }
                else
                {
                    ClickOp = "CenterClick";
                }
                sendClickEventData(ClickOp);
                if (((bool)(selectBar)))
                {
                    Vector3 selectBarPos = ((Component)(selectBar)).transform.position;
                    selectBarPos.y = ((float)(-2000));
                    ((Component)(selectBar)).transform.position = selectBarPos;
                }
            }
            else
            {
                if (((bool)(selectBar)))
                {
                    Vector3 selectBarPosX = ((Component)(selectBar)).transform.position;
                    // The marker moves 0.11 left and 0.08 down of the button; a button at (1.0,
                    // 0.5) puts it at (0.89, 0.42) with z unchanged.
                    selectBarPosX.x = ((Component)(this)).transform.position.x - 0.11f;
                    ((Component)(selectBar)).transform.position = selectBarPosX;
                    Vector3 selectBarPosY = ((Component)(selectBar)).transform.position;
                    selectBarPosY.y = ((Component)(this)).transform.position.y - 0.08f;
                    ((Component)(selectBar)).transform.position = selectBarPosY;
                }
            }
        }
    }

    /// <summary>
    /// With gem 3 on page 2, this posts EventNode "GemPanel" with EventParam {Index: 3, CurPage: 2}
    /// and the given name, such as RightClick.
    /// </summary>
    public virtual void sendClickEventData(string ThingName)
    {
        DynamicObject Event = new DynamicObject();
        DynamicObject json2_data = new DynamicObject();
        Reflect.setField(((object)(json2_data)), "Index", ((object)(m_gemID)));
        Reflect.setField(((object)(json2_data)), "CurPage", ((object)(CurPage)));
        Reflect.setField(((object)(Event)), "EventType", ((object)("click")));
        Reflect.setField(((object)(Event)), "EventNode", ((object)("GemPanel")));
        Reflect.setField(((object)(Event)), "EventFrom", ((object)("UIGemPanel")));
        Reflect.setField(((object)(Event)), "EventThingsName", ((object)(ThingName)));
        Reflect.setField(((object)(Event)), "EventParam", ((object)(json2_data)));
        NotificationCenter.DefaultCenter().PostNotification(((object)(this)), "main_on_event", ((object)(Event)));
    }

    /// <summary>
    /// Posts the same event as sendClickEventData with the fixed name "Wear"; the string argument
    /// is not read.
    /// </summary>
    void ReceiveSendMessage(string str)
    {
        DynamicObject Event = new DynamicObject();
        DynamicObject json2_data = new DynamicObject();
        Reflect.setField(((object)(json2_data)), "Index", ((object)(m_gemID)));
        Reflect.setField(((object)(json2_data)), "CurPage", ((object)(CurPage)));
        Reflect.setField(((object)(Event)), "EventType", ((object)("click")));
        Reflect.setField(((object)(Event)), "EventNode", ((object)("GemPanel")));
        Reflect.setField(((object)(Event)), "EventFrom", ((object)("UIGemPanel")));
        Reflect.setField(((object)(Event)), "EventThingsName", ((object)("Wear")));
        Reflect.setField(((object)(Event)), "EventParam", ((object)(json2_data)));
        NotificationCenter.DefaultCenter().PostNotification(((object)(this)), "main_on_event", ((object)(Event)));
    }

    /// <summary>
    /// Posts the "TakeOff" event; its fields are set in a different order, which does not change
    /// the event.
    /// </summary>
    void TakeOffGem(string str)
    {
        DynamicObject Event = new DynamicObject();
        DynamicObject json2_data = new DynamicObject();
        Reflect.setField(((object)(json2_data)), "CurPage", ((object)(CurPage)));
        Reflect.setField(((object)(json2_data)), "Index", ((object)(m_gemID)));
        Reflect.setField(((object)(Event)), "EventType", ((object)("click")));
        Reflect.setField(((object)(Event)), "EventNode", ((object)("GemPanel")));
        Reflect.setField(((object)(Event)), "EventFrom", ((object)("UIGemPanel")));
        Reflect.setField(((object)(Event)), "EventThingsName", ((object)("TakeOff")));
        Reflect.setField(((object)(Event)), "EventParam", ((object)(json2_data)));
        NotificationCenter.DefaultCenter().PostNotification(((object)(this)), "main_on_event", ((object)(Event)));
    }

    public virtual void setGemID(int ID)
    {
        m_gemID = ID;
        // Only -1 counts as empty; any other value, including other negatives, clears isShowEmpty.
        if (m_gemID == ((int)(-1)))
            isShowEmpty = true;
        else
            isShowEmpty = false;
    }

    public virtual void setGemColourID(int colourID)
    {
        m_gemColourID = colourID;
    }

    public virtual void setGemNum(string gemID)
    {
        m_gemNum = gemID;
    }

    /// <summary>
    /// Places the sell bar 0.2 below the button when on sale, otherwise 2000 below; a button at y
    /// 1.0 puts it at 0.8 or -1999. Needs m_sellBar assigned.
    /// </summary>
    public virtual void setIsSell(bool isSell)
    {
        m_isOnSell = isSell;
        if (m_isOnSell)
        {
            Vector3 sellBarPos = ((Component)(m_sellBar)).transform.position;
            sellBarPos.y = ((Component)(this)).transform.position.y - 0.2f;
            ((Component)(m_sellBar)).transform.position = sellBarPos;
        }
        else
        {
            Vector3 sellBarPos = ((Component)(m_sellBar)).transform.position;
            sellBarPos.y = ((Component)(this)).transform.position.y - 2000;
            ((Component)(m_sellBar)).transform.position = sellBarPos;
        }
    }

    /// <summary>
    /// Turning sell mode on raises the sell bar 0.25 above occupied buttons only, so a button at y
    /// 1.0 puts it at 1.25, and hides the selection marker. Turning it off drops the bar 2000 below
    /// the button.
    /// </summary>
    public virtual void showSellGemBar(bool isShow)
    {
        isShowSellStatu = isShow;
        if (isShow)
        {
            if (m_gemID >= ((int)(0)))
            {
                Vector3 sellBarPos = ((Component)(m_sellBar)).transform.position;
                sellBarPos.y = ((Component)(this)).transform.position.y + 0.25f;
                ((Component)(m_sellBar)).transform.position = sellBarPos;
            }
            if (((bool)(selectBar)))
            {
                Vector3 selectBarPos = ((Component)(selectBar)).transform.position;
                selectBarPos.y = ((float)(-2000));
                ((Component)(selectBar)).transform.position = selectBarPos;
            }
        }
        else
        {
            Vector3 sellBarPos = ((Component)(m_sellBar)).transform.position;
            sellBarPos.y = ((Component)(this)).transform.position.y - 2000;
            ((Component)(m_sellBar)).transform.position = sellBarPos;
        }
    }

    /// <summary>
    /// Acceptdata must carry Index and SellStatus; only the button whose gem index matches Index
    /// reacts, and other buttons ignore the call.
    /// </summary>
    public virtual void SelectSell(DynamicObject Acceptdata)
    {
        int Index = ((int)(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(((object)(Reflect.field(Acceptdata, "Index"))))));
        bool SellStatus = ((bool)(Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(((object)(Reflect.field(Acceptdata, "SellStatus"))))));
        if (m_gemID == Index)
        {
            if (SellStatus)
            {
                Vector3 sellOKPos = ((Component)(m_sellOK)).transform.position;
                // The confirmation mark takes the sell bar's current y, wherever setIsSell or
                // showSellGemBar last put it.
                sellOKPos.y = ((Component)(m_sellBar)).transform.position.y;
                ((Component)(m_sellOK)).transform.position = sellOKPos;
            }
            else
            {
                Vector3 sellOKPos = ((Component)(m_sellOK)).transform.position;
                sellOKPos.y = ((float)(-2000));
                ((Component)(m_sellOK)).transform.position = sellOKPos;
            }
        }
    }
}

[Serializable]
public class GemEquip : MonoBehaviour
{
    int m_gemID;
    string m_gemName;
    public GemEquip ()
    {
    }

    public virtual void Start()
    {
        // The name is captured once in Start, so a later rename of the object is not reflected.
        m_gemName = ((UnityEngine.Object)(((Component)(this)).transform)).name;
    }

    public virtual void on_release()
    {
    }

    public virtual void setGemID(int ID)
    {
        m_gemID = ID;
    }
}
