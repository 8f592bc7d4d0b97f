/*
 * Builds a random name from 0 to 9 lowercase letters, sometimes followed by a number, and on
 * release writes it into the TextMesh on TongNameObj. Every choice comes from
 * UnityEngine.Random.Range, whose integer upper bound is exclusive.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Tong_Create_Name_Random : MonoBehaviour
{
	private int CharactorMaxNum;

	private string AllCharactors;

	public GameObject TongNameObj;

	public Tong_Create_Name_Random()
	{
		CharactorMaxNum = 10;
		AllCharactors = "abcdefghijklmnopqrstuvwxyz";
	}

	public virtual void on_release()
	{
		var _text = (TextMesh)TongNameObj.GetComponent("TextMesh");
		_text.text = get_random_tong_name();
		return;
	}

	public virtual string get_random_tong_name()
	{
		var _nameRandom = string.Empty;
		// The upper bound 10 is excluded, so the letter count is 0 to 9 and the letter part can be
		// empty.
		var _numRandom0 = UnityEngine.Random.Range(0, CharactorMaxNum);
		for(int _i = 0; _i < _numRandom0; ++_i)
		{
			 var _numRandom1 = UnityEngine.Random.Range(0, 26);
			_nameRandom = _nameRandom + AllCharactors.Substring(_numRandom1, 1);
		}
		// This draws 0 or 1; on 1 a number from 0 to 9999 is appended, so "kqz" can become
		// "kqz417".
		int _subNum = UnityEngine.Random.Range(0, 2);
		if ( _subNum > 0)
		{
			_nameRandom = _nameRandom + UnityEngine.Random.Range(0, 10000);
		}
		return _nameRandom;
	}

	public virtual void Main()
	{
	}
}
