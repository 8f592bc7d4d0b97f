/// <summary>
/// Listens for on_HxSelectWarCampShowClose notifications and plays the window's Show or Hide
/// animation. Show sets ClickLayer.NowClickLayer to 1. Hide waits for the length of the clip,
/// resets the layer to 0 and destroys this game object.
/// </summary>
[System.Serializable]
public class SelectWarCamp_ShowClose : UnityEngine.MonoBehaviour {
    public virtual void Awake() {
        // Registering in Awake means notifications can reach this object as soon as it exists.
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxSelectWarCampShowClose");
    }

    public virtual System.Collections.IEnumerator on_HxSelectWarCampShowClose(Notification e) {
        object things_name = (Reflect.field((object)(e.data), "EventThingsName"));
        object action = (things_name);
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((action), ("Show"))) {
            ClickLayer.NowClickLayer = (int)(1);
            animation.Play("Windows_Show");
        } else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((action), ("Hide"))) {
            animation.Play("Windows_Hide");
            // Destruction waits for the default clip's length so the hide animation can play
            // before the object is removed.
            yield return (object)(new UnityEngine.WaitForSeconds((float)(animation.clip.length)));
{
                ClickLayer.NowClickLayer = (int)(0);
                UnityEngine.Object.DestroyImmediate((UnityEngine.Object)(gameObject));
            }
        }
    }
}
