/*
 * Asks Role_Obj to swap the shown hero, passing false as the direction.
 */
using UnityEngine;


public class Role_Select_Btn : MonoBehaviour
{
	public GameObject Role_Obj;


	
	
	public virtual void  on_release()
	{
		Role_Obj.SendMessage("slip_set_clicked_id", false);

		
	}
	
	public virtual void  Main()
	{
	}
}
