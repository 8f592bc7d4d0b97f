/*
 * Shows a container panel. On on_HxGameContainerAccept it saves the click layer, switches to layer
 * 2, moves the panel into view and places its button at the event's POS. It also copies Id, Name
 * and WindId into Container_v for Game_Container_Down to send. On on_HxGameContainerHide it
 * restores the saved layer and moves both objects far off-screen.
 */
using System;
using haxe.lang;

[System.SerializableAttribute]
public class Game_Container_Accept : UnityEngine.MonoBehaviour{
	public UnityEngine.Transform Game_Container_button;
	public UnityEngine.Transform Game_Container;
	public haxe.lang.DynamicObject Container_v;
	/// <summary>
	/// The layer in force before the last accept. A second accept before a hide saves 2 here, so
	/// the hide would then restore 2.
	/// </summary>
	public int old_layer;
	public virtual void  Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxGameContainerAccept");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxGameContainerHide");
		// Created once and reused. Each accept overwrites its fields, so readers always see the
		// latest container.
		this.Container_v = new haxe.lang.DynamicObject();
	}
	
	public virtual void  on_HxGameContainerAccept(Notification e)
	{
		this.old_layer = ClickLayer.NowClickLayer;
		ClickLayer.NowClickLayer = 2;
		haxe.lang.DynamicObject container_info = ((haxe.lang.DynamicObject) (global::Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(e.data, "EventParam"), typeof(haxe.lang.DynamicObject))) );
		((UnityEngine.Transform) (((UnityEngine.Component) (this.Game_Container)).transform) ).position = new UnityEngine.Vector3(0, 0, 30);
		haxe.lang.DynamicObject pos = ((haxe.lang.DynamicObject) (global::Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(container_info, "POS"), typeof(haxe.lang.DynamicObject))) );
		((UnityEngine.Transform) (((UnityEngine.Component) (this.Game_Container_button)).transform) ).position = new UnityEngine.Vector3(global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(pos, "X")), global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.field(pos, "Y")), 40);
		Reflect.setField(this.Container_v, "Id", Reflect.field(container_info, "Id"));
		Reflect.setField(this.Container_v, "Name", Reflect.field(container_info, "Name"));
		Reflect.setField(this.Container_v, "WindId", Reflect.field(container_info, "WindId"));
	}
	
	public virtual void  on_HxGameContainerHide()
	{
		ClickLayer.NowClickLayer = this.old_layer;
		((UnityEngine.Transform) (((UnityEngine.Component) (this.Game_Container_button)).transform) ).position = new UnityEngine.Vector3(0, 10000, 5);
		((UnityEngine.Transform) (((UnityEngine.Component) (this.Game_Container)).transform) ).position = new UnityEngine.Vector3(0, 1000, 1000);
	}
	
	public virtual void  Main()
	{
	}
	
	public Game_Container_Accept()
	{
	}
}
