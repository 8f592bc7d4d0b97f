/*
 * Turns a button release into a main_on_event notification. EventType is always "click", and
 * EventNode, EventFrom and EventThingsName depend on ClickName. Two buttons post a second
 * notification before main_on_event: Turn posts DiamondsTable_Start_Turn, and Hide posts a camera
 * switch through on_event_out. For reward slots, DiamondsTable_Accept.Set_Item_Data fills sendId
 * and index.
 */
using System;
[System.Serializable]
public class DiamondsTable_Click_Event : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform Parent_T ;
    /// <summary>
    /// Selects which event on_release builds.
    /// </summary>
    public string ClickName ;
    public UnityEngine.Transform shield_15 ;
    /// <summary>
    /// The slot's SampleId, sent as EventParam by the CheckInfo button.
    /// </summary>
    private string sendId ;
    private int index = 0 ;
    public DiamondsTable_Click_Event () {}
    /// <summary>
    /// Any ClickName other than the four handled still posts main_on_event, carrying only
    /// EventType.
    /// </summary>
    public virtual void on_release ()
    {
        DiamondsTable_Click_Event self = (DiamondsTable_Click_Event) this;
        haxe.lang.DynamicObject initParam = new haxe.lang.DynamicObject ( ) ;
        Reflect.setField ( initParam, "EventType", "click" );
        if ( ClickName == "CheckInfo" )
        {
            Reflect.setField ( initParam, "EventNode", "Market" );
            Reflect.setField ( initParam, "EventFrom", "UIMarket" );
            Reflect.setField ( initParam, "EventThingsName", ClickName );
            Reflect.setField ( initParam, "EventParam", sendId );
        }
        else 
        {
            if ( ClickName == "Hide" )
            {
                Reflect.setField ( initParam, "EventNode", "DiamondsTable" );
                Reflect.setField ( initParam, "EventFrom", "UIDiamondsTable" );
                Reflect.setField ( initParam, "EventThingsName", ClickName );
                Reflect.setField ( initParam, "EventParam", "null" );
                // The camera switch is posted before the Hide event goes out through
                // main_on_event.
                self .openSHMain ( ) ;
            }
            else 
            {
                if ( ClickName == "Turn" )
                {
                    Reflect.setField ( initParam, "EventNode", "DiamondsTable" );
                    Reflect.setField ( initParam, "EventFrom", "UIDiamondsTable" );
                    Reflect.setField ( initParam, "EventThingsName", ClickName );
                    Reflect.setField ( initParam, "EventParam", "null" );
                    // The turn notification is posted before the Turn event goes out through
                    // main_on_event.
                    NotificationCenter.DefaultCenter().PostNotification ( (object) this , "DiamondsTable_Start_Turn" ,  null ) ;
                }
                else 
                {
                    if ( ClickName == "Recharge" )
                    {
                        Reflect.setField ( initParam, "EventNode", "Menu" );
                        Reflect.setField ( initParam, "EventFrom", "UIRecharge" );
                        Reflect.setField ( initParam, "EventThingsName", "Show" );
                        Reflect.setField ( initParam, "EventParam", "null" );
                        // Moves the shield away only when one is assigned; Unity's Object-to-bool
                        // conversion skips a null or destroyed reference.
                        if ( shield_15 ) shield_15 .position = new UnityEngine.Vector3 ( -1000 , -1000 , -1000 ) ;
                    }
                }
            }
        }
        NotificationCenter.DefaultCenter().PostNotification ( (object) this , "main_on_event" ,  (object) initParam ) ;
    }
    public virtual void set_id ( string _id )
    {
        sendId = _id ;
    }
    public virtual void set_Index ( int _index )
    {
        index = _index ;
    }
    /// <summary>
    /// Returns the value given to set_Index, or 0 if it was never called.
    /// </summary>
    public virtual int get_Index ()
    {
        return index;
    }
    /// <summary>
    /// Posts an on_switch_cam click event to MainSenceCamera with the parameter SHmain.
    /// </summary>
    private void openSHMain ()
    {
        haxe.lang.DynamicObject ee_data_openSHMain = new haxe.lang.DynamicObject ( ) ;
        Reflect.setField ( ee_data_openSHMain, "EventFrom", "HxMainSenceCamera" );
        Reflect.setField ( ee_data_openSHMain, "EventNode", "MainSenceCamera" );
        Reflect.setField ( ee_data_openSHMain, "EventParam", "SHmain" );
        Reflect.setField ( ee_data_openSHMain, "EventType", "click" );
        Reflect.setField ( ee_data_openSHMain, "EventThingsName", "on_switch_cam" );
        NotificationCenter.DefaultCenter().PostNotification ( (object) this , "on_event_out" ,  (object) ee_data_openSHMain ) ;
    }
    public virtual void Main ()
    {
    }
}
