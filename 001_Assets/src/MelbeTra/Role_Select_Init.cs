/*
 * Drives the two-hero carousel on the role screen. Awake adds Animation components and starts the
 * male rotating in front. slip_set_clicked_id swaps which hero is in front: it plays a go clip on
 * the front hero and a come clip on the other, waits for the come clip to end, then rotates the
 * newcomer. isManFront tracks who is in front, and isPlayed blocks new swaps while one runs. After
 * each swap the new HeroSex is pushed to the name generator and the create-role button, and a
 * fresh random name is requested.
 */
using UnityEngine;

using System.Collections;

public class Role_Select_Init : MonoBehaviour
{

	public GameObject maleObj;

	public GameObject femaleObj;

	public AnimationClip ComeClipL;

	public AnimationClip ComeClipR;

	public AnimationClip GoClipL;

	public AnimationClip GoClipR;

	public AnimationClip RotationClip;

	public GameObject Ceji;


	/// <summary>
	/// True when the male is in front; flipped only after the swap animation finishes.
	/// </summary>
	private bool isManFront;

	/// <summary>
	/// Stays true during the wait, so a second click mid-animation is ignored.
	/// </summary>
	private bool isPlayed;

	public int HeroSex = 1;    //1：male; 0:female/

	public GameObject NameRandomBtn;

	public GameObject CreateRoleEnterGameBtn;
	private Create_Role_Btn_Clicked CreateRole;
	private Role_Select_Name_Random role_random_name;




	public virtual void  Awake()
	{
		isManFront = true;
		isPlayed = false;
		role_init();
	}


	// Use this for initialization
	public virtual void Start()
	{
		CreateRole = (Create_Role_Btn_Clicked) CreateRoleEnterGameBtn.GetComponent("Create_Role_Btn_Clicked");
		role_random_name = (Role_Select_Name_Random) NameRandomBtn.GetComponent("Role_Select_Name_Random");
	}
	
	public virtual IEnumerator  slip_set_clicked_id(bool _d)
	{
		if (!isPlayed)
		{
			if (isManFront)
			{
				// _d picks the direction: true uses the GoR/ComeL pair, false the GoL/ComeR pair.
				if (_d)
				{
					maleObj.animation.AddClip(GoClipR, "GoR");
					femaleObj.animation.AddClip(ComeClipL, "ComeL");
					maleObj.animation.Play("GoR");
					femaleObj.animation.Play("ComeL");
					isPlayed = true;
					Ceji.SetActive(false);
					// Waits for the incoming hero's clip to end before it starts rotating and Ceji
					// is shown again.
					yield return new WaitForSeconds(ComeClipL.length);
					femaleObj.animation.Play("RotationClip");
					isPlayed = false;
					Ceji.SetActive(true);
				}
				else
				{
					maleObj.animation.AddClip(GoClipL, "GoL");
					femaleObj.animation.AddClip(ComeClipR, "ComeR");
					maleObj.animation.Play("GoL");
					femaleObj.animation.Play("ComeR");
					isPlayed = true;
					Ceji.SetActive(false);
					yield return new WaitForSeconds(ComeClipR.length);
					femaleObj.animation.Play("RotationClip");
					isPlayed = false;
					Ceji.SetActive(true);
				}
				
				isManFront = false;
				HeroSex = 0;
			}
			else
			{
				if (_d)
				{
					maleObj.animation.AddClip(ComeClipL, "ComeL");
					femaleObj.animation.AddClip(GoClipR, "GoR");
					maleObj.animation.Play("ComeL");
					femaleObj.animation.Play("GoR");
					isPlayed = true;
					Ceji.SetActive(false);
					yield return new WaitForSeconds(ComeClipL.length);
					maleObj.animation.Play("RotationClip");
					isPlayed = false;
					Ceji.SetActive(true);
				}
				else
				{
					maleObj.animation.AddClip(ComeClipR, "ComeR");
					femaleObj.animation.AddClip(GoClipL, "GoL");
					maleObj.animation.Play("ComeR");
					femaleObj.animation.Play("GoL");
					isPlayed = true;
					Ceji.SetActive(false);
					yield return new WaitForSeconds(ComeClipR.length);
					maleObj.animation.Play("RotationClip");
					isPlayed = false;
					Ceji.SetActive(true);
				}
				
				isManFront = true;
				HeroSex = 1;
			}
			
			// Runs after the wait, so the name generator has the new sex before get_random_name
			// picks a name.
			role_random_name.set_sex(HeroSex);
			CreateRole.set_sex(HeroSex);
			
			NameRandomBtn.SendMessage("get_random_name");
			
		}
		
	}
	
	public virtual void role_init()
	{
		// The Animation components are added in code, so clips must be attached here before any
		// Play call.
		maleObj.gameObject.AddComponent("Animation");
		femaleObj.gameObject.AddComponent("Animation");
		maleObj.animation.AddClip(RotationClip, "RotationClip");
		femaleObj.animation.AddClip(RotationClip,"RotationClip");
		maleObj.animation.playAutomatically = true;
		// Only the male autoplays, since he starts in front; the female waits for a swap.
		femaleObj.animation.playAutomatically = false;
		maleObj.animation.Play("RotationClip");
	}
	
	
	public virtual void Main()
	{
	}
}
