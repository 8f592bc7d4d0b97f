/*
 * Listens for Game_people_center_layer_change_for_infocheck and passes its integer payload,
 * together with this object's transform, to Role_Operation.change_layer.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public  class Game_people_center_button_layer_change : UnityEngine.MonoBehaviour
{
	public Game_people_center_button_layer_change()
	{
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "Game_people_center_layer_change_for_infocheck");
	}

	private void Game_people_center_layer_change_for_infocheck(Notification e)
	{
		Role_Operation.change_layer(RuntimeServices.UnboxInt32(e.data), this.transform);
	}

	public virtual void Main()
	{
	}
}
