/*
 * Serializable data holder for a menu entry, holding type, id, insert value, a vector, integer
 * rectangle and scale fields.
 */
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class New_Menu
{
	public int Gmenu_type = 0;
	public int Gmenu_id = 0;
	public int Gmenu_insert;
	public Vector3 Gmenu_V = default(Vector3);

	public int x = 0;
	public int y = 0;
	public int width;
	public int height;
	public float scalex;
	public float scaley;
	public float IsCreat;
}
