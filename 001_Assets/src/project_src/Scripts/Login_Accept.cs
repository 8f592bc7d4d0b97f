/*
 * Keeps a saved name and secret for the sign-in panel in a two-line UTF-8 file under the app's
 * persistent data folder. Awake builds the folder prefix, and every file method does nothing, or
 * returns false, until that prefix is set. readFile_option loads the file into the two cached
 * keyboard input boxes, or shows placeholder text when the file is absent. login_start runs that
 * load for "people.txt" and moves both panels into place.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class Login_Accept : MonoBehaviour
{
	/// <summary>
	/// Set in Awake as persistentDataPath plus "/", so file names are joined onto it directly.
	/// </summary>
	private string dirPath;

	public Transform sign_trans;

	public Transform Regist_trans;

	private Common_Input_KeyBoard sign_in_name;
    private Common_Input_KeyBoard sign_in_screct; 

	public Login_Accept()
	{
	}

	public virtual void Awake()
	{
		this.dirPath = Boo.Lang.Runtime.RuntimeServices.op_Addition(Application.persistentDataPath, "/");
	}

	/// <summary>
	/// Caches the two input boxes found under sign_trans on first use, so later calls reuse them
	/// without searching again.
	/// </summary>
	public virtual void null_check()
	{
		if (this.sign_in_name == null)
		{
			this.sign_in_name = (Common_Input_KeyBoard)this.sign_trans.FindChild("sign_in_box1").GetComponent("Common_Input_KeyBoard");
		}
		if (this.sign_in_screct == null)
		{
			this.sign_in_screct = (Common_Input_KeyBoard)this.sign_trans.FindChild("sign_in_box2").GetComponent("Common_Input_KeyBoard");
		}
	}

	/// <summary>
	/// Returns true only when the folder prefix is set and the file exists, so it returns false if
	/// called before Awake.
	/// </summary>
	public virtual bool ExitFile(string _FileName)
	{
		bool flag = false;
		if (this.dirPath != null && this.dirPath.Length > 0 && File.Exists(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.dirPath, _FileName)))
		{
			flag = true;
		}
		return flag;
	}

	public virtual void deleteFile(string _FileName)
	{
		if (this.dirPath != null && this.dirPath.Length > 0 && File.Exists(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.dirPath, _FileName)))
		{
			File.Delete(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.dirPath, _FileName));
		}
	}

	/// <summary>
	/// Writes the name on line one and the secret on line two, in the order readFile_option reads
	/// them back.
	/// </summary>
	public virtual void writeFile_option(string _FileName, string custom_name, string custom_screct)
	{
		if (this.dirPath != null && this.dirPath.Length > 0)
		{
            FileStream fs = new FileStream(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.dirPath, _FileName), FileMode.OpenOrCreate, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
            sw.WriteLine(custom_name);
            sw.WriteLine(custom_screct);
            sw.Close();
            
		}
	}

	public virtual void readFile_option(string _FileName)
	{
		// The input boxes must be cached before either branch below writes to them.
		null_check();
		if (this.dirPath != null)
		{
			if (this.dirPath.Length > 0)
			{
				if (File.Exists(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.dirPath, _FileName)))
				{
					StreamReader sr = File.OpenText(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.dirPath, _FileName));
					string text = sr.ReadLine();
					this.sign_in_name.set_string_keyboard(text);
					text = sr.ReadLine();
					this.sign_in_screct.set_string_keyboard(text);
					sr.Close();
				}
				else
				{
					this.sign_in_name.set_string_keyboard("   请输入  ");
					TextWarp tw = (TextWarp)this.sign_trans.FindChild("sign_in_box2_txt").GetComponent("TextWarp");
					tw.or_text = "   请输入  ";
					tw.fomat_text();
				}
			}
		}
	}

	public virtual void login_start()
	{
		ClickLayer.NowClickLayer = 0;
		readFile_option("people.txt");

		float orgin_x = 0;
		
		Vector3 sign_pos = sign_trans.localPosition;
		sign_pos.x = orgin_x;
		sign_trans.localPosition = sign_pos;

		// The sign panel is placed at x 0 and the register panel at x -30; only x changes, and y
		// and z are kept.
		float regist_x = -30;
		Vector3 regist_pos = Regist_trans.localPosition;
		regist_pos.x = regist_x;
		Regist_trans.localPosition = regist_pos;
	}
}
