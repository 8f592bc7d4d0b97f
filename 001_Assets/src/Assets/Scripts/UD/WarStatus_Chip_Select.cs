/*
 * Switches between two chip options: on release, it shows the chosen option's marker, hides the
 * other and writes selectNum into chips on the parent's WarStatus_Init.
 */
using System;
using UnityEngine;

[Serializable]
public class WarStatus_Chip_Select : MonoBehaviour
{
	public Transform showSelect_one_T;
	public Transform showSelect_two_T;
	public int selectNum;
	private WarStatus_Init warStatus_js;

	public WarStatus_Chip_Select()
	{
	}

	public virtual void Awake()
	{
		this.warStatus_js = ((WarStatus_Init)transform.parent.GetComponent<WarStatus_Init>());
	}

	public virtual void on_release()
	{
		// Any value other than 1 counts as the second option; for example, 2 shows
		// showSelect_two_T.
		if (this.selectNum == 1)
		{
			((Renderer)this.showSelect_one_T.renderer).enabled = true;
			((Renderer)this.showSelect_two_T.renderer).enabled = false;
		}
		else
		{
			((Renderer)this.showSelect_one_T.renderer).enabled = false;
			((Renderer)this.showSelect_two_T.renderer).enabled = true;
		}
		this.warStatus_js.chips = this.selectNum;
	}

	public virtual void Main()
	{
	}
}
