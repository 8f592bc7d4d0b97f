/*
 * Empty component: it declares no fields, and its Main method does nothing.
 */
using System;

[System.Serializable]
public class AutoScaleForNineCube : UnityEngine.MonoBehaviour
{
	public AutoScaleForNineCube()
	{
	}

	public virtual void Main()
	{
	}
}
