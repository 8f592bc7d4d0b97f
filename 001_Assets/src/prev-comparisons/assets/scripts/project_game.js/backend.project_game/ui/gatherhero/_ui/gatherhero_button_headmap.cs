/*
 * Handles a hero portrait in the gather-hero list. Awake caches the sprite UV component on this
 * object and the hero data on the parent, and subscribes to "gather_hero_head_map_clicked". On
 * release, if the slip backdrop allows clicks, it posts a detail-info click with the hero's
 * SampleId. The broadcast handler compares the posted hero id with its own HeroId and swaps the
 * sprite frame. set_slip_back must run before release or broadcast, since both use SlipBack.
 */
using System;

[System.Serializable]
public class GatherHero_Button_HeadMap : UnityEngine.MonoBehaviour
{
    private The_2D_Tile_Sprite_MeshUV GatherHero_muv;
    private GatherHero_EachHeroInfo GatherHero_EachHeroInfo;
    private Slip SlipBack;
    
    public GatherHero_Button_HeadMap() : 
            base()
    {
    }
    
    public virtual void Awake()
    {
        this.GatherHero_muv = ((The_2D_Tile_Sprite_MeshUV)((UnityEngine.MonoBehaviour)this.gameObject.GetComponent("The_2D_Tile_Sprite_MeshUV")));
        this.GatherHero_EachHeroInfo = ((GatherHero_EachHeroInfo)((UnityEngine.MonoBehaviour)((UnityEngine.Transform)base.transform.parent).GetComponent("GatherHero_EachHeroInfo")));
        NotificationCenter.DefaultCenter().AddObserver(this, "gather_hero_head_map_clicked");
    }
    
    public virtual void set_slip_back(UnityEngine.GameObject slip_back)
    {
        this.SlipBack = ((Slip)((UnityEngine.MonoBehaviour)slip_back.GetComponent(typeof(Slip))));
    }
    
    public virtual void on_release()
    {
        if (this.SlipBack.is_btn_on_back_can_click())
        {
            haxe.lang.DynamicObject _value = new haxe.lang.DynamicObject();
            _value = this.GatherHero_EachHeroInfo.HeroInfo;
            haxe.lang.DynamicObject _event = new haxe.lang.DynamicObject();
            Reflect.setField(_event, "EventType", "click");
            Reflect.setField(_event, "EventNode", "GatherHero");
            Reflect.setField(_event, "EventFrom", "UIGatherHero");
            Reflect.setField(_event, "EventThingsName", "GatherHeroDetailInfo");
            // The detail request carries the hero's SampleId, not the HeroId that the highlight
            // broadcast compares.
            Reflect.setField(_event, "EventParam", Reflect.field(_value, "SampleId"));
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _event);
        }
    }
    
    public virtual void gather_hero_head_map_clicked(Notification e)
    {
        // The broadcast data is a boxed int hero id.
        int _heroId = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(e.data);
        if (this.GatherHero_EachHeroInfo.HeroId == _heroId)
        {
            this.GatherHero_muv.SpriteX = 198;
            this.GatherHero_muv.SpriteY = 43;
            // Only the matching portrait asks the slip backdrop to bring it into view, passing its
            // rendered height.
            this.SlipBack.set_obj_in_slipback_show(this.gameObject, base.transform.renderer.bounds.size.y);
        }
        else
        {
            this.GatherHero_muv.SpriteX = 0;
            this.GatherHero_muv.SpriteY = 42;
        }
        // The changed sprite coordinates are applied to the mesh after either branch.
        this.GatherHero_muv.set_mesh_uv();
    }
}
