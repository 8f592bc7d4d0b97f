/// <summary>
/// When released, posts a click event named Hide from UISelectWarCamp to the main_on_event channel
/// of the default notification center, with a null parameter.
/// </summary>
[System.Serializable]
public class SelectWarCamp_CloseWin : UnityEngine.MonoBehaviour {
    public virtual void on_release() {
        haxe.lang.DynamicObject dy_old = new haxe.lang.DynamicObject();
        Reflect.setField((object)(dy_old), "EventType", (object)("click"));
        Reflect.setField((object)(dy_old), "EventNode", (object)("SelectWarCamp"));
        Reflect.setField((object)(dy_old), "EventFrom", (object)("UISelectWarCamp"));
        Reflect.setField((object)(dy_old), "EventThingsName", (object)("Hide"));
        // Hide needs no parameter, unlike the Choose button, which sends its Type.
        Reflect.setField((object)(dy_old), "EventParam", (object)(null));
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", (object)(dy_old));
    }
}
