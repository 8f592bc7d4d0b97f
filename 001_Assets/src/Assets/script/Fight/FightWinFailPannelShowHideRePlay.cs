/*
 * Shows or hides the replay button together with each of its direct children, all set to the same
 * flag.
 */
using UnityEngine;

[System.Serializable]
public class FightWinFailPannelShowHideRePlay : MonoBehaviour {
	
	public Transform RePlayBt; 
	
	public virtual void show_hide_bt ( bool _v  ){
				RePlayBt.gameObject.active = _v;
				foreach(Transform _bt in RePlayBt)
					_bt.gameObject.active = _v;
	}
	
	
}
