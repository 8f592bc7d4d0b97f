/*
 * Holds the integer that TianMingMain seeds from CurTM while it is zero.
 */
using System;
using UnityEngine;

[Serializable]
public class TianMing_Num : MonoBehaviour
{
	public int num;

	public new virtual void  Main()
	{
	}
}
