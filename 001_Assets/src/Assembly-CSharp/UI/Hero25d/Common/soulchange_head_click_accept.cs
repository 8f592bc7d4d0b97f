/*
 * Receives the swipe broadcast. Only the instance whose number equals SoulInit's current index
 * reacts. It steps to the neighbouring hero index, wrapping within 0 to 5, updates
 * SoulChangeInit's slip state and posts a HeroChange click event on main_on_event.
 */
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class soulchange_head_click_accept : MonoBehaviour {

    public int number;    
    
    private int MyLayer = 8;
    private int NowClickedBtnId = -1;
    private int LastClickedBtnId = -1;
    private int LastDirection;
    private bool HeroInfoComeTwice = false;
    private int MaxHeroNum = 5;

    private SoulChangeInit SoulInit;

    public virtual void Start() {

    } 

    public virtual void Awake() {
        // SoulChangeInit is taken from the parent and must exist there.
        SoulInit = (SoulChangeInit)transform.parent.GetComponent(typeof(SoulChangeInit));
    }

    public virtual void soulchange_slip_set_clicked_id(bool _direct) {
        // Every instance gets the broadcast, so this check makes only the current hero respond.
        if(number != SoulInit.getIndex())  return;
        NowClickedBtnId = number;
        // A left swipe (false) moves to the next index and a right swipe to the previous one; for
        // example, 5 swiped left gives 6, which wraps to 0, and 0 swiped right gives -1, which
        // wraps to 5.
        if(!_direct)
            NowClickedBtnId++;                 
        else
            NowClickedBtnId--;
    
	if(NowClickedBtnId < 0)	NowClickedBtnId = 5;                    
	if(NowClickedBtnId > 5) NowClickedBtnId = 0;
        
        var data = new DynamicObject();
        Reflect.setField(data, "EventType", "click");
        Reflect.setField(data, "EventNode", "SoulChange");
        Reflect.setField(data, "EventFrom", "UISoulChange");
        Reflect.setField(data, "EventThingsName", "HeroChange");
        Reflect.setField(data, "EventParam", NowClickedBtnId);
        // The previous index is saved with setprenumx before posting, while getIndex still returns
        // the current hero.
        SoulInit.setIsSlip(false);
        SoulInit.setDirect(_direct);
        SoulInit.setIsChange(false);
        SoulInit.setprenumx(SoulInit.getIndex());
        NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",data);
    }
   
}
