/*
 * Spawns a copy of the assigned twelve-animals prefab when the button is released.
 */
using System;
using UnityEngine;

[Serializable]
public class Create_TwelveAnimals_Button : MonoBehaviour {

	public Transform m_twelveAnimals;

	public virtual void on_release () {
		UnityEngine.Object.Instantiate(m_twelveAnimals);
	}
	
}
