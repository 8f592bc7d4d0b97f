/*
 * Drives a boss-battle screen from notifications. Awake caches child text meshes and the challenge
 * button, then subscribes this component to three notification names. on_HxBossBattleInfo rebuilds
 * the boss health bar, the texts, the ranking rows and up to five 3D player models from an "Init"
 * payload, while on_HxRefreshTime updates only the timers. Payloads are haxe dynamic objects read
 * field by field with Reflect.field. Damage from ReduceBlood is split into three numbers and
 * queued in drophpQueue; Update releases one at a time into DropAnimation, which floats a damage
 * label and plays the boss hurt animation.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class BossBattle : MonoBehaviour {
	public Transform BossBattle_Rank;
	public GameObject ProgressBar;
	/// <summary>
	/// Indexed 0 to 3 by the two cooling layouts: 1 and 2 when cooling has ended, 0 and 3 while it
	/// runs, so the array needs at least four entries.
	/// </summary>
	public Material[] ButtonMaterial;		
	public bool NotTipsAgain;
	public Transform Drophp;
	/// <summary>
	/// Instantiated ranking rows, destroyed and cleared at the start of each Init so rows from
	/// earlier payloads do not stack.
	/// </summary>
	ArrayList AllRank=new ArrayList();
	/// <summary>
	/// Player models by ranking position 0 to 4; an entry is replaced only when its shown name
	/// differs from the new NickName.
	/// </summary>
	ArrayList AllHero=new ArrayList();
	TextMesh overTimeTextMesh;
	TextMesh coolingTimeTextMesh;
	The_2D_Tile_Sprite_MeshUV challengeMeshUV;
	GuiButton challengeGui;
	TextMesh costGoldTextMesh;
	
	Common_Param_function CommonJS;
	/// <summary>
	/// First-in, first-out queue of damage numbers waiting to be shown; Update takes the head and
	/// removes it with Shift.
	/// </summary>
	UnityScript.Lang.Array drophpQueue = new UnityScript.Lang.Array();		
	/// <summary>
	/// Time.time of the last dequeued drop; it starts at 0, so the first drop waits until the game
	/// clock passes 3 seconds.
	/// </summary>
	private float lastDropTime;
	/// <summary>
	/// Child path of the shown boss group, set by showBossModule and used to find the challenge
	/// button, the hurt animation and the parent for player models.
	/// </summary>
	private string BossNamePath;
	private string BossName;
	/// <summary>
	/// Layer given to spawned player models and all their children.
	/// </summary>
	private int MyLayer=8;
	private GuiButton BossBattle_Challenge_Btn_Gui;
	
	public virtual void Awake ()
	{
		// These children are updated on every notification, so their paths must exist under this
		// transform before any notification arrives.
		overTimeTextMesh = (TextMesh)this.transform.Find ("BossBattle_LeftTop/BossBattle_Text_Time").GetComponent (typeof(TextMesh));
		coolingTimeTextMesh = (TextMesh)this.transform.Find ("BossBattle_RightBottom/BossBattle_Text_CoolingTime").GetComponent (typeof(TextMesh));
		costGoldTextMesh = (TextMesh)this.transform.Find ("BossBattle_RightBottom/BossBattle_Text_CostGold").GetComponent (typeof(TextMesh));
		challengeMeshUV = (The_2D_Tile_Sprite_MeshUV)this.transform.Find ("BossBattle_RightBottom/BossBattle_Button_Challenge").GetComponent ("The_2D_Tile_Sprite_MeshUV");
		challengeGui = (GuiButton)this.transform.Find ("BossBattle_RightBottom/BossBattle_Button_Challenge").GetComponent ("GuiButton");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxBossBattleInfo");	
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxRefreshTime");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_BossBattleAutoFixScreen");
		CommonJS=Common_Param_function.Instance();
	}
	
	public virtual void on_HxRefreshTime (Notification e)
	{
		// Payloads whose EventThingsName is not "RefreshTime" are ignored.
		if (System.Object.Equals(Reflect.field(e.data,"EventThingsName"),"RefreshTime"))					
		{
			haxe.lang.DynamicObject time = (haxe.lang.DynamicObject)Reflect.field(e.data,"EventParam");
			overTimeTextMesh.text = "剩余时间："+Reflect.field(time,"OverTime");
			// A cooling time of exactly "00:00:00" switches to the ready layout instead of writing
			// the cooling text.
			if (System.Object.Equals(Reflect.field(time,"CoolingTime"),"00:00:00"))
				hideCoolingButton();
			else
				coolingTimeTextMesh.text = "冷却时间："+Reflect.field(time,"CoolingTime");
		}
	}
	
	/// <summary>
	/// Switches the right-bottom area to the ready-to-challenge layout: hides the cooling and cost
	/// texts, moves the cooling button, swaps both challenge materials and points the challenge
	/// sprite at UV (565, 0). The cooling branch of on_HxBossBattleInfo sets the opposite values.
	/// </summary>
	public virtual void hideCoolingButton ()
	{
		((MeshRenderer)this.transform.Find ("BossBattle_RightBottom/BossBattle_Text_CoolingTime").GetComponent (typeof(MeshRenderer))).renderer.enabled = false;
		((MeshRenderer)this.transform.Find ("BossBattle_RightBottom/BossBattle_Text_CostGold").GetComponent (typeof(MeshRenderer))).renderer.enabled = false;
		// localPosition returns a copy of the Vector3, so each change is read, edited and written
		// back.
		Vector3 coolingPos = this.transform.Find ("BossBattle_RightBottom/BossBattle_Button_Cooling").transform.localPosition;
		coolingPos.x = 40;
		this.transform.Find ("BossBattle_RightBottom/BossBattle_Button_Cooling").transform.localPosition = coolingPos;
		((MeshRenderer)this.transform.Find ("BossBattle_RightBottom/BossBattle_Button_Challenge").GetComponent (typeof(MeshRenderer))).renderer.material = ButtonMaterial [1];
		((MeshRenderer)this.transform.Find ("BossBattle_Right/BossBattle_ButtonTf_Challenge").GetComponent (typeof(MeshRenderer))).renderer.material = ButtonMaterial [2];
		Vector3 challengeTfPos = this.transform.Find ("BossBattle_Right/BossBattle_ButtonTf_Challenge").transform.localPosition;
		challengeTfPos.x = 6.4904f;
		this.transform.Find ("BossBattle_Right/BossBattle_ButtonTf_Challenge").transform.localPosition = challengeTfPos;
		// Reads the position again after writing x so that setting y keeps the new x.
		challengeTfPos = this.transform.Find ("BossBattle_Right/BossBattle_ButtonTf_Challenge").transform.localPosition;
		challengeTfPos.y = 4.337207f;
		this.transform.Find ("BossBattle_Right/BossBattle_ButtonTf_Challenge").transform.localPosition = challengeTfPos;
		
		challengeMeshUV.SpriteX = 565;
		challengeMeshUV.SpriteY = 0;
		challengeMeshUV.set_mesh_uv ();
	}
	public virtual void on_HxBossBattleInfo (Notification e)
	{
		// Only "Init" payloads are handled; each one redraws the whole screen, rebuilding ranking
		// rows and reusing matching player models.
		if (System.Object.Equals(Reflect.field(e.data,"EventThingsName"),"Init"))					
		{
			haxe.lang.DynamicObject vo = (haxe.lang.DynamicObject)Reflect.field (e.data, "EventParam");
			double MaxBlood = Boo.Lang.Runtime.RuntimeServices.UnboxDouble (Reflect.field (vo, "MaxBlood"));
			double CurrentBlood = Boo.Lang.Runtime.RuntimeServices.UnboxDouble (Reflect.field (vo, "CurrentBlood"));
			string CoolingTime = (string)Reflect.field (vo, "CoolingTime");
			double rankVoLength = HxArray.getLength ((Array)Reflect.field (vo, "RankVos"));
			object rankVos = Reflect.field (vo, "RankVos");
			double nowValue = 0;
			// Totalvalue is the bar's full x scale and TotalPosWid the full sprite width passed to
			// setScaleX.
			double Totalvalue = 3.32f;
			double TotalPosWid = 287;
			long reduceBlood = 0;	
			NotTipsAgain = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean (Reflect.field (vo, "NotTipsAgain"));
			// For example CurrentBlood 500 of MaxBlood 1000 gives ratio 0.5, scale 1.66 and sprite
			// width 143.5.
			nowValue = setScaleX (CurrentBlood, MaxBlood, Totalvalue, TotalPosWid);
			ProgressBar.transform.localScale = new Vector3 ((float)nowValue, 0.125f, 1);
			TextMesh ProgressText = (TextMesh)this.transform.Find ("BossBattle_LeftTop/BossBattle_ProgressTf").GetComponent (typeof(TextMesh));
			ProgressText.text = Reflect.field (vo, "BossName") + "  " + System.Convert.ToString (CurrentBlood) + "/" + MaxBlood;
			// Must run before the lookup below and before CreatePlayer, because it sets
			// BossNamePath; a SampleId that matches no known boss keeps the previous path.
			showBossModule ((string)Reflect.field (vo, "SampleId"));
			overTimeTextMesh.text = "剩余时间：" + Reflect.field (vo, "OverTime");
			TextMesh HurtText = (TextMesh)this.transform.Find ("BossBattle_RightBottom/BossBattle_HurtTf").GetComponent (typeof(TextMesh));
			HurtText.text = "对Boss造成的伤害：" + Reflect.field (vo, "Hurt");
			// Damage to animate for this payload; only a positive value is queued at the end.
			reduceBlood = Boo.Lang.Runtime.RuntimeServices.UnboxInt64 (Reflect.field (vo, "ReduceBlood"));
			BossBattle_Challenge_Btn_Gui = (GuiButton)this.transform.Find (BossNamePath + "/BossBattle_Button_Challenge").GetComponent(typeof(GuiButton));
			// Any other cooling string shows the cooling layout: texts visible, cooling button at
			// x -3.087311, materials 0 and 3, challenge sprite at UV (565, 136), plus cooldown
			// cost texts.
			if (CoolingTime == "00:00:00") {
				hideCoolingButton ();
			} else {
				((MeshRenderer)this.transform.Find ("BossBattle_RightBottom/BossBattle_Text_CoolingTime").GetComponent (typeof(MeshRenderer))).renderer.enabled = true;
				((MeshRenderer)this.transform.Find ("BossBattle_RightBottom/BossBattle_Text_CostGold").GetComponent (typeof(MeshRenderer))).renderer.enabled = true;
				Vector3 coolingPos = this.transform.Find ("BossBattle_RightBottom/BossBattle_Button_Cooling").transform.localPosition;
				coolingPos.x = -3.087311f;
				this.transform.Find ("BossBattle_RightBottom/BossBattle_Button_Cooling").transform.localPosition = coolingPos;	
				((MeshRenderer)this.transform.Find ("BossBattle_RightBottom/BossBattle_Button_Challenge").GetComponent (typeof(MeshRenderer))).renderer.material = ButtonMaterial [0];
				((MeshRenderer)this.transform.Find ("BossBattle_Right/BossBattle_ButtonTf_Challenge").GetComponent (typeof(MeshRenderer))).renderer.material = ButtonMaterial [3];
				Vector3 challengeTfPos = this.transform.Find ("BossBattle_Right/BossBattle_ButtonTf_Challenge").transform.localPosition;
				challengeTfPos.x = 6.366861f;
				this.transform.Find ("BossBattle_Right/BossBattle_ButtonTf_Challenge").transform.localPosition = challengeTfPos;
				challengeTfPos = this.transform.Find ("BossBattle_Right/BossBattle_ButtonTf_Challenge").transform.localPosition;
				challengeTfPos.y = 4.306324f;
				this.transform.Find ("BossBattle_Right/BossBattle_ButtonTf_Challenge").transform.localPosition = challengeTfPos;
				challengeMeshUV.SpriteX = 565;
				challengeMeshUV.SpriteY = 136;
				challengeMeshUV.set_mesh_uv ();
				coolingTimeTextMesh.text = "冷却时间：" + Reflect.field (vo, "CoolingTime");
				costGoldTextMesh.text = "清除CD每次消耗 " + Reflect.field (vo, "CooldownCost") + " 钻石";
				TextMesh winGoldText = (TextMesh)this.transform.Find ("BossBattle_CoolTipWin/BossBattle_CoolTipWin_Text_CostGold").GetComponent (typeof(TextMesh));
				winGoldText.text = "需要消耗 " + Reflect.field (vo, "CooldownCost") + " 钻石来清除冷却时间";
			}
			// Old rows are removed with DestroyImmediate so the new rows replace them within this
			// call.
			destoryList (AllRank);
			// Rows are created in the order of RankVos; no sorting happens here.
			for (int i=0; i<rankVoLength; i++) {
				haxe.lang.DynamicObject RankItem = (haxe.lang.DynamicObject)HxArray.getChildByIndex ((Array)rankVos, i);
				Transform rank = (Transform)Instantiate (BossBattle_Rank);
				object ModelName = Reflect.field (RankItem, "ModeName");
				object NickName = Reflect.field (RankItem, "NickName");
				object PlayerId = Reflect.field (RankItem, "PlayerId");
				object ShowWing = Reflect.field (RankItem, "ShowWing");
				BossBattle_Button_Property buttonScript = null;
				rank.parent = this.gameObject.transform.Find ("BossBattle_Right");
		
				buttonScript = (BossBattle_Button_Property)rank.Find ("BossBattle_Button_Click").GetComponent ("BossBattle_Button_Property");
				buttonScript.PlayerId = PlayerId.ToString ();
				buttonScript.PlayerName = (string)NickName;
				AllRank.Add (rank);
				Vector3 rankPos = rank.localPosition;
				rankPos.x = -7.488028f;
				rank.localPosition = rankPos;
				rankPos = rank.localPosition;
				// Rows stack upward by 0.3181257 per index: index 0 sits at -0.1089172, index 2 at
				// about 0.5273342.
				rankPos.y = -0.1089172f + 0.3181257f * i;
				rank.localPosition = rankPos;
				TextMesh nick_text = (TextMesh)rank.FindChild ("BossBattle_Text_NickName").GetComponent (typeof(TextMesh));
				nick_text.text = (string)NickName;
				object Quality = Reflect.field (RankItem, "Quality");
				((MeshRenderer)rank.FindChild ("BossBattle_Text_NickName").GetComponent (typeof(MeshRenderer))).renderer.material = CommonJS.get_text_color ((string)Quality);
				TextMesh Hurt_text = (TextMesh)rank.FindChild ("BossBattle_Text_Hurt").GetComponent (typeof(TextMesh));
				Hurt_text.text = Std.@string (Reflect.field (RankItem, "Hurt"));
				object Rank = Reflect.field (RankItem, "Rank");
				Transform Ranking_Group = rank.Find ("Ranking_message_Rank_123_Bmp");
				The_2D_Tile_Sprite_MeshUV RankMesh = (The_2D_Tile_Sprite_MeshUV)Ranking_Group.GetComponent ("The_2D_Tile_Sprite_MeshUV");
				// Ranks 1, 2 and 3 show a medal sprite at UV x 784, 821 and 859. Any other rank
				// leaves the medal renderer unchanged and writes the number into
				// BossBattle_Text_Rank.
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator (Rank, 1)) {
					RankMesh.SpriteX = 784;
					RankMesh.SpriteY = 2;
					RankMesh.set_mesh_uv ();
					Ranking_Group.renderer.enabled = true;
				} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator (Rank, 2)) {
					RankMesh.SpriteX = 821;
					RankMesh.SpriteY = 2;
					RankMesh.set_mesh_uv ();
					Ranking_Group.renderer.enabled = true;
				} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator (Rank, 3)) {
					RankMesh.SpriteX = 859;
					RankMesh.SpriteY = 2;
					RankMesh.set_mesh_uv ();
					Ranking_Group.renderer.enabled = true;
				} else {
					TextMesh rank_number_text = (TextMesh)rank.FindChild ("BossBattle_Text_Rank").GetComponent (typeof(TextMesh));
					rank_number_text.text = Std.@string (Reflect.field (RankItem, "Rank"));
				}
				// Only the first five entries get a 3D model, one per CreatePlayer slot. An
				// existing slot is kept when its name text equals NickName, otherwise it is
				// destroyed and rebuilt. AllHero entries past the current row count are left as
				// they are.
				if (-1 < i && i < 5) {
					if (i < AllHero.Count) {
						Transform oldHero = AllHero [i] as Transform;
						TextMesh oldText = (TextMesh)oldHero.Find ("2d people info/Name/null").GetComponent (typeof(TextMesh));
						if (!System.Object.Equals (oldText.text, NickName)) {
							GameObject.Destroy (oldHero.gameObject);
							AllHero [i] = CreatePlayer (i, NickName, (string)ModelName, Quality, Boo.Lang.Runtime.RuntimeServices.UnboxBoolean (ShowWing), RankItem);
						}
					} else {
						AllHero.Add (CreatePlayer (i, NickName, (string)ModelName, Quality, Boo.Lang.Runtime.RuntimeServices.UnboxBoolean (ShowWing), RankItem));
					}
				}
			}
			
			// Splits the damage into three parts so it appears as three separate drops, spaced by
			// Update.
			if (reduceBlood > 0) {
				ArrayList reduceList = new ArrayList ();
				reduceList = RandomThreeNum ((int)reduceBlood);
				drophpQueue.Push (reduceList [0]);
				drophpQueue.Push (reduceList [1]);
				drophpQueue.Push (reduceList [2]);
			}
		}
	}
	
	/// <summary>
	/// Shows one of three boss groups, chosen by the first of three substrings found in the
	/// SampleId. The chosen group moves to its on-screen x and the others to x -2000. It also
	/// records the path and model name used by the hurt animation and by player models. A SampleId
	/// containing none of the substrings changes nothing.
	/// </summary>
	public virtual void showBossModule (string _bossName)
	{
		if (_bossName.IndexOf ("panjinlian") != -1) {
			Vector3 jinLianPos = this.transform.Find ("Boss_JinLian_T").transform.localPosition;
			jinLianPos.x = 2.211589f;
			this.transform.Find ("Boss_JinLian_T").transform.localPosition = jinLianPos;
			Vector3 shiWenGongPos = this.transform.Find ("Boss_ShiWenGong_T").transform.localPosition;
			shiWenGongPos.x = -2000;
			this.transform.Find ("Boss_ShiWenGong_T").transform.localPosition = shiWenGongPos;
			Vector3 guaiPos = this.transform.Find ("BoosGuai").transform.localPosition;
			guaiPos.x = -2000;
			this.transform.Find ("BoosGuai").transform.localPosition = guaiPos;
			BossNamePath = "Boss_JinLian_T";
			BossName = "hz-BOSSjinhaizw";
		} else if (_bossName.IndexOf ("shiwengong") != -1) {
			Vector3 jinLianPos = this.transform.Find ("Boss_JinLian_T").transform.localPosition;
			jinLianPos.x = -2000;
			this.transform.Find ("Boss_JinLian_T").transform.localPosition = jinLianPos;
			Vector3 shiWenGongPos = this.transform.Find ("Boss_ShiWenGong_T").transform.localPosition;
			shiWenGongPos.x = 2.216435f;
			this.transform.Find ("Boss_ShiWenGong_T").transform.localPosition = shiWenGongPos;
			Vector3 guaiPos = this.transform.Find ("BoosGuai").transform.localPosition;
			guaiPos.x = -2000;
			this.transform.Find ("BoosGuai").transform.localPosition = guaiPos;
			BossNamePath = "Boss_ShiWenGong_T";
			BossName = "hz-BOSSheihuzi";
		} else if (_bossName.IndexOf ("shenshou") != -1) {
			Vector3 jinLianPos = this.transform.Find ("Boss_JinLian_T").transform.localPosition;
			jinLianPos.x = -2000;
			this.transform.Find ("Boss_JinLian_T").transform.localPosition = jinLianPos;
			Vector3 shiWenGongPos = this.transform.Find ("Boss_ShiWenGong_T").transform.localPosition;
			shiWenGongPos.x = -2000;
			this.transform.Find ("Boss_ShiWenGong_T").transform.localPosition = shiWenGongPos;
			Vector3 guaiPos = this.transform.Find ("BoosGuai").transform.localPosition;
			guaiPos.x = 2.15f;
			this.transform.Find ("BoosGuai").transform.localPosition = guaiPos;
			BossNamePath = "BoosGuai";
			BossName = "hz-BOSSmoliya";
		}
	}

	/// <summary>
	/// 进度条，根据传入血量计算缩放值和进度条正方形滚动值
	/// </summary>
	/// <param name="press_value">当前值.</param>
	/// <param name="totalValue">总值.</param>
	/// <param name="totalScale">最大缩放值</param>
	/// <param name="totalPosWid">最大宽度</param>
	public virtual double setScaleX (double press_value, double totalValue, double totalScale, double totalPosWid)
	{
		double scale;
		// Ratio of current to total health, cast to float; with totalValue 0 the double division
		// yields infinity or NaN.
		float value = (float)(press_value / totalValue);
		The_2D_Tile_Sprite_MeshUV meshuv = (The_2D_Tile_Sprite_MeshUV)ProgressBar.GetComponent ("The_2D_Tile_Sprite_MeshUV");
		scale = (float)(totalScale * value);
		// The same ratio crops the bar sprite, so a half-full bar has half the x scale and shows
		// half the texture width.
		meshuv.SpriteWidth = (float)(value * totalPosWid);
		meshuv.set_mesh_uv ();
		return scale;
	}
	
	/// <summary>
	/// 清除ArrayList中对象
	/// </summary>
	/// <param name="a">array.</param>
	public virtual void destoryList (ArrayList a)
	{
		// The list must hold only Transforms: each element's GameObject is destroyed immediately,
		// then the list is emptied.
		for (int i=0; i<a.Count; i++) {
			Transform tf = a [i] as Transform;
			DestroyImmediate (tf.gameObject);
		}
		a.Clear ();
	}
	
	//播放boss受击动画
	public virtual IEnumerator BossHurtAnimation (string _bossPath, string _bossName)
	{
		// Waits for the length of the Animation's default clip, not necessarily of "unattack",
		// before returning to idle.
		Animation swg_ani = this.transform.Find (_bossPath + "/" + _bossName + "/3d model").GetComponent (typeof(Animation)) as Animation;
		swg_ani.Play ("unattack");
		yield return new WaitForSeconds (swg_ani.clip.length);
		swg_ani.Play ("idle");
	}
	
	public virtual void MoveToLayer (Transform root, int layer)
	{
		// Sets the layer on root and recursively on every descendant, since a GameObject's layer
		// does not pass to its children on its own.
		root.gameObject.layer = layer;
		foreach(Transform child in root) {
			MoveToLayer (child, layer);
		}
	}
	
	public virtual string get_color_hex_text (string _color)
	{
		// Maps a quality name to a color tag prefix for ColorTextMain; an unknown name returns
		// null, which the string concatenation in CreatePlayer treats as empty.
		switch (_color) {
		case "Green":
			return "<c:00ff00>";
		case "Blue":
			return "<c:00ff00>";
		case "Orange":
			return "<c:ff6400>";
		case "Purple":
			return "<c:00c8ff>";
		case "Red":
			return "<c:ff0000>";
		case "White":
			return "<c:ffffff>";
		case "Gold":
			return "<c:ffd700>";
		}
		return null;
	}

	/// <summary>
	/// 将总伤害分解成三个数
	/// </summary>
	/// <param name="a">总血量</param>

	public virtual ArrayList RandomThreeNum (int a)
	{
		ArrayList tempList = new ArrayList ();
		// a / 3 is integer division, so Ceil receives a whole number and has no effect.
		int part1 = (int)Mathf.Ceil (a / 3);
		// With a = 100, part1 is 33 and num1 falls in 0..32, because the int Range excludes its
		// max. part2 is 50, num2 falls in 33..49, and num3 takes the rest, 19..67, so the three
		// always add up to a. For a of 1 or 2, min equals max and Range returns min, so num1 and
		// num2 are 0 and num3 equals a.
		int num1 = UnityEngine.Random.Range (0, part1);
		tempList.Add (num1);
		int part2 = (int)Mathf.Ceil (a / 2);
		int num2 = UnityEngine.Random.Range (part1, part2);
		tempList.Add (num2);	
		int num3 = a - num1 - num2;
		tempList.Add (num3);

		return tempList;
	}

	public virtual void Update ()
	{
		// Releases at most one queued drop per frame, and only when more than 3 seconds have
		// passed since the last one, so drops from one payload show at least three seconds apart.
		if (drophpQueue.Count > 0 && Time.time - lastDropTime > 3) {
			StartCoroutine_Auto (DropAnimation (Boo.Lang.Runtime.RuntimeServices.UnboxInt32 (drophpQueue [0])));
			drophpQueue.Shift ();
			lastDropTime = Time.time;
		}
	}
	
	//掉血动画
	public virtual IEnumerator DropAnimation (int blood)
	{
		// The hurt animation runs alongside the label, using BossNamePath and BossName from the
		// last showBossModule call.
		StartCoroutine_Auto (BossHurtAnimation (BossNamePath, BossName));
		Transform dropHpItem = (Transform)Instantiate (Drophp);			
		dropHpItem.parent = this.transform.Find ("BossBattle_LeftTop");
		dropHpItem.position = this.transform.Find ("BossBattle_LeftTop/DropHp_pos").transform.position;
		TextMesh _Text = (TextMesh)dropHpItem.transform.Find ("DropHp/hp").GetComponent (typeof(TextMesh));
		_Text.text = "- " + blood.ToString ();		
		yield return new WaitForSeconds (1);
		// Unity's overloaded null check skips Destroy if the label was already destroyed, for
		// example together with its parent.
		if (dropHpItem != null)
			Destroy (dropHpItem.gameObject);
	}
	
	/// <summary>
	/// Instantiates the model for ranking slot i under the shown boss group and sets its name text,
	/// optional wing texture, slot transform and idle animation. Slots 0 to 4 have fixed poses; any
	/// other i keeps the prefab's transform.
	/// </summary>
	public virtual Transform CreatePlayer (int i, object playerName, string modelName, object nameColor, bool isWing, object RankItem)
	{					
		Transform player = (Transform)Instantiate (Goals.get_prefab_by_aniname (modelName));
		player.transform.parent = this.transform.Find (BossNamePath).transform;
		player.gameObject.layer = MyLayer;
		InfoPanel playerInfoPanel = (InfoPanel)player.GetComponent ("InfoPanel");
		playerInfoPanel.cam2d = Camera.main;
		playerInfoPanel.cam3d = Camera.main;
		Animation ani = (Animation)player.Find ("3d model").GetComponent (typeof(Animation));
		Transform namePos = player.Find ("2d people info/Name");
		ColorTextMain colorText = (ColorTextMain)namePos.GetComponent (typeof(ColorTextMain));
		// The name text is a size tag, then the quality color tag, then the player name.
		colorText.Text = "<s:0.048>" + get_color_hex_text ((string)nameColor) + playerName;
		if (isWing) {
			// WingTexturename is both the child name under "3d model" and the texture file name
			// under Resources/Texture/Wing.
			object textureName = Reflect.field (RankItem, "WingTexturename");
			Transform heroWingPos = player.transform.Find ("3d model/" + textureName);
			Material heroWingMaterial = heroWingPos.renderer.material;
			heroWingMaterial.mainTexture = (Texture)Resources.Load ("Texture/Wing/" + textureName);	
			heroWingPos.gameObject.layer = MyLayer;				
			heroWingPos.active = true;
		}
		
		switch (i) {
		case 0:
			player.localPosition = new Vector3 (-0.01f, 4.63f, 0);
			player.localEulerAngles = new Vector3 (12.41995f, -139.3f, -173);
			player.localScale = new Vector3 (0.6f, 0.6f, 0.6f);
			break;
		case 1:
			player.localPosition = new Vector3 (-1.03f, 4.85f, 1);
			player.localEulerAngles = new Vector3 (12.41995f, -139.3f, -173);
			player.localScale = new Vector3 (0.6f, 0.6f, 0.6f);
			break;
		case 2:
			player.localPosition = new Vector3 (0.79f, 4.26f, 0);
			player.localEulerAngles = new Vector3 (12, -118.7f, -165.6f);
			player.localScale = new Vector3 (0.6f, 0.6f, 0.6f);
			break;
		case 3:
			player.localPosition = new Vector3 (0, 5.09f, 2);
			player.localEulerAngles = new Vector3 (12.41995f, -139.3f, -173);
			player.localScale = new Vector3 (0.6f, 0.6f, 0.6f);
			break;
		case 4:
			player.localPosition = new Vector3 (0.92f, 4.85f, 1);
			player.localEulerAngles = new Vector3 (12.41995f, -139.3f, -173);
			player.localScale = new Vector3 (0.6f, 0.6f, 0.6f);
			break;
		}
		
		// Winged nanzhujue and nvzhujue models play "idle1"; every other case plays "idle".
		if (isWing) {
			if (modelName == "nanzhujue" || modelName == "nvzhujue")
				ani.Play ("idle1");
			else
				ani.Play ("idle");
		} else {
			ani.Play ("idle");
		}
		// Runs last so every child, including a wing enabled above, ends up on MyLayer; the
		// earlier layer assignment covers only the root.
		MoveToLayer (player, MyLayer);
		return player;
	}
	
	public virtual void Main ()
	{
	}
}
