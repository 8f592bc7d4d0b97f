/*
 * Runs the action named by ClickName when a war tip button is released: close the tip, open the
 * discount shop, sign up, submit the hero set or show the role tip. distroyMyself either hides the
 * whole war window and switches the main camera back, or only hides the role tip.
 */
using System;
using UnityEngine;

[Serializable]
public class CrossServerWar_Tip_Click_Event : MonoBehaviour
{
    public Transform war_data_t;
    public string ClickName;
    public bool IsDisstroy;
    private CrossServerWar_Data war_data_js;

    public CrossServerWar_Tip_Click_Event()
    {
    }

    public virtual void on_release()
    {
        haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject() ;

            // An unknown ClickName falls to default and does nothing; ev is posted only by
            // GoToStore and RoleTip.
            switch (this.ClickName)
            {
                // CloseTip follows the inspector flag IsDisstroy: true closes the whole war
                // window, and false hides only the role tip.
                case "CloseTip": this.distroyMyself(this.IsDisstroy); break;
                case "GoToStore":
       
                        // GoToStore always closes the whole war window first, then posts a Show
                        // event for UIDiscountShop on main_on_event.
                        distroyMyself(true);
                        Reflect.setField(ev, "EventType", "click");
                        Reflect.setField(ev, "EventNode", "Menu");
                        Reflect.setField(ev, "EventFrom", "UIDiscountShop");
                        Reflect.setField(ev, "EventThingsName", "Show");
                        Reflect.setField(ev, "EventParam", null);
                        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);

                break;
                case "SignJoin":
                    // war_data_js stays null until setJsFunction runs, so it is called right
                    // before each use; war_data_t must carry a CrossServerWar_Data.
                    this.setJsFunction();
                    this.war_data_js.SignInCrossWar() ;
                    break;
                case "SendUp":
                    this.setJsFunction();
                    this.war_data_js.SubmitHeroSet();
                    break;
                case "RoleTip":
            
                        Reflect.setField(ev, "EventType", "click");
                        Reflect.setField(ev, "EventNode", "CrossServerWar");
                        Reflect.setField(ev, "EventFrom", "UICrossServerWar");
                        Reflect.setField(ev, "EventThingsName", "RoleTipShow");
                        Reflect.setField(ev, "EventParam", null);

                        // CrossServerWar_Role_Tip_ShowHide answers RoleTipShow by playing its show
                        // animation and setting click layer 4.
                        NotificationCenter.DefaultCenter().PostNotification(this, "RoleTipShowHide", ev);

                        break;
                default: break;
            }
    }

    public virtual void distroyMyself(bool isDis)
    {
        haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
        Reflect.setField(ev, "EventType", "click");
        Reflect.setField(ev, "EventNode", "CrossServerWar");
        Reflect.setField(ev, "EventFrom", "UICrossServerWar");

        // True posts on_switch_cam with SHmain to on_event_out, then hide on
        // On_CrossServerWarShowHide, which CrossServerWar_ShowHide handles by animating out and
        // destroying the window.
        if (isDis)
        {
            haxe.lang.DynamicObject ev1 = new haxe.lang.DynamicObject();
            Reflect.setField(ev1, "EventFrom", "HxMainSenceCamera");
            Reflect.setField(ev1, "EventNode", "MainSenceCamera");
            Reflect.setField(ev1, "EventParam", "SHmain");
            Reflect.setField(ev1, "EventType", "click");
            Reflect.setField(ev1, "EventThingsName", "on_switch_cam");
            NotificationCenter.DefaultCenter().PostNotification(this, "on_event_out", ev1);
        
            Reflect.setField(ev, "EventThingsName", "hide");
            Reflect.setField(ev, "EventParam", null);
            NotificationCenter.DefaultCenter().PostNotification(this, "On_CrossServerWarShowHide", ev);
            
        }
        else
        {
            // False reuses the base payload to send RoleTipHide, which sets the click layer back
            // to 1.
            Reflect.setField(ev, "EventThingsName", "RoleTipHide");
            Reflect.setField(ev, "EventParam", null);
            NotificationCenter.DefaultCenter().PostNotification(this, "RoleTipShowHide", ev);
        }

    }

    public virtual void setJsFunction()
    {
        this.war_data_js = ((CrossServerWar_Data)this.war_data_t.GetComponent<CrossServerWar_Data>());
    }

    public virtual void Main()
    {
    }
}
