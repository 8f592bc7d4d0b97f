/*
 * Shows or hides the upgrade tip according to clickName. "upgradeTip" moves tip_T to the local
 * origin at z 10 and raises the click layer to 2. "upgradeTipHide" moves it to -10 on every axis
 * and sets the layer back to 1.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Artifacts_upgrade_tip : MonoBehaviour
{
	public string clickName;
	public Transform tip_T;
	public virtual void on_release() 
	{
		if (clickName == "upgradeTip") 
		{
			ClickLayer.NowClickLayer = 2;
			tip_T.localPosition = new Vector3((float) 0,(float) 0,(float) 10);
		}
		else 
		{
			if (clickName == "upgradeTipHide") 
			{
				ClickLayer.NowClickLayer = 1;
				tip_T.localPosition = new Vector3((float)(-10),(float)(-10),(float)(-10));
			}

		}
	}

	public virtual void Main() 
	{
	}
}
