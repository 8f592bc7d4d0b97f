/*
 * Holds a tab's IsSelected flag, which WarCamp_Button_Tab reads and sets.
 */
using System;
using UnityEngine;

[Serializable]
public class WarCamp_Tab_Status : MonoBehaviour
{
	public bool IsSelected;

	public WarCamp_Tab_Status()
	{
	}

	public virtual void Main()
	{
	}
}
