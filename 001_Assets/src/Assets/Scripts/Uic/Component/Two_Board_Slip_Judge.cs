/*
 * Keeps two sliding boards in step: every frame, the other board's Slip back state is set to
 * whether this object's Slip reports its back as clickable.
 */
using System;

[System.Serializable]
public class Two_Board_Slip_Judge : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject AnotherSlipBoard;
	private Slip AnotherSlip;
	private Slip MySlip;
	public Two_Board_Slip_Judge()
	{
	}
	public virtual void Awake()
	{
		// AnotherSlipBoard must be assigned and both objects need a Slip, or Update throws.
		AnotherSlip = ((Slip) (AnotherSlipBoard.GetComponent(typeof(Slip))) );
		MySlip = ((Slip) (((UnityEngine.Component)this).gameObject.GetComponent(typeof(Slip))) );
	}
	public virtual void Update() {
		if (MySlip.is_btn_on_back_can_click()) {
			AnotherSlip.set_slip_back_state(true);
		} else {
			AnotherSlip.set_slip_back_state(false);
		}
	}
	public virtual void Main() {
	}
}
