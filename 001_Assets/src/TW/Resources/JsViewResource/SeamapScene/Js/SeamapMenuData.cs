/*
 * Drives the seamap level menu through notifications. Set-page-num and set-current-page
 * notifications store a step direction and a chapter. Turn-page and slide notifications use them
 * to move the camera or to post page events, and the menu is shown or hidden by setting
 * ClickLayer.NowClickLayer to 1 or 2. Awake registers the observers, and each handler's name
 * matches the notification it receives.
 */
using System;

	[System.Serializable]
	public class SeamapMenuData : UnityEngine.MonoBehaviour
	{
		[System.NonSerialized]
		public static float SHIP_STEP_DIS = 9.244293f;
		
		public UnityEngine.Transform obj_cam;
		private UnityEngine.Vector3 obj_pos;
		
		
		public int cur_Chapter;
		
		public int pageInt;
		
		
		public virtual  void  Awake()
		{
			NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameLevelsTurnPage");
			NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameLevelsSetPageNum");
			NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameLevelsSetCurrentPage");
			NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameLevelsShowHideMenuAuto");
			NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameLevelsShowMenu");
			NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameLevelsHideMenu");
			NotificationCenter.DefaultCenter().AddObserver(this, "board_on_slip_change_page");
		}
		
		public virtual  void  on_HxGameLevelsTurnPage( Notification e)
		{
				
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.@field(e.data, "EventThingsName"), "TurnPage"))
			{
				object _bool = Reflect.@field(e.data, "EventParam");
				// The camera moves only when EventParam is truthy. The target is offset from the
				// camera's current position, so pageInt must already hold the direction.
				if (Boo.Lang.Runtime.RuntimeServices.ToBool(_bool))
				{
					this.obj_pos = this.obj_cam.position + new UnityEngine.Vector3 (this.pageInt * SHIP_STEP_DIS, (float) 0, (float) 0);
					NotificationCenter.DefaultCenter().PostNotification(this, "camTween", this.obj_pos);
					NotificationCenter.DefaultCenter().PostNotification(this, "setTargetAreaListener", this.cur_Chapter.ToString());
				}
			}
		}
		
		public virtual  void  on_HxGameLevelsSetPageNum( Notification e)
		{
			// board_on_slip_change_page posts 1 here for "Pre" and -1 for "Next".
			this.pageInt = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(e.data);
		}
		
		public virtual  void  on_HxGameLevelsSetCurrentPage( Notification e)
		{
			this.cur_Chapter = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(e.data);
		}
		
		public virtual  void  on_HxGameLevelsShowHideMenuAuto( Notification e)
		{
			ClickLayer.NowClickLayer = 2;
			// Sets layer 2 at once, then Invoke calls the parameterless on_HxGameLevelsShowMenu by
			// name after 0.6 seconds, which sets layer 1.
			Invoke("on_HxGameLevelsShowMenu", 0.6f);
		}
		
		public virtual  void  on_HxGameLevelsShowMenu()
		{
			ClickLayer.NowClickLayer = 1;
		}
		
		public virtual  void  on_HxGameLevelsHideMenu( Notification e)
		{
			ClickLayer.NowClickLayer = 2;
		}
		
		public virtual  void  board_on_slip_change_page( Notification e)
		{
			// "Pre" is ignored on chapter 1 and "Next" on chapter 13. Any other data value does
			// nothing.
			if ((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(e.data, "Pre") && this.cur_Chapter != 1) || (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(e.data, "Next") && this.cur_Chapter != 13))
			{
				var sc = new haxe.lang.DynamicObject();
				Reflect.setField(sc, "EventType", "click");
				Reflect.setField(sc, "EventNode", "GameLevels");
				Reflect.setField(sc, "EventFrom", "UIGameLevels");
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(e.data, "Pre"))
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGameLevelsSetPageNum", 1);
					Reflect.setField(sc, "EventThingsName", "BeforePages");
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(e.data, "Next"))
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGameLevelsSetPageNum", - 1);
					Reflect.setField(sc, "EventThingsName", "NextPages");
				}
				// This method never changes cur_Chapter, so EventParam and setTargetAreaListener
				// carry the chapter as currently held.
				Reflect.setField(sc, "EventParam", this.cur_Chapter);
				NotificationCenter.DefaultCenter().PostNotification(this, "setTargetAreaListener", this.cur_Chapter.ToString());
				NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGameLevelsShowHideMenuAuto");
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", sc);
			}
		}
		
		public virtual  void  Main()
		{
		}
		

}
