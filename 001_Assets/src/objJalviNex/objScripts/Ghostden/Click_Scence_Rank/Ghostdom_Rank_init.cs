/*
 * Builds and fills a ranking list. HxRanking_Create_all_Txt instantiates one row prefab per entry
 * under this object and keeps the rows in AllTxt. HxRankingAccept_Set writes one player record
 * into the row at a given index, and Deleate_AllTxt destroys every row. The create call must run
 * before the other two, since AllTxt is assigned only there.
 */
using System;
using System.Collections;

[Serializable]
public class Ghostdom_Rank_init : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Rows in creation order, so the list index is the displayed rank minus one; null until the
	/// first create call.
	/// </summary>
	private ArrayList AllTxt;
	public UnityEngine.Transform Ranking_Txt;
	public UnityEngine.Transform StartPoint;
	[NonSerialized]
	private static float V_length = 7.078125f;
	[NonSerialized]
	private static float H_length = 0.2968751f;
	[NonSerialized]
	private static float page_length = 3;
	[NonSerialized]
	private static int page_num = 10;
	[NonSerialized]
	private static int page_has_num = 10;
	public void Awake()
	{
	}
	
	public void HxRanking_Create_all_Txt(int sum)
	{
		AllTxt = new ArrayList();
		for (int i = 0; i < sum; i++)
		{
			var sFirstTx = new UnityEngine.Vector3();
			sFirstTx.x = ((UnityEngine.Transform)(StartPoint)).transform.position.x;
			// Integer division groups rows into blocks of page_has_num. For i=23, 23/10=2 blocks
			// of page_length give 6, plus 23%10=3 steps of H_length give about 0.89, so y sits
			// about 6.89 above StartPoint.
			sFirstTx.y = ((UnityEngine.Transform)(StartPoint)).transform.position.y+i/page_has_num*page_length+i%page_has_num*H_length;
			sFirstTx.z = ((UnityEngine.Transform)(StartPoint)).transform.position.z;
			var sGameObj = (((UnityEngine.Transform)(UnityEngine.Object.Instantiate(Ranking_Txt, sFirstTx, UnityEngine.Quaternion.identity))) as UnityEngine.Transform);
			sGameObj.parent = this.gameObject.transform;
			((UnityEngine.Transform)(sGameObj)).gameObject.name = Boo.Lang.Runtime.RuntimeServices.op_Addition("Ranking_", i);
			AllTxt.Add(sGameObj);
		}
	}
	
	/// <summary>
	/// Writes one record into row num. num must be below the count given to the create call, and
	/// data must expose PlayerName, playerLevel, playerStrength and totalStar through
	/// Reflect.field.
	/// </summary>
	public void HxRankingAccept_Set(int num, object data)
	{
		var me = this;
		var parentTx = (AllTxt[num] as UnityEngine.Transform);
		var rank = parentTx.FindChild("Ghost_rank_item_rank");
		// The rank text comes from the index, not from data: num 0 shows 1.
		me.set_text_content(rank, Boo.Lang.Runtime.RuntimeServices.op_Addition(num+1, string.Empty));
		var nickname = parentTx.FindChild("Ghost_rank_item_nickname");
		me.set_text_content(nickname, Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(data, "PlayerName"), string.Empty));
		var level = parentTx.FindChild("Ghost_rank_item_rank_level");
		me.set_text_content(level, Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(data, "playerLevel"), string.Empty));
		var power = parentTx.FindChild("Ghost_rank_item_rank_power");
		me.set_text_content(power, Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(data, "playerStrength"), string.Empty));
		var star = parentTx.FindChild("Ghost_rank_item_rank_starlevel");
		me.set_text_content(star, Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(data, "totalStar"), string.Empty));
	}
	
	private void set_text_content(UnityEngine.Transform obj, string str)
	{
		var textMesh = ((UnityEngine.TextMesh)(obj).GetComponent(typeof(UnityEngine.TextMesh)));
		textMesh.text = str;
	}
	
	/// <summary>
	/// DestroyImmediate removes each row at once and Clear empties the list, so rows must be
	/// created again before any further set call.
	/// </summary>
	public void Deleate_AllTxt()
	{
		UnityEngine.Transform oneTx = null;
		for (int i = 0; i < AllTxt.Count; i++)
		{
			oneTx = AllTxt[i] as UnityEngine.Transform;
			UnityEngine.Object.DestroyImmediate(((UnityEngine.Transform)(oneTx)).gameObject);
		}
		AllTxt.Clear();
	}
}
