/*
 * Drives a board-game maze screen: it listens for On_MazeInit notifications, and each one's
 * EventThingsName picks an action. It lays out 30 route cells from a built-in coordinate set,
 * places pooled fight-tag, rock, enemy and boss markers by cell code, and updates dice, progress,
 * boss health, cooldown, ranking and reward displays. Markers and the player are placed by
 * projecting a cell's CenterPoint from ThreeCamera_T's view into TwoCamera_T's world space.
 * PlayStart rolls the die and sets move_start, and FixedUpdate then starts set_move_turn every 50
 * fixed steps, one cell per call, until MoveNum cells are walked and PlayEnd is posted. UI parts
 * are shown or hidden by moving them on local Y, not by enabling them.
 */
using System;
using UnityEngine;
using System.Collections;
 
[Serializable]
public class Maze_Init : MonoBehaviour {
     
	/// <summary>
	/// Route cells; mapInit and refreshMap read indices 0 to 29, so at least 30 are needed. Each
	/// needs a child named CenterPoint.
	/// </summary>
	public Transform[] mapArr_T;
	/// <summary>
	/// Index 1 is used when sex is 1, index 0 otherwise.
	/// </summary>
	public Transform[] player_T;
	/// <summary>
	/// Rock, fight-tag and enemy pools: refreshMap hands out their entries in order, one per
	/// matching cell code. set_position_right_show reads enemies 0 to 2, so at least three enemies
	/// are needed.
	/// </summary>
	public Transform[] rockArr_T;
	public Transform[] fightTagArr_T;
	public Transform[] enemyArr_T;
	public Transform boss_T;
	/// <summary>
	/// Six die faces, indexed by rolled value minus one; shaizi_int raises one and lowers the rest.
	/// </summary>
	public Transform[] shaizi_T;
	/// <summary>
	/// Ranking rows, indexed by an entry's order minus one.
	/// </summary>
	public Transform[] rankNum_T;
	public Transform[] rankPlayer_T;
	public Transform[] rankOrder_T;
	
	/// <summary>
	/// Reward state from the server; 1 plays the prize effect and shows the chest as collected.
	/// </summary>
	public int isGetReward;
	
	public Transform turn_now;
	public Transform coverHero_T;
	
	public Camera ThreeCamera_T;
	public Camera TwoCamera_T;
	public Transform Shied_T;
	public Transform Get_Prize_Effect;
	
	private Transform currentPlayer;
	
	/// <summary>
	/// Five route layouts of 30 world positions each, picked by the mapType index passed to
	/// mapInit.
	/// </summary>
	private Vector3[][] mapsData = new Vector3[][] { new Vector3[] { new Vector3(0.5156904f, 2.680054f , 0),
						new Vector3(0.506829f, 2.228149f , 0),
						new Vector3(0.5145424f, 1.772189f , 0),
						new Vector3(0.5019616f, 1.288874f , 0),
						new Vector3(0.4698805f, 0.8199961f, 0), 
						new Vector3(1.062491f, 0.8046851f , 0),
						new Vector3(1.670365f, 0.8046851f , 0),
						new Vector3(2.277905f, 0.8046851f , 0),
						new Vector3(2.288181f, 1.330254f , 0),
						new Vector3(2.911011f, 1.330254f , 0),
						new Vector3(3.528522f, 1.330254f , 0),
						new Vector3(4.136867f, 1.330254f , 0),
						new Vector3(4.159178f, 0.8389831f , 0), 
						new Vector3(4.753547f, 0.8389831f , 0),
						new Vector3(5.373632f, 0.8389831f , 0),
						new Vector3(5.979281f, 0.8389831f , 0),
						new Vector3(5.986442f, 1.287053f , 0),
						new Vector3(5.952148f, 1.77853f , 0),
						new Vector3(5.955316f, 2.261848f , 0),
						new Vector3(5.928149f, 2.720542f  , 0),
						new Vector3(5.330387f, 2.720542f  , 0),
						new Vector3(4.725252f, 2.720542f  , 0),
						new Vector3(4.117071f, 2.720542f  , 0),
						new Vector3(4.147031f, 3.224866f, 0),
						
						new Vector3(3.536124f, 3.215765f, 0),
						new Vector3(2.919258f, 3.209687f, 0),
						new Vector3(2.310041f, 3.206594f, 0),
						new Vector3(2.324025f, 2.709462f, 0),
						new Vector3(1.728353f, 2.700873f, 0),
						new Vector3(1.133596f, 2.700873f, 0)},
						
						new Vector3[] { new Vector3(0.4980074f, 2.273197f , 0),
						new Vector3(-0.1296322f, 2.272372f , 0),
						new Vector3(-0.1219188f, 1.798724f , 0),
						new Vector3(-0.1344995f, 1.306564f  , 0),
						new Vector3(0.4786784f, 1.306564f  , 0),
						new Vector3(1.080114f, 1.306564f  , 0),
						new Vector3(1.033931f, 0.8046851f , 0),
						new Vector3(1.650306f, 0.8046851f , 0),
						new Vector3(2.252819f, 0.8046851f , 0),
						new Vector3(2.283401f, 1.330254f , 0),
						new Vector3(2.900912f, 1.330254f , 0),
						new Vector3(3.509256f, 1.330254f , 0),
						new Vector3(4.159178f, 1.330254f , 0),
						new Vector3(4.152463f, 0.8389831f , 0),
						new Vector3(4.772548f, 0.8389831f , 0),
						new Vector3(5.378197f, 0.8389831f , 0),
						
						new Vector3(5.342839f, 1.330254f , 0),
						new Vector3(5.952164f, 1.330254f , 0),
						new Vector3(5.955331f, 1.784233f , 0),
						new Vector3(5.928164f, 2.242927f  , 0),
						new Vector3(5.330387f, 2.720542f  , 0),
						new Vector3(4.725252f, 2.720542f  , 0),
						new Vector3(4.081701f, 2.720542f  , 0),
						
						new Vector3(4.076303f, 3.187334f, 0),
						new Vector3(3.536124f, 3.684536f, 0),
						new Vector3(2.919258f, 3.678458f, 0),
						new Vector3(2.937537f, 3.187334f, 0),
						new Vector3(2.324025f, 3.187334f, 0),
						new Vector3(1.728353f, 3.187334f, 0),
						new Vector3(1.133596f, 2.700873f, 0)},
						
						new Vector3[] { new Vector3(-0.0780549f, 2.680054f  , 0),
						new Vector3(-0.08691633f, 2.228149f , 0),
						new Vector3(-0.07920295f, 1.772189f  , 0),
						new Vector3(-0.0917837f,  1.288874f , 0),
						new Vector3(-0.1238648f , 0.8199961f, 0), 
						new Vector3(0.4687458f, 0.8046851f , 0),
						new Vector3(1.07662f, 0.8046851f , 0),
						new Vector3(1.073968f, 1.263782f  , 0),
						
						new Vector3(1.084244f, 1.789351f  , 0),
						new Vector3(1.098321f, 2.266453f, 0),
						new Vector3(1.120755f, 2.719718f, 0),
						new Vector3(1.157527f, 3.193962f, 0),
						new Vector3(1.741784f, 3.192761f, 0),
						new Vector3(2.346757f, 3.659274f, 0),
						new Vector3(2.966843f, 3.659274f, 0),
						new Vector3(3.572492f, 3.659274f, 0),
						new Vector3(4.077973f, 3.206123f, 0),
						new Vector3(4.679837f, 3.206123f, 0),
						new Vector3(4.693606f, 2.71776f, 0),
						
						new Vector3(4.719453f, 2.254028f, 0),
						new Vector3(4.736642f, 1.819321f, 0),
						new Vector3(4.75706f,  1.320999f, 0),
						new Vector3(4.742624f, 0.8226779f , 0),
						new Vector3(5.387535f, 0.8286791f , 0),
						new Vector3(6.00653f, 0.8195775f  , 0),
						new Vector3(5.962203f, 1.311822f  , 0),
						new Vector3(5.928923f, 1.783021f , 0),
						new Vector3(5.902713f, 2.217085f , 0),
						new Vector3(5.917422f, 2.728109f  , 0),
						new Vector3(5.863397f, 3.109804f, 0)},
						
						new Vector3[] { new Vector3(-0.1030573f, 2.273197f  , 0),
						new Vector3(-0.1296322f, 1.794758f , 0),
						new Vector3(0.4967405f, 1.794758f , 0),
						new Vector3(0.4753239f, 1.288875f , 0),
						new Vector3(0.4520832f, 0.7670351f, 0),   
						new Vector3(0.3994581f, 0.3071085f , 0),
						new Vector3(1.025038f, 0.3005347f , 0),
						
						new Vector3(1.650306f, 0.8046851f , 0),
						new Vector3(2.252819f, 0.8046851f , 0),
						new Vector3(2.283401f, 1.330254f , 0),
						new Vector3(2.900912f, 1.330254f , 0),
						new Vector3(3.509256f, 1.330254f , 0),
						new Vector3(4.159178f, 1.330254f , 0),
						new Vector3(4.762444f, 0.8389831f , 0), 
						new Vector3(5.382529f, 0.8389831f , 0),
						new Vector3(5.378212f, 1.330254f , 0),
						new Vector3(5.935049f, 1.781335f , 0),
						new Vector3(5.91744f, 2.232417f  , 0),
						new Vector3(5.902286f, 2.739464f  , 0),
						new Vector3(5.282883f, 3.189312f , 0),
						new Vector3(4.693946f , 3.189312f , 0), 
						new Vector3(4.088811f, 3.189312f , 0),
						new Vector3(3.471778f , 3.189312f , 0),
						
						new Vector3(2.897695f, 3.673794f, 0),
						new Vector3(2.331057f, 3.684536f, 0),
						new Vector3(1.750948f, 3.678458f, 0),
						new Vector3(1.726511f, 3.187334f, 0),
						new Vector3(1.714094f, 2.722944f, 0),
						new Vector3(1.127265f, 2.722944f, 0),
						new Vector3(0.4967405f, 2.722944f, 0)},
						
						new Vector3[] { new Vector3(-0.1030573f, 2.273197f  , 0),
						new Vector3(-0.1296322f, 1.794758f , 0),
						new Vector3(0.4967405f, 1.794758f , 0),
						new Vector3(0.4753239f, 1.288875f , 0),
						new Vector3(0.4520832f, 0.7670351f, 0),  
						new Vector3(0.3994581f, 0.3071085f , 0),
						new Vector3(1.025038f, 0.3005347f , 0),
						
						new Vector3(1.650306f, 0.8046851f , 0),
						new Vector3(2.252819f, 0.8046851f , 0),
						new Vector3(2.283401f, 1.330254f , 0),
						new Vector3(2.900912f, 1.330254f , 0),
						new Vector3(3.509256f, 1.330254f , 0),
						new Vector3(4.159178f, 1.330254f , 0),
						new Vector3(4.762444f, 0.8389831f , 0), 
						new Vector3(5.382529f, 0.8389831f , 0),
						new Vector3(5.378212f, 1.330254f , 0),
						new Vector3(5.935049f, 1.781335f , 0),
						new Vector3(5.91744f, 2.232417f  , 0),
						new Vector3(5.902286f, 2.739464f  , 0),
						new Vector3(5.282883f, 3.189312f , 0),
						new Vector3(4.693946f , 3.189312f , 0), 
						new Vector3(4.088811f, 3.189312f , 0),
						new Vector3(3.471778f , 3.189312f , 0),
						
						new Vector3(2.897695f, 3.673794f, 0),
						new Vector3(2.331057f, 3.684536f, 0),
						new Vector3(1.750948f, 3.678458f, 0),
						new Vector3(1.726511f, 3.187334f, 0),
						new Vector3(1.714094f, 2.722944f, 0),
						new Vector3(1.127265f, 2.722944f, 0),
						new Vector3(0.4967405f, 2.722944f, 0)}}; 
	
	/// <summary>
	/// Not read anywhere in this class.
	/// </summary>
	private int RoundInit;
	/// <summary>
	/// Number of cells to walk this turn, from PlayStart's move field.
	/// </summary>
	private int MoveNum;
	/// <summary>
	/// Cell index of the player before the current move; set only from notifications, and
	/// set_move_turn counts forward from it without changing it.
	/// </summary>
	private int CurrentPoint;
	/// <summary>
	/// Fixed-step counter for the walk; FixedUpdate starts a step at multiples of 50.
	/// </summary>
	private int time_s;
	/// <summary>
	/// Gate for FixedUpdate's stepping; set after the die animation ends and cleared on the last
	/// step.
	/// </summary>
	private bool move_start;
	/// <summary>
	/// Die face index shown, 0 to 5.
	/// </summary>
	private int shaiziNum;
	/// <summary>
	/// Level number, written into the Maze_Game_Keys_Text label by refreshRewardStatu.
	/// </summary>
	private int roundNum;
	
	public Transform boss_cool_time_T;
	public Transform boss_blood_T;
	public Transform boss_blood_text_T;
	public Transform oneKeyTip_t;
	
	/// <summary>
	/// Steps already taken this turn; reset to 0 on the last step.
	/// </summary>
	private int turnNum;
	
/// <summary>
/// Camera sizing only runs above 640 pixels of height. Example for 1536x1024: blankH =
/// 2.5*1024/768*1.2 = 4; the width excess 400/1136 ≈ 0.352 beats the height excess 256/768 ≈ 0.333,
/// so bl = 1536/1136 ≈ 1.352 and an orthographic size of about 2.96.
/// </summary>
public virtual void Awake() { 
	
	if(Screen.height > 640)
	{
		//占 Y轴 表示盒子高度
		float blankH = 2.5f*Screen.height/768*1.2f;
		
		//当漆黑布局刚好是 1136：768 时，不用拉伸 所以赋值为 1 
		double bl = 1;
		//可以让某一较大的边等比例拉伸
		if(Screen.height>768 || Screen.width>1136)
		{
			//高度差
			int cha_height = (int)(Screen.height - 768f);
			//宽度差
			int cha_widht = (int)(Screen.width-1136f);
			// Scales by whichever side exceeds its reference more in relative terms. The two
			// conditions are complements, so bl is always set here.
			if((cha_widht/1136f)>=(cha_height/768f))
				bl =  Screen.width/1136f;
			else
			if((cha_widht/1136f)<(cha_height/768f))
				bl = Screen.height/768f; 
		}
		
		// Orthographic cameras get their size changed; perspective cameras get their field of view
		// changed instead.
		if(ThreeCamera_T.orthographic)
			ThreeCamera_T.orthographicSize = (float)(blankH/bl);
		else
		{
			// A height of exactly 768 overrides the computed field of view with a fixed 70.
			ThreeCamera_T.fieldOfView = (float)(60*blankH/2.5f/bl);
				
			if (Screen.height == 768)
				ThreeCamera_T.fieldOfView = (float)70;
		}
	}
	
	//防止刷新地图里的障碍物时，错误分配到某个对象中
    NotificationCenter.DefaultCenter().AddObserver(this, "On_MazeInit"); 
	//英雄是否被发现
	NotificationCenter.DefaultCenter().AddObserver(this, "is_discover_hero");
	//地图玩家是否可以移位
	move_start = false;
	//奖励领取状态
	isGetReward = 0;
	//骰子转动时间控制
	time_s = 0;
	//摇到点数 
	turnNum = 0;
	//骰子初始状态数
	shaiziNum = 1;
}

/// <summary>
/// Runs as a coroutine so PlayStart can wait for the die animation. ev is prefilled with the click,
/// Maze and UIMaze fields and reused for every outgoing notification. Tags not matched below do
/// nothing.
/// </summary>
private IEnumerator On_MazeInit(Notification e) {
	haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
	Reflect.setField(ev, "EventType", "click");
	Reflect.setField(ev, "EventNode", "Maze");
	Reflect.setField(ev, "EventFrom", "UIMaze");
	
	// EventParam holds the payload; its shape depends on the tag.
	object infoData = Reflect.field(e.data, "EventParam");
	object tag = Reflect.field(e.data, "EventThingsName");
	// Order matters here: the map must be laid out before positions are read, currentPlayer must
	// be chosen before playerPosition, and roundNum must be set before refreshRewardStatu writes
	// the level label.
	if(Equals(tag, "Init"))
	{
		//刷新 30组坐标
		mapInit(Convert.ToInt32(Reflect.field(infoData, "mapType")));
		
		//根据KEY 刷新map
		object mapArr = Reflect.field(infoData, "mapData");
		// Markers read each cell's CenterPoint, so refreshMap must run after mapInit has moved the
		// cells.
		refreshMap(mapArr);
		
		CurrentPoint = Convert.ToInt32(Reflect.field(infoData, "current"));
		//地图进度播放
		refreshProgress(CurrentPoint);
		
		//设置骰子
		shaizi_int(shaiziNum);
		
		//设置人物性别
		if(Convert.ToDouble(Reflect.field(infoData, "sex"))==1)
		{
			// Shows one hero box at local Y 0 and hides the other.
			set_object_show_hide("Maze_Game_nanzhujue_box",true,0);
			set_object_show_hide("Maze_Game_nvzhujue_box",false,0);
			currentPlayer = player_T[1];
		}
		else
		{
			set_object_show_hide("Maze_Game_nvzhujue_box",true,0);
			set_object_show_hide("Maze_Game_nanzhujue_box",false,0);
			currentPlayer = player_T[0];
		}
		//设置当前玩家坐标
		playerPosition();
		//当前已到达关卡
		roundNum = Convert.ToInt32(Reflect.field(infoData, "round"));
		//设置当前奖励状态
		isGetReward = Convert.ToInt32(Reflect.field(infoData, "isGetReward"));
		//奖励状态
		StartCoroutine(refreshRewardStatu(isGetReward)); 
		
		//今日剩余次数
		set_gameobject_text_contents("Maze_Game_Today_Timer_Number_Text",Reflect.field(infoData, "actionCount")+"");
		//当前拥有钥匙数
		set_gameobject_text_contents("Maze_Game_Keys_Number_Text",Reflect.field(infoData, "itemCount")+"");
		
	}else
	if(Equals(tag, "PlayStart"))
	{
		// Example: move 4 gives MoveNum 4 and shaiziNum 3, the fourth die face.
		MoveNum = Convert.ToInt32(Reflect.field(infoData, "move"));
		CurrentPoint = Convert.ToInt32(Reflect.field(infoData, "current"));
		// Snaps to the start cell before the walk; set_move_turn counts forward from this
		// CurrentPoint.
		playerPosition();
		
		shaiziNum = MoveNum-1;
		//转动骰子 设置骰子
		shaizi_int(shaiziNum);
		// Puts the die on layer 15 while it spins and returns it to layer 9 after the clip's
		// length, so the walk can't start until the animation ends.
		Role_Operation.change_layer(15,shaizi_T[shaiziNum].transform);
		Animation shaiziMove = shaizi_T[shaiziNum].GetComponent(typeof(Animation)) as Animation;
		shaiziMove.Play("Take 001");
		yield return new WaitForSeconds(shaiziMove["Take 001"].clip.length);	
		
		Role_Operation.change_layer(9,shaizi_T[shaiziNum].transform);
		
		// Only now can FixedUpdate start stepping the player.
		move_start = true;
		//骰子mov位
		float _y = 2.44053f;
		// Raises turn_now into view for the walk; set_move_turn lowers it to -100 on the last
		// step.
		Vector3 temp = turn_now.localPosition ;
			temp.y  = _y;
		turn_now.localPosition = temp;
	}else
	if(Equals(tag, "coolTime"))
	{
		// The payload is the countdown text itself.
		cleanCoolDownTime(infoData+"");
	}else
	if(Equals(tag, "ClearCD"))
	{
		set_gameobject_text_contents("Maze_Game_DownTime_Cool_Text","00:00:00");
		set_object_show_hide("Maze_Game_Cool_Up_Btn",false,0);
		 
		// Forwards the payload to the tip window under the same name.
		Reflect.setField(ev, "EventThingsName", "ClearCD");
		Reflect.setField(ev, "EventParam", infoData);
		NotificationCenter.DefaultCenter().PostNotification(this, "on_HxMazeTipShowClose", ev);
	}else
	if(Equals(tag, "CountOver"))
	{
		set_gameobject_text_contents("Maze_Game_DownTime_Cool_Text","00:00:00");
		set_object_show_hide("Maze_Game_Cool_Up_Btn",false,0);
	}else
	if(Equals(tag, "bossCoolTime"))
	{
		TextMesh TextMesh_p = null;
		
		TextMesh_p = boss_cool_time_T.GetComponent(typeof(TextMesh)) as TextMesh;
		 
		// The payload is used as the text directly.
		TextMesh_p.text = infoData+"";
	}else
	if(Equals(tag, "HitBoss"))
	{
		object data = Reflect.field(e.data, "EventParam");
		
		double cur_num = Convert.ToDouble(Reflect.field(data, "bossHp"));
		double max_num = Convert.ToDouble(Reflect.field(data, "bossMaxHp"));
		
		// A boss health of 0 is drawn as full, both in the label and in the bar.
		if(cur_num==0)
			cur_num = max_num;
		TextMesh TextMesh_p = null;
		
		TextMesh_p = boss_blood_text_T.GetComponent(typeof(TextMesh)) as TextMesh;
		 
		TextMesh_p.text = cur_num +"/"+ max_num;
		
		
		//剩余血量
		set_progess(cur_num,max_num,2.733941f,287,boss_blood_T,true);
	}else
	if(Equals(tag, "RewardRefresh"))
	{
		//设置当前奖励状态 ,开奖时异步调用
		isGetReward = Convert.ToInt32(Reflect.field(infoData, "isGetReward"));
		// Must be set before refreshRewardStatu, which falls back to CurrentPoint for the progress
		// marker.
		CurrentPoint = Convert.ToInt32(Reflect.field(infoData, "current"));
		StartCoroutine(refreshRewardStatu(isGetReward));
	}else
	if(Equals(tag, "RefreshCount"))
	{
		set_gameobject_text_contents("Maze_Game_Today_Timer_Number_Text",Reflect.field(infoData, "actionCount")+"");
		set_gameobject_text_contents("Maze_Game_Keys_Number_Text",Reflect.field(infoData, "itemCount")+"");
	}else
	if(Equals(tag, "RefreshMap"))
	{
		//刷新地图单元格 30组坐标
		mapInit(Convert.ToInt32(Reflect.field(infoData, "mapType")));
		//根据KEY 刷新map
		object mapArr = Reflect.field(infoData, "mapData");
		// Unlike Init, this leaves the player, die and progress where they are.
		refreshMap(mapArr);
		//当前已到达关卡
		roundNum = Convert.ToInt32(Reflect.field(infoData, "round"));
		//设置当前奖励状态
		isGetReward = Convert.ToInt32(Reflect.field(infoData, "isGetReward"));
		//奖励状态
		StartCoroutine(refreshRewardStatu(Convert.ToInt32(Reflect.field(infoData, "isGetReward"))));
	}else
	if(Equals(tag, "Ranking"))
	{
		// Each entry's order picks the row to fill, but the rank shown is its position in the
		// array plus one. An order outside 1 to the row count throws.
		double RankNum  = HxArray.getLength((Array)infoData);
		for(int i = 0;i<RankNum ;i++)
		{
			object RankInfo  = HxArray.getChildByIndex((Array)infoData,i);
			
			int orderNum = Convert.ToInt32(Reflect.field(RankInfo, "order"));
			TextMesh RankText = rankNum_T[orderNum-1].GetComponent(typeof(TextMesh)) as TextMesh;
			TextMesh nameText = rankPlayer_T[orderNum-1].GetComponent(typeof(TextMesh)) as TextMesh;
			TextMesh orderText = rankOrder_T[orderNum-1].GetComponent(typeof(TextMesh)) as TextMesh;
			RankText.text = (i+1)+"";
			nameText.text = Reflect.field(RankInfo, "nickname")+"";
			orderText.text = Reflect.field(RankInfo, "mapId")+"";
		}
		
		// Tells listeners that the ranking rows are filled and can be shown.
		Reflect.setField(ev, "EventThingsName", "RankShow");
		Reflect.setField(ev, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "MazeRanking", ev);
	}else
	if(Equals(tag, "ClearBossCDTips"))
	{
		// Only this branch changes EventFrom, to UIBossMaze.
		Reflect.setField(ev, "EventFrom", "UIBossMaze");
		
		Reflect.setField(ev, "EventThingsName", "ClearBossCDTips");
		Reflect.setField(ev, "EventParam", infoData);
		NotificationCenter.DefaultCenter().PostNotification(this, "on_HxMazeTipShowClose", ev);
	}else
	if(Equals(tag, "ClearCDTips"))
	{
		// Forwarded as clearCDTips, with a lower-case first letter, so listeners must match that
		// spelling.
		Reflect.setField(ev, "EventThingsName", "clearCDTips");
		Reflect.setField(ev, "EventParam", infoData);
		NotificationCenter.DefaultCenter().PostNotification(this, "on_HxMazeTipShowClose", ev);
	}else
	if(Equals(tag, "BuyActionCountTips"))
	{
		Reflect.setField(ev, "EventThingsName", "BuyActionCountTips");
		Reflect.setField(ev, "EventParam", infoData);
		NotificationCenter.DefaultCenter().PostNotification(this, "on_HxMazeTipShowClose", ev);
	}else
	if(Equals(tag, "BuyItemCountTips"))
	{
		Reflect.setField(ev, "EventThingsName", "BuyItemCountTips");
		Reflect.setField(ev, "EventParam", infoData);
		NotificationCenter.DefaultCenter().PostNotification(this, "on_HxMazeTipShowClose", ev);
	}else
	if(Equals(tag, "BuyActionCountTipsHide") || Equals(tag, "BuyItemCountTipsHide"))
	{
		// Both hide tags map to one TipsHide event, and no EventParam is set.
		Reflect.setField(ev, "EventThingsName", "TipsHide");
		NotificationCenter.DefaultCenter().PostNotification(this, "on_HxMazeTipShowClose", ev);
	}else
	if(Equals(tag, "ResetStute"))
	{
		// Puts the player back on cell 0 without moving any markers.
		CurrentPoint = 0;
		playerPosition();
	}else if(Equals(tag, "GoldClearanceTips"))
	{
		ColorTextMain infotextJS = oneKeyTip_t.Find("Maze_OneKey_Tip_ColorFont").GetComponent("ColorTextMain") as ColorTextMain;
		string contents = infoData+"";
		 				infotextJS.change_text(contents);   
		// Sets the click layer to 2 and moves the tip panel to the local origin, bringing it into
		// view.
		ClickLayer.NowClickLayer = 2;
		oneKeyTip_t.localPosition =new Vector3(0,0,0);
		
	}
	
}

/// <summary>
/// Copies the chosen layout's first 30 points onto the cell transforms as world positions. The
/// index must be 0 to 4, and the chosen layout must have at least 30 points.
/// </summary>
private void mapInit(int index)
{
	Vector3[] contentsArray = mapsData[index];
	
	for(int mapIndex = 0; mapIndex < 30; mapIndex++)
    {
    	//赋值技能初始坐标点
    	mapArr_T[mapIndex].position = contentsArray[mapIndex];
    }
}

//英雄被发现
private void is_discover_hero(Notification e)
{
	// A null or empty-string payload parks the cover far away at 1000 on every axis to hide it;
	// any other value shows it at a fixed spot.
	if(e.data == null || "".Equals(e.data))
		coverHero_T.localPosition = new Vector3(1000,1000,1000);
	else
		coverHero_T.localPosition = new Vector3(3.713903f,2.597768f,1);
}

//根据数组刷新格子
public virtual void refreshMap(object mapArr)
{
	// Codes per cell: 0 places the next fight tag, 3 the next rock, 2 the next enemy and 1 the
	// single boss; other codes place nothing. Pool items past the last used index keep their old
	// positions.
	double length = HxArray.getLength((Array)mapArr);
	
	//定义刷新障碍物的计数器
	int indexRock = 0;
	int indexFT   = 0;
	int indexEnemy   = 0;
	int indexBoss    = 0;
	// Cell i of the array maps to mapArr_T[i], so the array can't be longer than mapArr_T.
	for(int i = 0; i< length;i+=1)
	{
		//刷新map坐标点
		int num  = Convert.ToInt32(HxArray.getChildByIndex((Array)mapArr, i));
		Transform g_point = mapArr_T[i].transform.Find("CenterPoint");
		//0空 1通关状态 2. 怪 3石头

		if(num == 0)
		{
			// The fight tag is offset down and left from the projected center, and its z is
			// lowered by 0.01 so it draws in front of the cell.
			fightTagArr_T[indexFT].transform.position = three_point_change_two(g_point) - new Vector3(0.4876607f,0.240664f,0);
			float z_fight = fightTagArr_T[indexFT].transform.position.z;
			z_fight -=0.01f;
			Vector3 temp_fight = fightTagArr_T[indexFT].transform.position ;
			temp_fight.z = z_fight;
			fightTagArr_T[indexFT].transform.position =  temp_fight;
			
			indexFT++;
		}
		else if(num == 3)
		{
			// Rocks use their own offset and the same 0.01 z nudge.
			rockArr_T[indexRock].transform.position = three_point_change_two(g_point)- new Vector3(0.465853f,0.317291f,0);
			
			float z_rock = rockArr_T[indexRock].transform.position.z;
			z_rock -=0.01f;
			Vector3 temp_rock = rockArr_T[indexRock].transform.position ;
			temp_rock.z = z_rock;
			rockArr_T[indexRock].transform.position =  temp_rock;
			
			indexRock++;
		}
		else if(num == 2)
		{
			// Enemies get no XY offset, so their x matches the player's projected x on the same
			// cell, which set_position_right_show relies on.
			enemyArr_T[indexEnemy].transform.position = three_point_change_two(g_point);
			
			float z_enemy = enemyArr_T[indexEnemy].transform.position.z;
			z_enemy -=0.01f;
			Vector3 temp_enemy = enemyArr_T[indexEnemy].transform.position ;
			temp_enemy.z = z_enemy;
			enemyArr_T[indexEnemy].transform.position =  temp_enemy;
			
			indexEnemy++;
		}else
		if(num == 1)
		{
			//孵化物
			boss_T.transform.position = three_point_change_two(g_point);
			
			float z_boss = boss_T.transform.position.z;
			z_boss -=0.01f;
			Vector3 temp_boss = boss_T.transform.position ;
			temp_boss.z = z_boss;
			boss_T.transform.position =  temp_boss;
			
			indexBoss++;
		}
   }
}

/// <summary>
/// Status 1 spawns the prize effect, waits a second, shows the collected chest and sets progress to
/// 44. Any other status hides the chest and shows progress at CurrentPoint. Both paths then write
/// the level label.
/// </summary>
public virtual IEnumerator refreshRewardStatu(int statuNum)
{
	if(statuNum == 1)
	{
		
		//打开奖品特效
		
		Instantiate(Get_Prize_Effect);
		yield return new WaitForSeconds(1f);
		set_object_show_hide("Maze_Game_baoxiang_get_statu",true,0);
		//播放进度
		refreshProgress(44);
		
	}else
	{
		set_object_show_hide("Maze_Game_baoxiang_get_statu",false,0);
		refreshProgress(CurrentPoint);
	}
	set_gameobject_text_contents("Maze_Game_Keys_Text","第  "+roundNum+"  关");
	
}
//设置当前玩家所在位置
public virtual void playerPosition()
{
	// CurrentPoint must be 0 to 29.
	Transform currentPoint = mapArr_T[CurrentPoint] as Transform;
	Transform centerPoin_T = currentPoint.Find("CenterPoint");
	currentPlayer.position = three_point_change_two(centerPoin_T);
	set_position_right_show();
}

/// <summary>
/// When the player's projected x exactly equals the boss's or one of the first three enemies', the
/// model is shifted to a different offset. Rocks and fight tags are offset from the center, so they
/// never match this way.
/// </summary>
private void set_position_right_show()
{
	Transform play_mode_t = currentPlayer.Find("3d model");
	if(currentPlayer.position.x == boss_T.transform.position.x
		|| currentPlayer.position.x == enemyArr_T[0].transform.position.x
		|| currentPlayer.position.x == enemyArr_T[1].transform.position.x
		|| currentPlayer.position.x == enemyArr_T[2].transform.position.x)
	{
		play_mode_t.localPosition = new Vector3(0.09f,0.12f,0.2f);
	}else
	{
		play_mode_t.localPosition = new Vector3(0.07f,0.09f,0.03f);
	}
		
}

//视野坐标转换
private Vector3 three_point_change_two(Transform changPoint)
{
	// The viewport z is the distance from ThreeCamera_T, and TwoCamera_T reuses it as the depth of
	// the returned world point.
	Vector3 screenPoint_v = ThreeCamera_T.WorldToViewportPoint(changPoint.position);
	return TwoCamera_T.ViewportToWorldPoint(screenPoint_v);
}

//骰子排序
public virtual void shaizi_int(int num) {
	for(int num_index = 0;num_index<6;num_index++) 
	{
		if(num_index == num)
		{
			int _y = 0;
			Vector3 temp = shaizi_T[num_index].transform.localPosition  ;
				temp.y =_y;
			shaizi_T[num_index].transform.localPosition = temp ;
			
		}else
		{
			int _y_ = -20;
			Vector3 temp_ = shaizi_T[num_index].transform.localPosition  ;
				temp_.y =_y_;
			shaizi_T[num_index].transform.localPosition = temp_ ;
			 
		}
	}
}

//角色移动
public virtual IEnumerator set_move_turn() {
	// Each call moves one cell. Example: CurrentPoint 27 and MoveNum 5 visit 28, 29, 0, 1 and 2;
	// reaching 0 posts RefreshMap.
	turnNum++;
	if(turnNum <= MoveNum)
	{
		int mapNum = CurrentPoint + turnNum;
		
		//超过数组范围
		if(mapNum > 29)
		{
			// Wraps only once, so it holds while CurrentPoint + MoveNum stays below 60.
			mapNum = mapNum - 30;
		}
		//遇到divide 刷新地图
		if(mapNum ==0)
		{
			haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
			Reflect.setField(ev, "EventType", "click");
			Reflect.setField(ev, "EventNode", "Maze");
			Reflect.setField(ev, "EventFrom", "UIMaze");
			Reflect.setField(ev, "EventThingsName", "RefreshMap");
			Reflect.setField(ev, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
		}
		
		Transform map_point_p = mapArr_T[mapNum] as Transform;
		Transform centerPoin_T = map_point_p.Find("CenterPoint");
		
		currentPlayer.position = three_point_change_two(centerPoin_T);
		set_position_right_show();
		// On the last step the state is cleared before the 0.6 s wait, so FixedUpdate stops
		// starting steps at once.
		if(turnNum == MoveNum)
		{
			turnNum = 0;
			time_s = 0;
			move_start = false;
			yield return new WaitForSeconds(0.6f);
			haxe.lang.DynamicObject ev = new haxe.lang.DynamicObject();
			Reflect.setField(ev, "EventType", "click");
			Reflect.setField(ev, "EventNode", "Maze");
			Reflect.setField(ev, "EventFrom", "UIMaze");
			Reflect.setField(ev, "EventThingsName", "PlayEnd");
			Reflect.setField(ev, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", ev);
			
			// The sum is not wrapped, so a lap past cell 29 passes values of 30 or more to
			// refreshProgress.
			refreshProgress(CurrentPoint + MoveNum);
			//骰子mov位置
			int _y = -100;
			Vector3 temp = turn_now.localPosition ;
				temp.y  = _y;
			turn_now.localPosition = temp;
		}
		
	}
	
}
//刷新进度
public virtual void refreshProgress(double current)
{
	// Piecewise: 0.02 per point below 18, then 0.36 plus 0.01 per point, which meet at 18.
	// Example: 10 gives 0.2, so Y 0.5; 44 gives 0.62, so Y 0.08.
	double _y;
	if(current < 18)
	_y = current*0.02f;
	else
	_y = 0.36f + (current - 18)*0.01f;
	
	double py = 0.7f - _y; 
	
	Vector3 temp = Shied_T.localPosition ;
		temp.y  = (float)py;
	Shied_T.localPosition = temp;
}

//清除CD时间
public virtual void cleanCoolDownTime(string txt)
{   
	// Shows the cooldown button at local Y 4.575253 and writes the remaining time.
	set_object_show_hide("Maze_Game_Cool_Up_Btn",true,4.575253f);
	set_gameobject_text_contents("Maze_Game_DownTime_Cool_Text",txt);
}
//设置进度条
public virtual void set_progess(double cur_num,double total_num,double totalNums,double progessWidth,Transform ProgressObj,bool isX)
{
	// Clamps to the total, so the bar never overfills. A total of 0 gives a non-finite ratio.
	if(cur_num >= total_num)
		//当大于等干的时候
		cur_num = total_num;
		
	double pres = cur_num /total_num;
	
	The_2D_Tile_Sprite_MeshUV precess_widget_script = ProgressObj.GetComponent( "The_2D_Tile_Sprite_MeshUV" ) as The_2D_Tile_Sprite_MeshUV;
	
		if(isX)
		{
			// Resizes the sprite along the chosen axis and rebuilds its UVs, then scales the same
			// axis of the object to totalNums times the ratio.
			precess_widget_script.SpriteWidth = (float)(progessWidth*pres);
		}
		else
		{
			precess_widget_script.SpriteHeight = (float)(progessWidth*pres);	
		}
		precess_widget_script.set_mesh_uv();
	Vector3 temp_p = ProgressObj.transform.localScale;
			
		if(isX)
		{
			temp_p.x = (float)(totalNums*pres);
		}
		else
		{
			temp_p.y = (float)(totalNums*pres);
		}
	
	ProgressObj.transform.localScale = temp_p;
}
//刷新UI文本
public virtual void set_gameobject_text_contents(string name_s,string text_s)
{
	Transform mTransform = null;
	// The name is looked up under this object's transform, so the child must exist there and carry
	// a TextMesh.
	mTransform = transform.Find(name_s);
	TextMesh TextMesh_p = null;
			
	TextMesh_p = mTransform.GetComponent(typeof(TextMesh)) as TextMesh;
						 
 	TextMesh_p.text = text_s;
}
//显隐UI元素
public virtual void set_object_show_hide(string name_s,bool flag_s,float intPosition)
{
	
	// Shown parts go to local Y intPosition and hidden ones to Y -20; the X and Z coordinates are
	// kept.
	Transform tem_t = transform.Find(name_s);
	if( flag_s == true )
	{
		float _y = intPosition ;
		Vector3 temp_T = tem_t.transform.localPosition ;
			temp_T.y  = _y;
		tem_t.transform.localPosition = temp_T;
	}
	else
	{
		int _y__ = -20 ;
		Vector3 temp_TT = tem_t.transform.localPosition ;
		    temp_TT.y  = _y__;
		tem_t.transform.localPosition = temp_TT;
	}
}

/// <summary>
/// Steps only while window 57 is active and move_start is set. Steps start at counts 50, 100 and so
/// on up to 300, so six at most, which matches the largest die face. At Unity's default 0.02 s
/// fixed step, that is one per second.
/// </summary>
public virtual void FixedUpdate() { 
	
	//是否是列表链接层 && 是否自动投完了
	if(Und3WindowId.Get_WIN_id() == 57 && move_start)
	{
		time_s++;
		if( time_s<301 && time_s%50 == 0)
		{
			StartCoroutine(set_move_turn());
		}
	}
		
} 

public virtual void Main(){}
}
