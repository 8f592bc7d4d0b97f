/// <summary>
/// When released, posts a click event named Choose for the SelectWarCamp node to the default
/// notification center's main_on_event channel, carrying this component's Type as the event
/// parameter.
/// </summary>
[System.Serializable]
public class SelectWarCamp_Button_Choose : UnityEngine.MonoBehaviour {
    public int Type;
    /// <summary>
    /// Type starts at -1, so a button whose Type is never assigned sends -1 as its parameter.
    /// </summary>
    public SelectWarCamp_Button_Choose() {
        Type = (int)(-1);
    }
    public virtual void on_release() {
        haxe.lang.DynamicObject dy_old = new haxe.lang.DynamicObject();
        Reflect.setField((object)(dy_old), "EventType", (object)("click"));
        Reflect.setField((object)(dy_old), "EventNode", (object)("SelectWarCamp"));
        Reflect.setField((object)(dy_old), "EventFrom", (object)("UISelectWarCamp"));
        Reflect.setField((object)(dy_old), "EventThingsName", (object)("Choose"));
        Reflect.setField((object)(dy_old), "EventParam", (object)(Type));
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", (object)(dy_old));
    }
}
