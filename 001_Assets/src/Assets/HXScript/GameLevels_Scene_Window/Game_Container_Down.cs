/*
 * Action button on the container panel. Awake caches the Game_Container_Accept found on RootObj's
 * Game_Container child. On release the button sets the click layer to 1 and posts its ThingsName
 * with the cached Container_v. For ViewEquip or Chat it also moves the open window chosen by
 * WindId (12, 18, 6 or 33) to x = 1000.
 */
using System;
using haxe.lang;

[System.SerializableAttribute]
public class Game_Container_Down : UnityEngine.MonoBehaviour{
	public string ThingsName;
	private Game_Container_Accept s_p;
	public UnityEngine.Transform RootObj;
	public virtual void  Awake()
	{
		// RootObj must be assigned and have a child named Game_Container when Awake runs.
		this.s_p = ((Game_Container_Accept) (((UnityEngine.Component) (((UnityEngine.Component) (this.RootObj.Find("Game_Container"))) )).GetComponent("Game_Container_Accept")) );
	}
	
	public virtual void  on_release()
	{
		ClickLayer.NowClickLayer = 1;
		haxe.lang.DynamicObject newEvent = new haxe.lang.DynamicObject();
		Reflect.setField(newEvent, "EventType", "click");
		Reflect.setField(newEvent, "EventNode", "GameContainer");
		Reflect.setField(newEvent, "EventFrom", "UIGameContainer");
		Reflect.setField(newEvent, "EventThingsName", this.ThingsName);
		// Passes the shared object itself, so it holds whatever the last accept copied in.
		Reflect.setField(newEvent, "EventParam", this.s_p.Container_v);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", newEvent);
		if (this.ThingsName == "ViewEquip" || this.ThingsName == "Chat") {
			int window_id = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(this.s_p.Container_v, "WindId"));
			// Each case finds the window clone by its "(Clone)" name and changes only x. For
			// example, a window at (0, 2, 5) moves to (1000, 2, 5). Any other WindId moves
			// nothing.
			switch (window_id) {
			case 12:
			{
                int x = 1000;
				UnityEngine.Vector3 _r_Ranking = UnityEngine.GameObject.Find("Ranking(Clone)").transform.position;
  			    float tmp;
				_r_Ranking.x = (( float ) (tmp = ( ( float ) (((float) (( int ) (x)) )))) );
				((UnityEngine.Transform) (UnityEngine.GameObject.Find("Ranking(Clone)").transform) ).position = _r_Ranking;
				break;
			}
			case 18:
			{
                int x1 = 1000;
				UnityEngine.Vector3 _r_WarCamp = UnityEngine.GameObject.Find("WarCamp(Clone)").transform.position;
				float tmp1;
				_r_WarCamp.x = (( float ) (tmp1 = ( ( float ) (((float) (( int ) (x1)) )))) );
				((UnityEngine.Transform) (UnityEngine.GameObject.Find("WarCamp(Clone)").transform) ).position = _r_WarCamp;
				break;
			}
			case 6:
			{
                int x2 = 1000;
				UnityEngine.Vector3 _r_FireFighting = UnityEngine.GameObject.Find("FireFighting(Clone)").transform.position;
				float tmp2;
				_r_FireFighting.x = (( float ) (tmp2 = ( ( float ) (((float) (( int ) (x2)) )))) );
				((UnityEngine.Transform) (UnityEngine.GameObject.Find("FireFighting(Clone)").transform) ).position = _r_FireFighting;
				break;
			}
			case 33:
			{
                int x3 = 1000;
				UnityEngine.Vector3 _r_BossBattle = UnityEngine.GameObject.Find("BossBattle(Clone)").transform.position;
				float tmp3;
				_r_BossBattle.x = (( float ) (tmp3 = ( ( float ) (((float) (( int ) (x3)) )))) );
				((UnityEngine.Transform) (UnityEngine.GameObject.Find("BossBattle(Clone)").transform) ).position = _r_BossBattle;
				break;
			}
			default:
			break;
			}
		}
	}
	
	public virtual void  Main()
	{
	}
	
	public Game_Container_Down()
	{
	}
}
