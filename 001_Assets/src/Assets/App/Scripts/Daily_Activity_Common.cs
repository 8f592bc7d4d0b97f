/*
 * Awake registers this component for the "daily_activity_common_set" notification, and each time
 * that notification arrives it resets the page position of the Slip found on slip_t.
 */
using System;
[Serializable]
public class Daily_Activity_Common : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform slip_t;
	private Slip slip;
	public Daily_Activity_Common ()
	{
	}
	public virtual void Awake ()
	{
		slip = ((Slip)(((UnityEngine.Component)slip_t).GetComponent("Slip")));
		NotificationCenter.DefaultCenter().AddObserver(this, "daily_activity_common_set", null);
	}
	private void daily_activity_common_set (Notification e)
	{
		slip.reset_page_pos();
	}
	// Main function is no-op for components
	public virtual void Main ()
	{
	}
}
