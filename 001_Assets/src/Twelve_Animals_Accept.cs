/*
 * Drives the twelve-animal card screen. Awake spawns the card camera, caches the sibling
 * components, lays out the prop grid and the 13 card slots, then sends the 90_2 request. The
 * receiveData90_* handlers read server replies as dynamic objects, check the code field, and
 * update cards, the win-streak label, effects and rewards. m_isPlayAnimation is shared state: it
 * is set during the reset animation in receiveData90_1, and the button scripts read it to ignore
 * presses. A "Hide" notification tears the screen down.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;

[System.Serializable]
public class Twelve_Animals_Accept : MonoBehaviour 
{

	public Transform m_trendsText;
	public Transform m_continuationWinText;
	public Transform m_costCoinText; 													//100%消耗的金币
	
	public bool m_isPlayAnimation;
	
	public Transform cardCameraTrans; //贴图相机的prefab，从menu_main_game复制过来的，避免以后主程序删这个导致的报错
	
	/// <summary>
	/// Thirteen card positions: the first seven in a row at y 1, the last six at y 151. InitData
	/// gives entry i to card slot i, so the array needs at least 13 entries.
	/// </summary>
	private Vector3[] m_annimalsCardArray1 = {new Vector3((float)1, (float)1, (float)0),new Vector3((float)126, (float)1, (float)0),new Vector3((float)250, (float)1, (float)0),new Vector3((float)375, (float)1, (float)0),new Vector3((float)500, (float)1, (float)0),new Vector3((float)624, (float)1, (float)0),new Vector3((float)749, (float)1, (float)0),new Vector3((float)1, (float)151, (float)0),new Vector3((float)126, (float)151, (float)0),new Vector3((float)250, (float)151, (float)0),new Vector3((float)375, (float)151, (float)0),new Vector3((float)500, (float)151, (float)0),new Vector3((float)624, (float)151, (float)0)};
	
	/// <summary>
	/// Read by Twelve_Animals_Button_Direct_Open; when false, the direct-open request is sent
	/// without showing the warning panel.
	/// </summary>
	public bool m_isShowCostWarnScene = true;		//是否显示100投的警示
	
	public Transform m_willGetPropList; 
	public Transform m_willGetPropsBg; 
	public Transform m_fristPropsButtonPostion; 
	public Transform GuessRight_Effect;
	public Transform GuessWrong_Effect;
	private Twelve_Animals_Create_Animals_Card createCard;  
	private Twelve_Animals_SendMessage_To_Haxe sendMessageToHaxe;
	private Twelve_Animals_Control getPropInformation;
	
	public virtual void  Awake ()
	{
		Transform tempCameraTran = (Transform)Instantiate(cardCameraTrans);
		tempCameraTran.parent = transform;
		
		// These lookups must run before InitData, which uses createCard.
		createCard = (Twelve_Animals_Create_Animals_Card)transform.Find("Twelve_Animals_MainScene_Brand_Bg").GetComponent(typeof(Twelve_Animals_Create_Animals_Card));
		sendMessageToHaxe = (Twelve_Animals_SendMessage_To_Haxe)transform.GetComponent(typeof(Twelve_Animals_SendMessage_To_Haxe));
		// The explain buttons switch the click layer to 2 and back to 1, the cost warning sets it
		// to 3, and Hide resets it to 0.
		ClickLayer.NowClickLayer = 1;
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxAcceptTwelveAnimals");
		getPropInformation = (Twelve_Animals_Control)transform.GetComponent(typeof(Twelve_Animals_Control));
		m_isPlayAnimation = false;
		InitData();//进场景刷新数据
		initPropBg();
		}
	
	/// <summary>
	/// Only the "Hide" case acts: it restores click layer 0 and destroys this screen's GameObject.
	/// </summary>
	public virtual void on_HxAcceptTwelveAnimals (Notification e)
	{
		DynamicObject _param = (DynamicObject)Reflect.field(e.data, "EventParam");
		string eventName = (string)Reflect.field(e.data, "EventThingsName");
		switch (eventName)
		{
			case "Init":	
			{
				break;	
			}
				
			case "Show":
			{
				break;
			}                                                              
				
			case "Hide":
			{
				ClickLayer.NowClickLayer = 0;
				Destroy(gameObject);
				break;
			}
				
		}
		
	}
	
	/// <summary>
	/// Builds 14 background slots in 2 rows of 7 from the anchor, 0.465 apart in x and 0.455 in y,
	/// at the anchor's z. Each is named by its index j*7+i, so row 1, column 3 gives 10.
	/// </summary>
	private void  initPropBg ()
	{
		for(int j = 0;j < 2; j++)
		for(int i = 0; i < 7; i++)
		{
			Transform tempPropsButtonBg = (Transform)Instantiate(m_willGetPropsBg);
			float x = m_fristPropsButtonPostion.transform.position.x + 0.465F * i;
			Vector3 tempPostionX = tempPropsButtonBg.position;
			tempPostionX.x = x;
			tempPropsButtonBg.position = tempPostionX;
			float y = m_fristPropsButtonPostion.transform.position.y + 0.455F * j;
			Vector3 tempPostionY = tempPropsButtonBg.position;
			tempPostionY.y = y;
			tempPropsButtonBg.position = tempPostionY;
			float z = m_fristPropsButtonPostion.transform.position.z;
			Vector3 tempPostionZ = tempPropsButtonBg.position;
			tempPostionZ.z = z;
			tempPropsButtonBg.position = tempPostionZ;
			tempPropsButtonBg.name = "TwelveAnimalsPropsButtonBg"+(j*7+i);
			tempPropsButtonBg.parent = m_fristPropsButtonPostion;
		}
	}
	
	/// <summary>
	/// Places card slots 0 to 12 at the table positions, then sends the 90_2 request through the
	/// Php component.
	/// </summary>
	void InitData()
	{
		for (int i=0; i<13; i++)
			createCard.setAnimalsSpritePostion(i, m_annimalsCardArray1[i]);

		Twelve_Animals_Php php = ((Twelve_Animals_Php)transform.GetComponent(typeof(Twelve_Animals_Php)));
		php.sendMessage90_2();
	}
		
	/// <summary>
	/// Puts one prop icon on cell i of the background grid, at column i % 7 and row i / 7. For
	/// example, i = 9 gives column 2, row 1: 0.93 along x and 0.455 along y from the anchor, and
	/// one unit further in z than the backgrounds.
	/// </summary>
	public virtual void  createWillGetPropList ( string id,   int x ,   int y,  int i )
	{
		Transform tempWillGetPropList = (Transform)Instantiate(m_willGetPropList);
		The_2D_Tile_Sprite_MeshUV tempTilSpriteMeshUV = (The_2D_Tile_Sprite_MeshUV)tempWillGetPropList.GetComponent(typeof(The_2D_Tile_Sprite_MeshUV));
		tempTilSpriteMeshUV.SpriteX = x;
		tempTilSpriteMeshUV.SpriteY = y;
		tempTilSpriteMeshUV.set_mesh_uv();
		Twelve_Animals_Button_Will_Get_Prop tempButton_Will_Get = (Twelve_Animals_Button_Will_Get_Prop)tempWillGetPropList.GetComponent(typeof(Twelve_Animals_Button_Will_Get_Prop));
		tempButton_Will_Get.m_propID = id;
		float x2 = m_fristPropsButtonPostion.transform.position.x + 0.465F * (i % 7);
		Vector3 tempPostionX = tempWillGetPropList.position;
		tempPostionX.x = x2;
		tempWillGetPropList.position = tempPostionX;
		float y2 = m_fristPropsButtonPostion.transform.position.y + 0.455F * (i / 7);
		Vector3 tempPostionY = tempWillGetPropList.position;
		tempPostionY.y = y2;
		tempWillGetPropList.position = tempPostionY;
		float z = m_fristPropsButtonPostion.transform.position.z + 1;
		Vector3 tempPostionZ = tempWillGetPropList.position;
		tempPostionZ.z = z;
		tempWillGetPropList.position = tempPostionZ;
		tempWillGetPropList.parent = m_fristPropsButtonPostion;
		
	} 
	
	void  setCostCoinText ( int num )
	{
		TextMesh _coinText = (TextMesh)m_costCoinText.GetComponent(typeof(TextMesh));
		_coinText.text = "消耗：" + num + "贝里";
	}
	
	
	
	void setContinuationWinText ( int num )
	{
		TextMesh _winText = (TextMesh)m_continuationWinText.GetComponent(typeof(TextMesh));
		_winText.text = "当前连胜：" + num + " 场";
		
	}
	
	/// <summary>
	/// Resets the text to local y 2.908902. When the text height exceeds 2.153734, y drops by the
	/// excess, so a height of 3.0 gives 2.062636.
	/// </summary>
	public virtual void setTrendsText ( string text )
	{
		ColorTextMain _trendsText = (ColorTextMain)m_trendsText.GetComponent(typeof(ColorTextMain));
		_trendsText.change_text(text);
		Slip _slip = (Slip)transform.Find("Twelve_Animals_Page_content_bg_fix_left_top/Twelve_Animals_Middle_Node/Twelve_Animals_Middle_Cut/Twelve_Animals_Middle_Cut_Bg").GetComponent(typeof(Slip));
		_slip.set_end_edge_pos_dis(new Vector3(0, _trendsText.FontTotalHeight, 0));
		float f2_y = 2.908902F;
		Vector3 f2_pos = new Vector3(m_trendsText.localPosition.x, m_trendsText.localPosition.y, m_trendsText.localPosition.z);
		f2_pos.y = f2_y;
		m_trendsText.localPosition = f2_pos;
		if (_trendsText.FontTotalHeight > 2.153734F)
		{
			float y1 = 2.908902F + (2.153734F - _trendsText.FontTotalHeight);
			Vector3 pos = new Vector3(m_trendsText.localPosition.x, m_trendsText.localPosition.y, m_trendsText.localPosition.z);
			pos.y = y1;
			m_trendsText.localPosition = pos;
		}
	}
	
	//交互90一投
	public virtual IEnumerator receiveData90_1 ( DynamicObject data )
	{
		// This is a coroutine, so its waits only apply when it is run through StartCoroutine. Code
		// -1 or -2 shows a prompt; any other code is treated as success.
		object serverData = Reflect.field(data, "ServerData");
		object content = Reflect.field(serverData, "content");
		object code = Reflect.field(serverData, "code");
		
		if (RuntimeServices.EqualityOperator(code, -1))
		{
			sendMessageToHaxe.promptMessageGold();
		}
		else if (RuntimeServices.EqualityOperator(code, -2))
		{
			
			sendMessageToHaxe.promptMessage();
		}
		else
		{
			// Server values are 1-based and are decremented before use as card indices, so a
			// guessValue of 1 draws card 0.
			int refreshValue = RuntimeServices.UnboxInt32(Reflect.field(content, "refreshValue"));
			bool isWin = RuntimeServices.UnboxBoolean(Reflect.field(content, "win"));
			int guessValue = RuntimeServices.UnboxInt32(Reflect.field(content, "guessValue"));
			int guessIndex = RuntimeServices.UnboxInt32(Reflect.field(content, "guessIndex"));
			
			createCard.createOneAnimalsCard(guessValue - 1, guessIndex);
			// Waits one frame between creating the card and flipping its cover.
			yield return null;
			createCard.setMoveCardCover(guessIndex);	//翻牌
			
			object winNum = Reflect.field(content, "winNum");
			setContinuationWinText(RuntimeServices.UnboxInt32(winNum));
			
			if (isWin)
				Instantiate(GuessRight_Effect);
			else
				Instantiate(GuessWrong_Effect);
				
			// The reset runs on a miss or on a hit at index 5; a hit at any other index keeps the
			// revealed cards.
			if (isWin && guessIndex != 5)
			{}
			else
			{
				//没有猜对或者猜对第五张
				m_isPlayAnimation = true;
				// The flag stays true through 1.5 s of waits while all covers are restored and
				// slot 0 is redrawn with refreshValue.
				yield return new WaitForSeconds(1);
				createCard.setRecoverAllCardCover();
				yield return new WaitForSeconds(0.5F);
				createCard.setMoveCardCover(0);
				createCard.createOneAnimalsCard(refreshValue - 1, 0);
				m_isPlayAnimation = false;
			}
			
			// Rewards are analysed before the final 1 s wait; purse and rewards are forwarded to
			// Haxe after it.
			getPropInformation.analysisReward((DynamicObject)Reflect.field(content, "rewardsResult"));
			//发送交易
			
			yield return new WaitForSeconds(1);
			sendMessageToHaxe.sendPurse((DynamicObject)Reflect.field(content, "purse"));
			sendMessageToHaxe.sendReward((DynamicObject)Reflect.field(content, "rewardsResult"));
		}
	}
	
	
	public virtual void receiveData90_2 ( DynamicObject data )
	{
		object serverData = Reflect.field(data, "ServerData");
		object content = Reflect.field(serverData, "content");
		// A 0 entry leaves its slot covered, and any other value n reveals card n - 1. For
		// example, [3, 0] shows card 2 in slot 0 and leaves slot 1 covered.
		object guessNums = Reflect.field(content, "guessNums");
		int len = HxArray.getLength(((Array)guessNums));
		
		for (int i = 0;i < len; i++ )
		{
			int num = RuntimeServices.UnboxInt32(HxArray.getChildByIndex(((Array)guessNums), i));
			if (num != 0)
			{
	
				createCard.createOneAnimalsCard(num - 1, i);
				createCard.setMoveCardCover(i);	//翻牌
			}
		}
		int winNum = RuntimeServices.UnboxInt32(Reflect.field(content, "winNum"));
		setContinuationWinText(winNum);
	}
	
	
	//交互100 一投
	public virtual void receiveData90_3 ( DynamicObject data )
	{
		// Only code 0 updates the cards; -2 and -3 show prompts, and any other code does nothing.
		object serverData = Reflect.field(data, "ServerData");
		object code = Reflect.field(serverData, "code");
		if (RuntimeServices.EqualityOperator(code, 0))
		{
			object content = Reflect.field(serverData, "content");
			object guessNums = Reflect.field(content, "guessNums");
			int len = HxArray.getLength(((Array)guessNums));
			
			for (int i = 0;i < len; i++ )
			{
				int num = RuntimeServices.UnboxInt32(HxArray.getChildByIndex(((Array)guessNums), i));
				if (num != 0)
				{
		
					createCard.createOneAnimalsCard(num - 1, i);
					createCard.setMoveCardCover(i);	//翻牌
				}
			}
			
			object winNum = Reflect.field(content, "winNum");
			setContinuationWinText(RuntimeServices.UnboxInt32(winNum));
			Instantiate(GuessRight_Effect);
			sendMessageToHaxe.sendPurse((DynamicObject)Reflect.field(content, "purse"));
			sendMessageToHaxe.sendReward((DynamicObject)Reflect.field(content, "rewardsResult"));
			// This path passes the rewards to analysisSeverSendInformation, not analysisReward.
			getPropInformation.analysisSeverSendInformation((DynamicObject)Reflect.field(content, "rewardsResult"));
		}
		else if (RuntimeServices.EqualityOperator(code, -2))
		{
			sendMessageToHaxe.promptMessageGold();
		}
		else if (RuntimeServices.EqualityOperator(code, -3))
		{
			sendMessageToHaxe.promptMessageHaveFiveOpen();
		}
		
		
	}
	
	
	public virtual void receiveData90_4 ( DynamicObject data )
	{}
	
}
