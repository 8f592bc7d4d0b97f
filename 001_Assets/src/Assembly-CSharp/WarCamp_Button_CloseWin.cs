/*
 * On release, moves WarCamp_QuitFight_T to the same fixed local x that the Quit button uses and
 * sets the click layer to 2.
 */
using System;
using UnityEngine;

[Serializable]
public class WarCamp_Button_CloseWin : MonoBehaviour
{
	public Transform WarCamp_QuitFight_T;

	public WarCamp_Button_CloseWin()
	{
	}

	public virtual void on_release()
	{
		float x = 1.721733f;
		Vector3 localPosition = WarCamp_QuitFight_T.localPosition;
		localPosition.x = x;
		WarCamp_QuitFight_T.localPosition = localPosition;
		ClickLayer.NowClickLayer = 2;
	}

	public virtual void Main()
	{
	}
}
