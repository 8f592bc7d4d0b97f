/*
 * Fills a fire-fighting ranking panel in Unity from data delivered through NotificationCenter, and
 * posts tab clicks back as a "main_on_event" notification. Awake caches components and registers
 * observers under names that match the handler methods. Each handler reads its payload from the
 * notification's "EventParam" field and writes it into TextMesh and ColorTextMain components. The
 * fight and report lists are built by instantiating a template object per entry at a moving
 * position, then tracking the clones so the next refresh can destroy them. The shared Endpos
 * vector tells each list's Slip how far it may scroll.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class FireFighting : MonoBehaviour
{
	public GameObject FightInfo;
	public GameObject FightReport;
	public GameObject HeroHead;
	public GameObject FightForceGameObj;
	public GameObject CurrentRankGameObj;
	public GameObject HighestRankGameObj;
	public GameObject GesteTimesGameObj;
	public Material[] TextMaterials;
	public GameObject StartPoint;
	public GameObject ReportWindow;
	public GameObject GesteGetTips;
	public GameObject ReportContainer;
	public GameObject CopperToGetObj;
	public GameObject EmptyReportTips;

	/// <summary>
	/// Clones created by on_FightInit_info; destoryFightItem destroys every entry and empties the
	/// list.
	/// </summary>
	private ArrayList FightInfoArray = new ArrayList();
	/// <summary>
	/// Clones created by on_ReportInit_info; destoryFightReportItem destroys every entry and
	/// empties the list.
	/// </summary>
	private ArrayList FightReportArray = new ArrayList();

	/// <summary>
	/// Placement cursor reused by both list builders, reset to the container's position at the
	/// start of each build.
	/// </summary>
	private Vector3 _pos;
	private TextMesh TabTextMesh;

	private FireFighting_3Rank_Init _3Rank_Init;

	/// <summary>
	/// One vector is shared by both scroll areas: the fight list writes only x and the report list
	/// writes only y, so each Slip receives whatever the other axis last held.
	/// </summary>
	private Vector3 Endpos;

	/// <summary>
	/// Spacing between fight items along x and report items along y; also used to size the scroll
	/// extent.
	/// </summary>
	private float TabItemWidth = 1.4f;
	private float TabItemHeight = 0.77f;

	private Slip Slips;
	private Slip SlipReport;
	private ColorTextMain cool_text;
	private The_2D_Tile_Sprite_MeshUV UV2d;

	public virtual void Awake()
	{
		// Cooling time is shown through a ColorTextMain on the "CoolingTime" child, with dynamic
		// text changes turned off.
		cool_text = (ColorTextMain)( (Component)transform.Find( "CoolingTime" ).GetComponent( "ColorTextMain" ) );
		cool_text.TextChangeDynamic = false;
		
		NotificationCenter.DefaultCenter().AddObserver( this, "on_HxFireFightingTabWindow" );
		NotificationCenter.DefaultCenter().AddObserver( this, "on_PlayerInit_info" );
		NotificationCenter.DefaultCenter().AddObserver( this, "on_FightInit_info" );
		NotificationCenter.DefaultCenter().AddObserver( this, "on_ReportInit_info" );
		NotificationCenter.DefaultCenter().AddObserver( this, "on_RefreshTime_info" );

		Slips = (Slip)StartPoint.GetComponent( "Slip" );
		SlipReport = (Slip)ReportContainer.GetComponent( "Slip" );

		Endpos = new Vector3( 0, 0, 0 );

		_3Rank_Init = (FireFighting_3Rank_Init)transform.FindChild( "3Rank" ).GetComponent( typeof( FireFighting_3Rank_Init ) );
	}


	/// <summary>
	/// Receives the cooling time string as the notification's EventParam and hands it to
	/// refreshTime.
	/// </summary>
	public virtual void on_RefreshTime_info( Notification e )
	{
		refreshTime( (string) Reflect.field( e.data, "EventParam" ) );
	}

	/// <summary>
	/// Prefixes the time with size and green-colour markup for ColorTextMain; exactly "00:00:00" is
	/// shown as "0" instead of the full string.
	/// </summary>
	public virtual void refreshTime( string _coolingTime )
	{
		if( _coolingTime == "00:00:00" )
		{
			cool_text.Text = "<s:0.042><c:00ff00>0";
			cool_text.change_text("<s:0.042><c:00ff00>0");
		} else 
		{
			cool_text.Text = "<s:0.042><c:00ff00>" + _coolingTime;
			cool_text.change_text("<s:0.042><c:00ff00>" + _coolingTime);
		}
	}

	/// <summary>
	/// Copies four player stats into their TextMeshes as strings, refreshes the cooling time, then
	/// starts the 3Rank child's InitWithVO coroutine with the "Rank3" value.
	/// </summary>
	public virtual void on_PlayerInit_info( Notification e )
	{
		haxe.lang.DynamicObject _data;

		_data = (haxe.lang.DynamicObject) Reflect.field( e.data, "EventParam" );

		TextMesh FightForce_time = (TextMesh) FightForceGameObj.GetComponent( typeof( TextMesh ) );
		FightForce_time.text = Std.@string( Reflect.field( _data, "FightForce" ) );

		TextMesh CurrentRank_time = (TextMesh) CurrentRankGameObj.GetComponent( typeof( TextMesh ) );
		CurrentRank_time.text = Std.@string( Reflect.field( _data, "CurrentRank" ) );

		TextMesh HighestRank_time = (TextMesh) HighestRankGameObj.GetComponent( typeof( TextMesh ) );
		HighestRank_time.text = Std.@string( Reflect.field( _data, "HighestRank" ) );

		TextMesh GesteTimes_time = (TextMesh) GesteTimesGameObj.GetComponent( typeof( TextMesh ) );
		GesteTimes_time.text = Std.@string( Reflect.field( _data, "GesteTimes" ) );
			
		refreshTime( (string) Reflect.field( _data, "CoolingTime" ) );

		StartCoroutine_Auto( _3Rank_Init.InitWithVO( Reflect.field( _data, "Rank3" ) ) );
	}

	/// <summary>
	/// Rebuilds the horizontal fight list, clearing the report list as well as the old fight items
	/// first. The param is read as an Array of entries, each with fields such as Rank, Camp, Gang,
	/// Copper, Level, FightForce, Map and ShowColor.
	/// </summary>
	public virtual void on_FightInit_info( Notification e )
	{
		destoryFightReportItem();
		destoryFightItem();

		object param = Reflect.field( e.data, "EventParam" );

		int _length = HxArray.getLength( (Array) param ) ;
		_pos = new Vector3( StartPoint.gameObject.transform.position.x, StartPoint.gameObject.transform.position.y, StartPoint.gameObject.transform.position.z );

		// Scroll extent grows with the entry count, e.g. 5 entries give Endpos.x = 1.4 * 5 = 7.0.
		Endpos.x = TabItemWidth * _length;
		Slips.set_end_edge_pos_dis( Endpos );

		FireFighting_FightItem FightScript = null;
		GameObject instantiateGameObject = null;
		Transform PHead = null;
		TextMesh PH;
		Transform _colorFont = null;
		int _camp;
		string _campName;
		string _showColor;
		Transform _head = null;
		TextMesh _textMesh = null;
		Transform _level = null;
		TextMesh _levelText = null;
		Transform _fightForce = null;
		TextMesh _fightForceText = null;
		Transform _btnDekaron = null;
		Transform _headTran = null;

		for( int i = 0; i < _length; i++ )
		{ 
			// These fields are written to the FightInfo template, not to the clone, immediately
			// before it is instantiated.
			FightScript = (FireFighting_FightItem)FightInfo.GetComponent( "FireFighting_FightItem" );
			FightScript.Id = i;
			FightScript.ShowColor = (string) Reflect.field( HxArray.getChildByIndex( (Array) param, i ), "ShowColor" );
			FightScript.PlayerId = (string) Reflect.field( HxArray.getChildByIndex( (Array) param, i ), "PlayerId" );
			FightScript.PlayerName = (string) Reflect.field( HxArray.getChildByIndex( (Array) param, i ), "Gang" );

			instantiateGameObject = (GameObject)GameObject.Instantiate( FightInfo, _pos, Quaternion.identity );
			instantiateGameObject.transform.parent = StartPoint.transform;

			FightInfoArray.Add( instantiateGameObject );

			// Each entry sits one width further right, so entry i lands at the start x plus 1.4 *
			// i.
			_pos.x = _pos.x + TabItemWidth;

			PHead = instantiateGameObject.transform.FindChild( "FireFighting_Text_RankTab_Value" );
			PH = ( TextMesh )PHead.gameObject.GetComponent( typeof( TextMesh ) );
			PH.text = Std.@string( Reflect.field( HxArray.getChildByIndex( (Array) param, i ), "Rank" ) );

			//color font
			_colorFont = instantiateGameObject.transform.FindChild( "FireFighting_Text_Gang_Value" );
			// Camp is unboxed as an int and selects the prefix that showCampName adds.
			_camp = Boo.Lang.Runtime.RuntimeServices.UnboxInt32( Reflect.field( HxArray.getChildByIndex( (Array) param, i ), "Camp" ) );
			_campName = Std.@string( Reflect.field( HxArray.getChildByIndex( (Array) param, i ), "Gang" ) );
			_showColor = (string) Reflect.field( HxArray.getChildByIndex( (Array) param, i ), "ShowColor" );
			showCampName( instantiateGameObject, _camp, _campName , _showColor );

			_head = instantiateGameObject.transform.FindChild( "FireFighting_Text_Copper_Value" );
			_textMesh = (TextMesh)_head.gameObject.GetComponent( typeof( TextMesh ) );
			_textMesh.text = Std.@string( Reflect.field( HxArray.getChildByIndex( (Array) param , i ), "Copper" ) );

			_level = instantiateGameObject.transform.FindChild( "FireFighting_Text_Level_Value" );
			_levelText = (TextMesh)_level.gameObject.GetComponent( typeof( TextMesh ) );
			_levelText.text = "Lv" + Std.@string( Reflect.field( HxArray.getChildByIndex( (Array) param , i ), "Level" ) );

			_fightForce = instantiateGameObject.transform.FindChild( "FireFighting_Text_FightingForce_Value" );
			_fightForceText = (TextMesh)_fightForce.gameObject.GetComponent( typeof( TextMesh ) ); 
			_fightForceText.text = Std.@string( Reflect.field( HxArray.getChildByIndex( (Array) param , i ), "FightForce" ) );

			_btnDekaron = instantiateGameObject.transform.FindChild( "FireFighting_Button_Dekaron" );

			_headTran = instantiateGameObject.transform.FindChild( "FireFighting_Head" );
			// The "Map" entry supplies the sprite coordinates for the head tile; its renderer is
			// then enabled.
			setMap( _headTran , Reflect.field( HxArray.getChildByIndex( (Array) param, i ), "Map" ) );
			((MeshRenderer)(_headTran.gameObject.GetComponent( typeof(MeshRenderer) ))).renderer.enabled= true;

			// A "Red" entry gets the first material on its fight-force text. A "Yellow" entry
			// copies its Copper value into the shared CopperToGetObj text and hides its own
			// challenge button. Other colours get neither change.
			if ( _showColor == "Red" )
				((MeshRenderer)(_fightForce.gameObject.GetComponent( typeof(MeshRenderer) ))).renderer.material = TextMaterials[0] ;
			else if ( _showColor == "Yellow" )
			{
				((MeshRenderer)(_headTran.gameObject.GetComponent( typeof(MeshRenderer) ))).renderer.enabled= true;
				TextMesh CText = (TextMesh) CopperToGetObj.GetComponent( typeof( TextMesh ) );
				CText.text = Std.@string( Reflect.field( HxArray.getChildByIndex( (Array) param , i ), "Copper" ) );
				_btnDekaron.active = false;
			}

		} 
	}

    /// <summary>
    /// Reads X and Y from the map object as floats, then rebuilds the tile mesh before applying its
    /// UVs. The order matters because set_mesh_uv follows create_mesh here. The component is cached
    /// in the UV2d field, so each call overwrites it.
    /// </summary>
    public virtual void setMap( Transform viewTrans , object map )
    {
		UV2d = (The_2D_Tile_Sprite_MeshUV)viewTrans.GetComponent( typeof( The_2D_Tile_Sprite_MeshUV ) );
		UV2d.SpriteX = RuntimeServices.UnboxSingle( Reflect.field( map, "X" ) );
		UV2d.SpriteY = RuntimeServices.UnboxSingle( Reflect.field( map, "Y" ) );
		UV2d.create_mesh();
		UV2d.set_mesh_uv();
    }

	/// <summary>
	/// Rebuilds the vertical report list from an Array of entries with Url, Time and Report fields.
	/// Only report items are destroyed here, so the fight list survives.
	/// </summary>
	public virtual void on_ReportInit_info( Notification e )
	{
		destoryFightReportItem();

		object arr = Reflect.field( e.data, "EventParam" );

		int _length = HxArray.getLength( (Array) arr ) ;
		_pos = new Vector3( ReportContainer.gameObject.transform.position.x, ReportContainer.gameObject.transform.position.y, ReportContainer.gameObject.transform.position.z );

		// Extent along y grows with the count, e.g. 3 reports give Endpos.y = 0.77 * 3 = 2.31.
		Endpos.y = TabItemHeight * _length;
		SlipReport.set_end_edge_pos_dis( Endpos );

		GameObject instantiateGameObject = null;
		Transform t1 = null;
		ColorTextMain text = null;
		string time_str = null;
		string report_str = null;

		// The empty-list hint shows only when the array length is zero or less.
		if ( _length <= 0 ) EmptyReportTips.active = true; else EmptyReportTips.active = false;
		for( int i = 0; i < _length; i++ )
		{
			FireFighting_ReportItem ReportScript = (FireFighting_ReportItem)FightReport.GetComponent( "FireFighting_ReportItem" );
			// The URL is set on the FightReport template just before cloning, in the same way as
			// the fight items.
			ReportScript.FightUrl  = (string) Reflect.field( HxArray.getChildByIndex( (Array) arr , i ), "Url" );

			instantiateGameObject = (GameObject)GameObject.Instantiate( FightReport, _pos, Quaternion.identity );
			instantiateGameObject.transform.parent = ReportContainer.transform;
			
			FightReportArray.Add( instantiateGameObject );
			
			_pos.y = _pos.y + TabItemHeight;
			
			t1 = instantiateGameObject.transform.FindChild("ColorFont");
			text = (ColorTextMain)t1.gameObject.GetComponent( "ColorTextMain" );

			// Time arrives as a boxed number, is unboxed to double, and is formatted by
			// HxDate.time_to_string_e8.
			time_str = HxDate.time_to_string_e8( RuntimeServices.UnboxDouble( Reflect.field( HxArray.getChildByIndex( (Array) arr , i ), "Time" ) ) );
			report_str = (string) Reflect.field( HxArray.getChildByIndex( (Array) arr , i ), "Report" );
			text.change_text( "<s:0.042><c:ffffff>" + report_str );
			text.Text = "<s:0.042><c:ffffff>" + report_str;

			GameObject _gameObj = instantiateGameObject.transform.FindChild( "FireFighting_Text_Time_Value" ).gameObject;
			TextMesh _textMesh = (TextMesh)_gameObj.GetComponent( typeof( TextMesh ) );
			_textMesh.text = time_str;
		} 
	}

	/// <summary>
	/// Builds the gang label: yellow markup for "Yellow" entries and white for any other colour.
	/// Camp 0 shows just the gang. Camps 1 and 2 prepend their own coloured prefix and asterisk.
	/// Any other camp value leaves the label text unchanged.
	/// </summary>
	public virtual void showCampName( GameObject _gameObj , int _camp , string _gang , string _showColor )
	{
		ColorTextMain _text = null;
		_text = (ColorTextMain)_gameObj.transform.FindChild( "FireFighting_Text_Gang_Value" ).GetComponent( "ColorTextMain" );
		_text.TextChangeDynamic = true;

		string temp = null;
		if ( _showColor == "Yellow" )
			temp = "<s:0.042><c:ffff00>" + _gang;
		else 
			temp = "<s:0.042><c:ffffff>" + _gang;

		if      ( _camp == 0 ) _text.change_text( temp );
		else if ( _camp == 1 ) _text.change_text( "<s:0.042><c:00c8ff>海军*" + temp );
		else if ( _camp == 2 ) _text.change_text( "<s:0.042><c:00ff00>海贼*" + temp );
	}

	/// <summary>
	/// Handles a tab click whose data is the tab name string. "Report" sets click layer 2 and
	/// slides the report window in; "Fight" sets layer 1 and slides it out. Either way a click
	/// event with a null EventParam is posted to "main_on_event". Any other string still posts the
	/// event, but without EventThingsName.
	/// </summary>
	public virtual void on_HxFireFightingTabWindow( Notification e )
	{
		string str = (string)e.data;
		haxe.lang.DynamicObject _event_para = new haxe.lang.DynamicObject();
		
		Reflect.setField( _event_para, "EventType", "click" );
		Reflect.setField( _event_para, "EventNode", "FireFighting" );
		Reflect.setField( _event_para, "EventFrom", "UIFireFighting" );
		Reflect.setField( _event_para, "EventParam", null );
		
		if( str == "Report" )
		{
			ClickLayer.NowClickLayer = 2;

			ReportWindow.animation.Play( "windowCome" );
			Reflect.setField( _event_para, "EventThingsName", "FightReport" );
		} else if ( str == "Fight" ) 
		{
			ClickLayer.NowClickLayer = 1;

			ReportWindow.animation.Play( "windowOut" );
			Reflect.setField( _event_para, "EventThingsName", "Fight" );
		}

		NotificationCenter.DefaultCenter().PostNotification( this, "main_on_event", _event_para );
	}

	/// <summary>
	/// Destroys clones with DestroyImmediate, so they are gone before a rebuild instantiates new
	/// ones. The list is then cleared so stale references are not destroyed twice.
	/// </summary>
	public virtual void destoryFightItem()
	{
		for ( int i = 0 ; i < FightInfoArray.Count ; i++ )
		{
			GameObject Instantiated = FightInfoArray[ i ] as GameObject;
			UnityEngine.Object.DestroyImmediate( Instantiated );
		}
		FightInfoArray.Clear();
	}
		
	public virtual void destoryFightReportItem()
	{
		for ( int i = 0 ; i < FightReportArray.Count ; i++ )
		{
			GameObject Instantiated = FightReportArray[ i ] as GameObject;
			UnityEngine.Object.DestroyImmediate( Instantiated );
		} 
		FightReportArray.Clear();
	}

	/// <summary>
	/// Has no effect; it returns immediately.
	/// </summary>
	public virtual void Main()
	{
		return;
	}
}
