/// <summary>
/// Moves a ship in response to notifications. A sea-map dot click tweens it to the clicked point.
/// Other channels set its target point name, its current point name, its stop flag, or its position
/// directly.
/// </summary>
[System.Serializable]
public class SmallShip : UnityEngine.MonoBehaviour {
    public UnityEngine.NavMeshAgent NavAg;
    public string targetPoint;
    public string nowPoint;
    public bool stop;
    UnityEngine.Vector3 lastPos;
    public virtual void Awake() {
        NotificationCenter.DefaultCenter().AddObserver(this, "SeaMap_OnDotClick");
        NotificationCenter.DefaultCenter().AddObserver(this, "ship_setTargetPoint");
        NotificationCenter.DefaultCenter().AddObserver(this, "ship_setMoveStatus");
        NotificationCenter.DefaultCenter().AddObserver(this, "ship_setNowPoint");
        NotificationCenter.DefaultCenter().AddObserver(this, "ship_setPos");
        // Takes the NavMeshAgent on the same object; the movement below uses a tween instead.
        NavAg = (UnityEngine.NavMeshAgent)((UnityEngine.NavMeshAgent)(this.GetComponent("NavMeshAgent") as UnityEngine.NavMeshAgent));
        stop = true;
    }

    public virtual void Start() {}

    public virtual void SeaMap_OnDotClick(Notification e) {
        UnityEngine.Vector3[] nodes = new UnityEngine.Vector3[1];
        nodes[0] = (UnityEngine.Vector3)(e.data);
        // A click on the same point as the last one starts no tween. lastPos starts at the zero
        // vector, so a first click at the origin is also ignored.
        if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object)(lastPos), (object)(e.data))) {
            // SpeedBased(true) makes 3 a speed rather than a duration, and OrientToPath turns the
            // ship along the one-point linear path.
            Holoville.HOTween.HOTween.To((UnityEngine.Object)(transform), (float)(3), (new Holoville.HOTween.TweenParms().Prop("position", (new Holoville.HOTween.Plugins.PlugVector3Path((UnityEngine.Vector3[])(nodes), (Holoville.HOTween.PathType)(Holoville.HOTween.PathType.Linear)))
            .OrientToPath()).Loops((int)(1)).Ease(Holoville.HOTween.EaseType.Linear).SpeedBased(true)));
        }
        lastPos = (UnityEngine.Vector3)(e.data);
    }

    public virtual void ship_setTargetPoint(Notification e) {
        // e.data must be a string, or the cast throws.
        targetPoint = (string)(e.data);
    }

    public virtual void ship_setMoveStatus(Notification e) {
        // e.data must be a boxed bool.
        stop = (bool)(e.data);
    }

    public virtual void ship_setNowPoint(Notification e) {
        nowPoint = (string)(e.data);
    }

    public virtual void ship_setPos(Notification e) {
        // Moves the ship at once; a tween already running is not stopped by this handler.
        transform.position = (UnityEngine.Vector3)(e.data);
    }
}
