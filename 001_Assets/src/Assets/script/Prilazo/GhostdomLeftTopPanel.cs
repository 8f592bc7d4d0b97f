/*
 * Holds three Transform references assigned in the Inspector, with no behaviour of its own.
 */
using System;
using ProtoBuf;
using UnityEngine;
using Object = UnityEngine.Object;
[Serializable]
public class GhostdomLeftTopPanel : MonoBehaviour
{
	public Transform stardown_T = null;

	public Transform fivestardown_T = null;

	public Transform content_T = null;

	public GhostdomLeftTopPanel()
	{
	}

	public virtual void  Main()
	{
	}
}
