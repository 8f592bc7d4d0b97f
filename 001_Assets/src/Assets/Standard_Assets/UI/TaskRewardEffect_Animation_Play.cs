/*
 * Runs the fly-in animation for a received task reward. A PlayTaskRewardAnimation notification
 * spawns ReceivePic as a child. After a 0.1 s delay, flash_play then runs every 0.5 s and steps a
 * counter: step 0 tweens this object to a fixed point, step 3 tweens it to the bag icon and step 5
 * moves it off-screen. At count 7 it destroys the spawned picture and Parent_T and stops
 * repeating.
 */
using System;

[Serializable]
public class TaskRewardEffect_Animation_Play : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject ReceivePic;

	public UnityEngine.Transform  Parent_T;

	/// <summary>
	/// Fallback target, used when no Game_menu_v_Bag object exists at Awake.
	/// </summary>
	private UnityEngine.Vector3   gatherIcoPos = new UnityEngine.Vector3(1.283886f, 4.267032f, (float)(2));

	private TweenPositionObject   position;

	private UnityTween            unityTween;

	private UnityEngine.GameObject ReceiveEffectTrans;

	private int                    flash_count;

	public virtual  void  Awake()
	{
		if ((bool)UnityEngine.GameObject.Find("Game_menu_v_Bag"))
		{
			gatherIcoPos = UnityEngine.GameObject.Find("Game_menu_v_Bag").transform.position;
		}
		NotificationCenter.DefaultCenter().AddObserver(this, "PlayTaskRewardAnimation");
	}

	public virtual  void  PlayTaskRewardAnimation( Notification e  )
	{
		CreateReceiveEffect();
		flash_count = 0;
		// Timeline: calls at 0.1, 0.6, 1.1, 1.6, 2.1, 2.6 and 3.1 s see counts 0 to 6. The bag
		// tween starts at 1.6 s, the off-screen tween at 2.6 s, and cleanup happens at 3.1 s.
		InvokeRepeating("flash_play", 0.1f, 0.5f);
	}

	public virtual  void  flash_play()
	{
		switch (flash_count)
		{
			case 0:
			{
				playRewardEffect();
				break;
			}
			case 3:
			{
				// Steps 3 and 5 reuse the TweenPositionObject and UnityTween that playRewardEffect
				// set at step 0, so step 0 must run first.
				position.tweenValue = gatherIcoPos;
				position.totalTime = 1;
				unityTween.TweenPosition(position);
				break;
			}
			case 5:
			{
				position.tweenValue = new UnityEngine.Vector3((float)(-1000), (float)(-1000), (float)(20));
				position.totalTime = 0.5f;
				unityTween.TweenPosition(position);
				break;
			}
		}
		flash_count++;
		// Counts 1, 2, 4 and 6 only advance the counter.
		if (flash_count >= 7)
		{
			transform.position = new UnityEngine.Vector3((float)(-1000), (float)(-1000), (float)(20));
			if ((bool)ReceiveEffectTrans)
			{
				UnityEngine.Object.Destroy(ReceiveEffectTrans.gameObject);
			}
			UnityEngine.Object.Destroy(Parent_T.gameObject);
			// Cancelling stops the repeated calls, which would otherwise go on against the
			// destroyed objects.
			CancelInvoke("flash_play");
		}
	}

	public virtual  void  playRewardEffect()
	{
		position = new TweenPositionObject();
		position.tweenValue = new UnityEngine.Vector3(3.960937f, 1.941122f, (float)(20));
		position.totalTime = 1;
		// This object must carry a UnityTween component; it is looked up again on each call.
		unityTween = (UnityTween)gameObject.GetComponent("UnityTween");
		unityTween.TweenPosition(position);
	}

	public virtual  void  CreateReceiveEffect()
	{
		ReceiveEffectTrans = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ReceivePic, new UnityEngine.Vector3(4.011435f, 1.992682f, (float)(0)), UnityEngine.Quaternion.identity);
		ReceiveEffectTrans.transform.parent = transform;
	}

	public virtual  void  Main()
	{
		return;
	}
}
