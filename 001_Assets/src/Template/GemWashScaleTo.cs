/*
 * Animates the Y scale linearly from its current value to a target over a set time:
 * actionWithScaleTo records start, target and duration, runActionScale starts it, and Update steps
 * it each frame, then snaps to the target.
 */
using UnityEngine;

[System.Serializable]
public class GemWashScaleTo : MonoBehaviour {
	public float time;
	public float scale;	
	private float m_time;
	private float m_scaleTo;
	private float m_nowTime;
	private float m_oldScaleY;
	private bool m_isRun;
		
	
	public virtual void Awake()
	{
		m_isRun = false;
		m_nowTime = 0;
	}
	
	public virtual void Update()
	{
		if(m_isRun == true)
		{
			// Example: from 1 to 3 over 10 seconds, 5 seconds in gives 1 + 2 * 5 / 10 = 2.
			float now_Scale =  m_oldScaleY + (m_scaleTo - m_oldScaleY) * m_nowTime/m_time;
			Vector3 localScale = transform.localScale;
			localScale.y = now_Scale;
			transform.localScale = localScale;
			m_nowTime = m_nowTime + Time.deltaTime;
			// The scale above used the time before this frame's step, so the end is set exactly
			// here.
			if(!(m_nowTime < m_time))
			{
				m_isRun = false;
				Vector3 endScale = transform.localScale;
				endScale.y = m_scaleTo;
				transform.localScale = endScale;
			}
		}
	}
	
	public virtual void receiveBroadCastMessageUP(float length)
	{
		if(transform.name == "GemWash_Top_CoverUp")
		{
			// Duration is fixed at 10 seconds, and length becomes the target Y scale.
			actionWithScaleTo(10, length);
			runActionScale();	
		}
	}
	
	public virtual void receiveBroadCastMessageDown(float length)
	{
		if(transform.name == "GemWash_Top_CoverDown")
		{
			actionWithScaleTo(10, length);
			runActionScale();	
		}		
	}
	
	public virtual void actionWithScaleTo (float time, float scaleToY)
	{
		m_time = time;
		m_scaleTo = scaleToY;
		m_oldScaleY = transform.localScale.y;
		m_nowTime = 0;
	}
	
	public virtual void runActionScale ()
	{
		m_isRun = true;
	}
	
	public virtual void pauseScaleTo ()
	{
		m_isRun = false;
	}
	
	public virtual void resumeScaleTo ()
	{
		m_isRun = true;
	}
	
	public virtual void stopScaleTo ()
	{
		m_isRun = false;
		m_nowTime = 0;
	}
	
	public virtual void actionWithScaleTo (float time, Vector2 scaleTo, Vector2 anchor)
	{
	}
}
