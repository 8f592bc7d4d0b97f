/*
 * Selects one hero when it is clicked. It enables its own renderer and sends HeroSex to both the
 * name generator and the create-role button so they agree. It then hides the other hero and plays
 * the matching show animation. Components are fetched in Start, so on_release relies on Start
 * having run.
 */
using UnityEngine;


public class Role_Select_Hero_Btn_Clicked : MonoBehaviour
{
	private Role_Select_Name_Random role_random_name;

	public GameObject AnotherHero;

	public GameObject ParentObj;

	public int HeroSex;

	public GameObject BgObj;

	public GameObject NameRandomBtn;

	public GameObject CreateRoleEnterGameBtn;
	private Create_Role_Btn_Clicked CreateRole;

	//use for initialization
	public virtual void Start()
	{
		CreateRole = (Create_Role_Btn_Clicked) CreateRoleEnterGameBtn.GetComponent("Create_Role_Btn_Clicked");
		role_random_name = (Role_Select_Name_Random) NameRandomBtn.GetComponent("Role_Select_Name_Random");
	}

	public virtual void  on_release()
	{
		renderer.enabled = true;
		role_random_name.set_sex(HeroSex);
		CreateRole.set_sex(HeroSex);


		AnotherHero.animation.Play("Role_Hide");

		// 0 plays the female show clip; any other value plays the male one.
		if (HeroSex == 0)
		{
			ParentObj.animation.Play("Role_Show_Female"); 
		}
		else
		{
			ParentObj.animation.Play("Role_Show_Male"); 
		}

		if (BgObj.animation != null)
			BgObj.animation.Stop();

		BgObj.animation.Play();
	}

	public virtual void Main()
	{
	}
}
