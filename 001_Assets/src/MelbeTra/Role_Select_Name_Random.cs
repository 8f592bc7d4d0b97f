/*
 * Generates a random character name and writes it into NameText's TextMesh. It draws a first-name
 * index and a sex-dependent second-name index. get_name_from_db then reads two JSON arrays from
 * the local SQL store and joins the chosen entries. HeroSex must be set through set_sex before
 * get_random_name, and the counts below must not exceed the array lengths.
 */
using UnityEngine;

using haxe.lang;

public class Role_Select_Name_Random : MonoBehaviour
{
	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so first-name indexes run from 0 to
	/// 462.
	/// </summary>
	private int FirstNameNum = 463;

	private int SecondNameNum_F = 385;
	private int SecondNameNum_M = 551;

	private int HeroSex = 1;    //1：male; 0:female/

	public GameObject NameText;
	private TextMesh NameTextMesh;
	//first number 463; 
	//sencond female 385; sencond male 551;
	
	//use for initialization
	public virtual void  Start()
	{
		NameTextMesh = (TextMesh) NameText.GetComponent("TextMesh");
		get_random_name();
	}

	public virtual void  on_release()
	{
		get_random_name();

	}

	public virtual void  get_random_name()
	{
		string name_str = string.Empty;
		int nameF = 0;
		int nameS = 0;

		nameF = UnityEngine.Random.Range(0, FirstNameNum);
		if (HeroSex == 0)
		{
			// Female second names use indexes 0 to 384, male ones 0 to 550.
			nameS = UnityEngine.Random.Range(0, SecondNameNum_F);
		}
		else
		{
			nameS = UnityEngine.Random.Range(0, SecondNameNum_M);
		}
		name_str = get_random_name(nameF, nameS);
		NameTextMesh.text = name_str;

	}
	
	public virtual void  set_sex(int _sex)
	{
		HeroSex = _sex;
	}
	
	public virtual string get_random_name(int first_name_num, int second_name_num)
	{
		string _result = string.Empty;
		
		_result = get_name_from_db(first_name_num, second_name_num);
		
		return _result;
	}

	public virtual string get_name_from_db(int first_name_num, int second_name_num)
	{
		string _result = string.Empty;
		
		
		if (HeroSex == 0)
		{
			// ORDER BY id keeps row c1 first, so res[0] is the first-name list and res[1] the
			// gendered list (c3 for female, c2 for male).
			_result = "SELECT * FROM `sh_createrolestring` WHERE `id`='c1' OR `id`='c3' ORDER BY `id`;";
		}
		else
		{
			_result = "SELECT * FROM `sh_createrolestring` WHERE `id`='c1' OR `id`='c2' ORDER BY `id`;";
		}
		
		DynamicObject data = new DynamicObject();
		Reflect.setField(data, "EventParam", _result);
		
		DynamicObject obj1 = Sql_SH_Read_Write.Sql_SH_read(data);
		
		Array<haxe.lang.DynamicObject> res = (Array<haxe.lang.DynamicObject>) Reflect.field(obj1, "EventParam");
		
		DynamicObject _obj1 = res[0];
		
		string _Sql_json_q1 =  (string) Reflect.field(_obj1, "value");
		
		object Sql_Q1_Json = haxe.Json.parse(_Sql_json_q1);
		
		
		
		DynamicObject _obj2 = res[1];
		string _Sql_json_q2 =  (string) Reflect.field(_obj2, "value");
		
		object Sql_Q2_Json = haxe.Json.parse(_Sql_json_q2);
		
		
		// Each row's value is a JSON array; the drawn indexes pick one entry from each, e.g.
		// indexes 5 and 12 give entry 5 of the first list joined directly to entry 12 of the
		// second.
		string _name_first = (string) HxArray.getChildByIndex((Array) Sql_Q1_Json, first_name_num);
		string _name_second =  (string) HxArray.getChildByIndex((Array) Sql_Q2_Json, second_name_num);

		return _name_first + _name_second;
	}
	
	public virtual void Main()
	{
	}
}
