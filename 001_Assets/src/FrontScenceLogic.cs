using UnityEngine;
using haxe.lang;
using Boo.Lang;


[System.Serializable]
public class Game_Accept_param  {
	public int Gmenu_type = 0;  //0是 info， 1是按钮
	public int Gmenu_id = 0;
	public int Gmenu_insert = 0; // 几个位置
}
