/*
 * Plays the hero-reward pickup sequence on PlayReceiveAnimation. It first posts a Hide for the
 * reward window, then flash_play runs on a repeating timer and uses flash_count to tween this
 * object through fixed points, show and remove a receive effect, and fly toward the gather-hero
 * menu icon. After the eighth tick the object moves off-screen, the timer stops and the parent is
 * destroyed. playRewardEffect runs at tick 0 and creates the tween data and finds the UnityTween
 * that later ticks use.
 */
using System;
using haxe.lang;

[System.SerializableAttribute]
public class Reward_HeroHead : UnityEngine.MonoBehaviour{
	public UnityEngine.Transform ReceiveEffect;
	private UnityEngine.Vector3 gatherIcoPos;
	private TweenPositionObject position;
	private UnityTween unityTween;
	private UnityEngine.Transform ReceiveEffectTrans;
	private UnityEngine.Transform HeadEffectTrans;
	private int flash_count;
	public Reward_HeroHead()
	{
	    // Fallback target, used when no Game_menu_v_GatherHero object exists at Awake.
	    this.gatherIcoPos = new UnityEngine.Vector3(1.283886F, 4.267032F, 2);
	}
	
	public virtual void  Awake()
	{
		if (((UnityEngine.GameObject) (UnityEngine.GameObject.Find("Game_menu_v_GatherHero")) )) {
			this.gatherIcoPos = UnityEngine.GameObject.Find("Game_menu_v_GatherHero").transform.position;
		}
		NotificationCenter.DefaultCenter().AddObserver(this,"PlayReceiveAnimation");
	}
	
	public virtual void  PlayReceiveAnimation(Notification e)
	{
		haxe.lang.DynamicObject newEvent = new haxe.lang.DynamicObject();
		Reflect.setField(newEvent, "EventType", "click");
		Reflect.setField(newEvent, "EventNode", "GameLevels");
		Reflect.setField(newEvent, "EventFrom", "UIGameLevelsReward");
		Reflect.setField(newEvent, "EventThingsName", "Hide");
		Reflect.setField(newEvent, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", newEvent);
		ClickLayer.NowClickLayer = 1;
		this.flash_count = 0;
		// The first tick runs after 0.1 s and then every 0.5 s, so tick n runs at 0.1 + 0.5n
		// seconds and the last tick (7) runs 3.6 s in.
		this.InvokeRepeating("flash_play",0.1F,0.5F);
	}
	
	public virtual void  flash_play()
	{
		// Ticks 1, 3 and 6 match no case and act as pauses.
		switch (this.flash_count) {
		case 0:
			this.playRewardEffect();
			break;
		case 2:
			this.CreateReceiveEffect();
			break;
		case 4:
			if (this.ReceiveEffectTrans) {
				UnityEngine.Object.Destroy(((UnityEngine.GameObject) (((UnityEngine.Component) (this.ReceiveEffectTrans)).gameObject)));
			}
			this.position.tweenValue = new UnityEngine.Vector3(4.076159F, 1.805084F, 20F);
			this.position.totalTime = 0.5F;
			this.unityTween.TweenPosition(this.position);
			break;
		case 5:
			this.position.tweenValue = this.gatherIcoPos;
			this.position.totalTime = 1;
			this.unityTween.TweenPosition(this.position);
			break;
		case 7:
			ClickLayer.NowClickLayer = 0;
			this.position.tweenValue = new UnityEngine.Vector3(-1000F, -1000F, 20F);
			this.position.totalTime = 0.5F;
			this.unityTween.TweenPosition(this.position);
			break;
		}
		++this.flash_count;
		// Reached on the tick where flash_count was 7, so cleanup runs once. Destroying the parent
		// also removes this component.
		if (this.flash_count >= 8) {
			ClickLayer.NowClickLayer = 0;
			((UnityEngine.Transform) (((UnityEngine.Component) (this)).transform) ).position = new UnityEngine.Vector3(-1000F, -1000F, 20F);
			this.CancelInvoke("flash_play");
			UnityEngine.Object.DestroyImmediate(((UnityEngine.GameObject) (((UnityEngine.Component) (this.transform.parent)).gameObject)));
		}
	}
	
	public virtual void  playRewardEffect()
	{
		this.position = new TweenPositionObject();
		this.position.tweenValue = new UnityEngine.Vector3(2.843758F, 2.194263F, 20F);
		this.position.totalTime = 1;
		this.unityTween = ((UnityTween) (((UnityEngine.Component) (this)).gameObject.GetComponent("UnityTween")) );
		this.unityTween.TweenPosition(this.position);
	}
	
	public virtual void  CreateReceiveEffect()
	{
		this.ReceiveEffectTrans = ((UnityEngine.Transform) (UnityEngine.Object.Instantiate(this.ReceiveEffect, new UnityEngine.Vector3(3.143758F, 2.194263F, 20F), UnityEngine.Quaternion.identity)) );
	}
	
	public virtual void  Main()
	{
	}
}
