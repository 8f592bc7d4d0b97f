/*
 * Handles the action button on a hero entry. It reads HeroInfo from the GatherHero_EachHeroInfo
 * two levels up and picks the action from HeroStatus, IsGather and ButtonNum. It then posts a
 * "main_on_event" click. For Buy and StarUp it also sets ClickLayer.NowClickLayer to 2 and
 * instantiates a popup prefab. The event is posted at the end of every path.
 */
using System;

[System.Serializable]
public class GatherHero_Button_HeroStatus : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Chooses the action for a hero that is not gathered: 1 means Gather and 2 means StarUp or
    /// StrengthHero. It defaults to 1.
    /// </summary>
    public int ButtonNum;
    /// <summary>
    /// Popup prefab instantiated whenever a StarUp event is built.
    /// </summary>
    public UnityEngine.Transform UpgradeStar;
    /// <summary>
    /// Popup prefab instantiated when a Buy event is built.
    /// </summary>
    public UnityEngine.Transform GatherBuyHero;
    
    public GatherHero_Button_HeroStatus() : 
            base()
    {
        this.ButtonNum = 1;
    }
    
    public virtual void on_release()
    {
        this.sendOnClickEvent();
    }
    
    public virtual void sendOnClickEvent()
    {
        UnityEngine.Transform _fa_trans = ((UnityEngine.Transform)this.gameObject.transform.parent.parent);
        GatherHero_EachHeroInfo _fa_script = ((GatherHero_EachHeroInfo)((UnityEngine.MonoBehaviour)_fa_trans.GetComponent("GatherHero_EachHeroInfo")));
        haxe.lang.DynamicObject _HeroInfo = new haxe.lang.DynamicObject();
        _HeroInfo = _fa_script.HeroInfo;
        // Payload object; only the branch that is taken fills in either SampleId or Id.
        haxe.lang.DynamicObject _data = new haxe.lang.DynamicObject();
        haxe.lang.DynamicObject _event = new haxe.lang.DynamicObject();
        Reflect.setField(_event, "EventType", "click");
        Reflect.setField(_event, "EventNode", "GatherHero");
        Reflect.setField(_event, "EventFrom", "UIGatherHero");
        // HeroStatus must unbox as an int.
        int _heroStatus = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_HeroInfo, "HeroStatus"));
        // Status -2 posts "notUnlock" with no payload.
        if (_heroStatus == -2)
        {
            Reflect.setField(_event, "EventThingsName", "notUnlock");
            Reflect.setField(_event, "EventParam", null);
        }
        else
        {
            // Status -1 posts "Buy" with the SampleId and opens the buy popup.
            if (_heroStatus == -1)
            {
                Reflect.setField(_data, "SampleId", Reflect.field(_HeroInfo, "SampleId"));
                Reflect.setField(_event, "EventThingsName", "Buy");
                Reflect.setField(_event, "EventParam", _data);
                ClickLayer.NowClickLayer = 2;
                UnityEngine.Object.Instantiate(this.GatherBuyHero);
            }
            else
            {
                // Every other status below 3, including values under -2, uses the star-up rules.
                if (_heroStatus < 3)
                {
                    // A gathered hero posts "StarUp" with its Id. This is the same event that
                    // ButtonNum 2 posts for a hero that is not gathered.
                    if (Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(_HeroInfo, "IsGather")))
                    {
                        Reflect.setField(_data, "Id", Reflect.field(_HeroInfo, "Id"));
                        Reflect.setField(_event, "EventThingsName", "StarUp");
                        Reflect.setField(_event, "EventParam", _data);
                        ClickLayer.NowClickLayer = 2;
                        UnityEngine.Object.Instantiate(this.UpgradeStar);
                    }
                    else
                    {
                        if (this.ButtonNum == 1)
                        {
                            Reflect.setField(_data, "SampleId", Reflect.field(_HeroInfo, "SampleId"));
                            Reflect.setField(_event, "EventThingsName", "Gather");
                            Reflect.setField(_event, "EventParam", _data);
                        }
                        else
                        {
                            // If ButtonNum is neither 1 nor 2, no name or parameter is set, and
                            // the event is still posted with only its type, node and source.
                            if (this.ButtonNum == 2)
                            {
                                Reflect.setField(_data, "Id", Reflect.field(_HeroInfo, "Id"));
                                Reflect.setField(_event, "EventThingsName", "StarUp");
                                Reflect.setField(_event, "EventParam", _data);
                                ClickLayer.NowClickLayer = 2;
                                UnityEngine.Object.Instantiate(this.UpgradeStar);
                            }
                        }
                    }
                }
                else
                {
                    // Status 3 and above uses strengthen rules. For example, status 3 with
                    // IsGather false and ButtonNum 2 posts "StrengthHero" with the SampleId.
                    if (Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(_HeroInfo, "IsGather")))
                    {
                        Reflect.setField(_data, "SampleId", Reflect.field(_HeroInfo, "SampleId"));
                        Reflect.setField(_event, "EventThingsName", "StrengthHero");
                        Reflect.setField(_event, "EventParam", _data);
                    }
                    else
                    {
                        if (this.ButtonNum == 1)
                        {
                            Reflect.setField(_data, "SampleId", Reflect.field(_HeroInfo, "SampleId"));
                            Reflect.setField(_event, "EventThingsName", "Gather");
                            Reflect.setField(_event, "EventParam", _data);
                        }
                        else
                        {
                            if (this.ButtonNum == 2)
                            {
                                Reflect.setField(_data, "SampleId", Reflect.field(_HeroInfo, "SampleId"));
                                Reflect.setField(_event, "EventThingsName", "StrengthHero");
                                Reflect.setField(_event, "EventParam", _data);
                            }
                        }
                    }
                }
            }
        }
        // Reached on every path, so the event is posted even when no branch set a name.
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _event);
    }
}
