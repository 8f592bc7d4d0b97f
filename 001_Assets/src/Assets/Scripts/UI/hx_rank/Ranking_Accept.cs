/*
 * Drives the ranking window. It listens for ranking notifications and, depending on
 * EventThingsName, fills the board from server data, resets paging for a search, or plays the show
 * and hide animations. HxRankingAccept_Init selects the header tab through HxRankingGet_Head,
 * which also resets paging through Set_page_num. It then writes the player's own rank and five
 * column titles, and hands 100 display rows to the Ranking_cut_set component cached in Awake.
 * ClickLayer.NowClickLayer is 1 while the window is shown and goes back to 0 after it hides.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityScript.Lang;

[Serializable]
public class Ranking_Accept : MonoBehaviour
{
	/// <summary>
	/// Found in Awake on the object named Ranking_cut_set. Init uses it to fill rows, and the Hide
	/// branch clears it through Deleate_AllTxt.
	/// </summary>
	Ranking_cut_set my_Ranking_cut_set;

	/// <summary>
	/// Entries 0-7 are the eight tab buttons moved by HxRankingGet_Head_UV. Entry 8 is the parent
	/// whose children Ranking_message_txt_1 to _5 receive the column titles, so at least nine
	/// entries are needed.
	/// </summary>
	public Transform[] Head_button_trans;

	public Transform Head_button_Show_Pos;

	public Transform Head_button_Hide_Pos;

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this as MonoBehaviour, "on_HxRankingAccept");
		this.my_Ranking_cut_set = (Ranking_cut_set)GameObject.Find("Ranking_cut_set").GetComponent("Ranking_cut_set");
	}

	public virtual void Set_page_num(int nowNUm)
	{
		Page_Drag_New _RankingPageScript_0 = (Page_Drag_New)GameObject.Find("Ranking_cut_bg").GetComponent("Page_Drag_New");
		// The page number is the only varying input: Search passes its EventParam unboxed as an
		// int, while tab selection always passes 1.
		_RankingPageScript_0.init_page_info(10, nowNUm, 3);
		object[] _barParam_0 = new object[]{10, 1, null};
		GameObject.Find("Page_Drag_Bar_V").SendMessage("scroll_bar_init", _barParam_0);
	}

	public virtual IEnumerator on_HxRankingAccept(Notification e)
	{
		object _EventThingsName_0 = Reflect.field(e.data, "EventThingsName");
		if(RuntimeServices.EqualityOperator(_EventThingsName_0, "Init"))
		{
			object _initParam_0 = Reflect.field(e.data, "EventParam");
			if(!(_initParam_0 is DynamicObject))
			{
				_initParam_0 = RuntimeServices.Coerce(_initParam_0, typeof(DynamicObject));
			}
			this.HxRankingAccept_Init((DynamicObject)_initParam_0);
		}
		else if(RuntimeServices.EqualityOperator(_EventThingsName_0, "Search"))
		{
			this.Set_page_num(RuntimeServices.UnboxInt32(Reflect.field(e.data, "EventParam")));
		}
		else if(RuntimeServices.EqualityOperator(_EventThingsName_0, "Show"))
		{
			ClickLayer.NowClickLayer = 1;
			this.animation.Play("Windows_Show");
		}
		else if(RuntimeServices.EqualityOperator(_EventThingsName_0, "Hide"))
		{
			this.animation.Play("Windows_Hide");
			// The click layer is reset and the Ranking(Clone) instance destroyed only after the
			// hide clip has played. DestroyImmediate removes it within the same frame.
			yield return new WaitForSeconds(this.animation["Windows_Hide"].clip.length);
			ClickLayer.NowClickLayer = 0;
			this.my_Ranking_cut_set.Deleate_AllTxt();
			GameObject.DestroyImmediate(GameObject.Find("Ranking(Clone)"));
		}
	}

	public virtual void HxRankingGet_Head_UV(int num, bool flag)
	{
		Transform _button_0 = this.Head_button_trans[num];
		if(flag)
		{
			float _a_0 = this.Head_button_Show_Pos.localPosition.y;
			Vector3 _g_0 = _button_0.localPosition;
			_g_0.y = _a_0;
			_button_0.localPosition = _g_0;
		}
		else
		{
			float _a_1 = this.Head_button_Hide_Pos.localPosition.y;
			Vector3 _g_1 = _button_0.localPosition;
			_g_1.y = _a_1;
			_button_0.localPosition = _g_1;
		}
	}

	public virtual void HxRankingGet_Head(string s_name)
	{
		// An unknown name leaves the index at -1, so all eight tabs go to the hidden height. For
		// example, "Hero" gives 2, and only button 2 is raised to the show height.
		int _num_0 = -1;
		string _name_0 = s_name;
		if(_name_0 == "Level")
		{
			_num_0 = 0;
		}
		else if(_name_0 == "Gather")
		{
			_num_0 = 1;
		}
		else if(_name_0 == "Hero")
		{
			_num_0 = 2;
		}
		else if(_name_0 == "Press")
		{
			_num_0 = 3;
		}
		else if(_name_0 == "Pk")
		{
			_num_0 = 4;
		}
		else if(_name_0 == "Thegang")
		{
			_num_0 = 5;
		}
		else if(_name_0 == "Putdown")
		{
			_num_0 = 6;
		}
		else if(_name_0 == "War")
		{
			_num_0 = 7;
		}
		this.Set_page_num(1);
		int _i_0 = 0;
		for(; _i_0 < 8; _i_0++)
		{
			if(_i_0 == _num_0)
			{
				this.HxRankingGet_Head_UV(_i_0, true);
			}
			else
			{
				this.HxRankingGet_Head_UV(_i_0, false);
			}
		}
	}

	public virtual void HxRankingAccept_Init(DynamicObject _v)
	{
		if(!RuntimeServices.EqualityOperator(_v, null))
		{
			object __select_0 = Reflect.field(_v, "Select");
			if(!(__select_0 is string))
			{
				__select_0 = RuntimeServices.Coerce(__select_0, typeof(string));
			}
			string _select_0 = (string)__select_0;
			this.HxRankingGet_Head(_select_0);
			TextMesh _MyRanking_0 = (TextMesh)GameObject.Find("Ranking_my_pos").GetComponent(typeof(TextMesh));
			// When Rank converts to false, the fixed not-ranked text is shown instead of the
			// prefix followed by the rank value.
			if(RuntimeServices.ToBool(Reflect.field(_v, "Rank")))
			{
				_MyRanking_0.text = RuntimeServices.op_Addition("\u6211\u7684\u540d\u6b21\uff1a", Reflect.field(_v, "Rank"));
			}
			else
			{
				_MyRanking_0.text = "\u6211\u7684\u540d\u6b21\uff1a\u672a\u4e0a\u699c";
			}
			object _rankingClor_0 = Reflect.field(_v, "ColorArray");
			object _rankingInfo_0 = Reflect.field(_v, "RankingArray");
			// Entry 0 of RankingArray holds the header cells, and data rows start at index 1.
			object _childArray_0 = HxArray.getChildByIndex(_rankingInfo_0 is Array ? (Array)_rankingInfo_0 : (Array)RuntimeServices.Coerce(_rankingInfo_0, typeof(Array)), 0);
			int _rankingAnotherIndex_0 = -1;
			int _i_0 = 1;
			for(; _i_0 < 6; _i_0++)
			{
				// Records the 1-based column whose header equals either of the two marked strings.
				// If both appear, the later one wins, and if neither appears the value stays -1.
				// It is passed along with every row. The loop fills title texts 1 to 5 from header
				// cells 0 to 4.
				if((RuntimeServices.EqualityOperator(HxArray.getChildByIndex(_childArray_0 is Array ? (Array)_childArray_0 : (Array)RuntimeServices.Coerce(_childArray_0, typeof(Array)), _i_0-1), "主角名称") ? true : RuntimeServices.EqualityOperator(HxArray.getChildByIndex(_childArray_0 is Array ? (Array)_childArray_0 : (Array)RuntimeServices.Coerce(_childArray_0, typeof(Array)), _i_0-1), "盟主")))
				{
					_rankingAnotherIndex_0 = _i_0;
				}
				TextMesh _RankingText_0 = (TextMesh)this.Head_button_trans[8].FindChild(RuntimeServices.op_Addition("Ranking_message_txt_", _i_0)).GetComponent(typeof(TextMesh));
				object _a_3 = HxArray.getChildByIndex(_childArray_0 is Array ? (Array)_childArray_0 : (Array)RuntimeServices.Coerce(_childArray_0, typeof(Array)), _i_0-1);
				if(!(_a_3 is string))
				{
					_a_3 = RuntimeServices.Coerce(_a_3, typeof(string));
				}
				_RankingText_0.text = (string)_a_3;
			}
			int _rangIndex_0 = 1;
			// Always makes 100 calls, for display rows 0-99. A row gets true when data entry
			// rangIndex exists (index below the RankingArray length) and false otherwise. For
			// example, a length of 4 (header plus three rows) sends true for rows 0-2 and false
			// for rows 3-99.
			for(; _rangIndex_0 < 101; _rangIndex_0++)
			{
				if(_rangIndex_0 < HxArray.getLength(_rankingInfo_0 is Array ? (Array)_rankingInfo_0 : (Array)RuntimeServices.Coerce(_rankingInfo_0, typeof(Array))))
				{
					this.my_Ranking_cut_set.HxRankingAccept_Num_Color(_rangIndex_0-1, HxArray.getChildByIndex(_rankingInfo_0 is Array ? (Array)_rankingInfo_0 : (Array)RuntimeServices.Coerce(_rankingInfo_0, typeof(Array)), _rangIndex_0), HxArray.getChildByIndex(_rankingClor_0 is Array ? (Array)_rankingClor_0 : (Array)RuntimeServices.Coerce(_rankingClor_0, typeof(Array)), _rangIndex_0), _rankingAnotherIndex_0, true);
				}
				else
				{
					this.my_Ranking_cut_set.HxRankingAccept_Num_Color(_rangIndex_0-1, HxArray.getChildByIndex(_rankingInfo_0 is Array ? (Array)_rankingInfo_0 : (Array)RuntimeServices.Coerce(_rankingInfo_0, typeof(Array)), _rangIndex_0), HxArray.getChildByIndex(_rankingClor_0 is Array ? (Array)_rankingClor_0 : (Array)RuntimeServices.Coerce(_rankingClor_0, typeof(Array)), _rangIndex_0), _rankingAnotherIndex_0, false);
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
