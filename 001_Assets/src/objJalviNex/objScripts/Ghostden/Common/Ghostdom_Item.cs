/*
 * Exposes star_t, which GhostdomScence_Init reads at indices 0 to 4.
 */
using System;

[Serializable]
public class Ghostdom_Item : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform[] star_t;
}
