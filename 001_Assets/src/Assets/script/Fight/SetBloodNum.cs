/*
 * Writes "NowHp/MaxHp" into this object's TextMesh, for example "45/120". Both fields are cast to
 * string, so they must be stored as strings.
 */
using UnityEngine;



[System.Serializable]
public class SetBloodNum : MonoBehaviour {

	public virtual void set_blood_num ( haxe.lang.DynamicObject _obj  ){
				
					string MaxHP = (string) Reflect.field(_obj, "MaxHp"); 
					string NowHP = (string) Reflect.field(_obj, "NowHp"); 
					TextMesh TextureMc = GetComponent(typeof(TextMesh)) as TextMesh;
					TextureMc.text = NowHP  + "/" + MaxHP ;
	}
	
}
