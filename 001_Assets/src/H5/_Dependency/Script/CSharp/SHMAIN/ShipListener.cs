/// <summary>
/// Moves this object's transform between numbered sea areas in response to notifications, all of
/// which are registered in Awake. Setter notifications record the current and target area names and
/// the current area's position. Following is switched on by followListener and backCamTween, but
/// only while the two areas differ; Update then copies smallShip's position every frame. Tweens run
/// through the UnityTween component on the same object. setShipPosOnSpringboard compares the
/// numeric area names to choose the springboard on the left or right side of the target area.
/// </summary>
[System.Serializable]
public class ShipListener : UnityEngine.MonoBehaviour {
    public bool isFollowed;
    public string nowArea;
    public UnityEngine.Vector3 nowAreaPosition;
    public string targetArea;
    public UnityEngine.Vector3 targetAreaPosition;
    public string targetPoint;
    public UnityEngine.Transform smallShip;
    public UnityEngine.Transform Springboard;
    bool isStopped;
    bool isCheckNowArea;
    public virtual void Awake() {
        NotificationCenter.DefaultCenter().AddObserver(this, "followListener");
        NotificationCenter.DefaultCenter().AddObserver(this, "setNowAreaListener");
        NotificationCenter.DefaultCenter().AddObserver(this, "setTargetAreaListener");
        NotificationCenter.DefaultCenter().AddObserver(this, "camTween");
        NotificationCenter.DefaultCenter().AddObserver(this, "backCamTween");
        NotificationCenter.DefaultCenter().AddObserver(this, "setNowAreaPosition");
        NotificationCenter.DefaultCenter().AddObserver(this, "ob_camZoom");
        NotificationCenter.DefaultCenter().AddObserver(this, "setCheckNowArea");
        NotificationCenter.DefaultCenter().AddObserver(this, "setShipPosOnSpringboard");
        isFollowed = false;
        isStopped = false;
        isCheckNowArea = false;
    }

    public virtual void setNowAreaListener(Notification e) {
        nowArea = (string)(e.data);
    }

    public virtual void setTargetAreaListener(Notification e) {
        targetArea = (string)(e.data);
    }

    public virtual void camTween(Notification _p) {
        TweenPositionObject tw = new TweenPositionObject();
        tw.tweenValue = (UnityEngine.Vector3)(_p.data);
        tw.totalTime = (float)(0.500000);
        tw.id = ((UnityEngine.Object)(object)transform).name;
        UnityTween node = (UnityTween)gameObject.GetComponent("UnityTween");
        node.TweenPosition(tw);
    }

    public virtual void followListener(Notification e) {
        isFollowed = (bool)(e.data);
        // Following is cancelled when the ship is already in the target area, even if the
        // notification asked for it.
        if (nowArea == targetArea) {
            isFollowed = false;
        }
    }

    public virtual void Update() {
        if (isFollowed && nowArea != targetArea) {
            // The position is copied directly each frame rather than tweened, so this object sits
            // exactly on the small ship while following.
            transform.position = smallShip.transform.position;
        }
        // Unity's Vector3 == tolerates tiny differences, so a tween ending very close to
        // nowAreaPosition still counts. Clearing isCheckNowArea makes this fire once per arming by
        // setCheckNowArea.
        if (isCheckNowArea && transform.position == nowAreaPosition) {
            isStopped = true;
            isCheckNowArea = false;
        }
    }

    public virtual void backCamTween(Notification e) {
        TweenPositionObject tw = new TweenPositionObject();
        tw.tweenValue = nowAreaPosition;
        tw.totalTime = (float)(0.800000);
        tw.id = ((UnityEngine.Object)(object)transform).name;
        UnityTween node = (UnityTween)gameObject.GetComponent("UnityTween");
        node.TweenPosition(tw);
        // The click notification is forwarded asynchronously with the same data after the return
        // tween has started.
        StartCoroutine_Auto(NotificationCenter.DefaultCenter().AsynPostNotification(this, "SeaMap_OnDotClick", (object)(e.data)));
        isFollowed = true;
        // This applies the same rule as followListener: no following once the current area equals
        // the target area.
        if (nowArea == targetArea) {
            isFollowed = false;
        }
    }

    public virtual void setNowAreaPosition(Notification e) {
        nowAreaPosition = (UnityEngine.Vector3)(e.data);
    }

    public virtual void ob_camZoom(Notification e) {
        object data = ((object)(e.data));
        object zoom = (data);
        // Any value other than these two names plays no animation.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((zoom), ("CamZoomIn"))) {
            animation.Play("CamZoomIn");
        } else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((zoom), ("CamZoomOut"))) {
            animation.Play("CamZoomOut");
        }
    }

    public virtual void setCheckNowArea(Notification e) {
        isCheckNowArea = (bool)(e.data);
    }

    public virtual void setShipPosOnSpringboard() {
        // Both area names must parse as integers, otherwise int.Parse throws before any
        // springboard is chosen.
        int index = (int)(int.Parse(nowArea));
        int target = (int)(int.Parse(targetArea));
        // For example, nowArea "5" and targetArea "3" give x = 2, selecting "Springboard-3-R". "1"
        // and "3" give -2, selecting "Springboard-3-L". Equal areas give 0 and do nothing.
        int x = (int)(index - target);
        UnityEngine.Transform springboard = (UnityEngine.Transform)((UnityEngine.Transform)(null));
        if (x > 0) {
            springboard = (UnityEngine.Transform)(Springboard.Find(((System.String)(((string)(((string)(((System.String)(((string)(((string)(((System.String)((null as object))) + ((string)("Springboard-")))) + targetArea)) + ((string)("-")))) + ((string)("R"))))))))));
            StartCoroutine_Auto(NotificationCenter.DefaultCenter().AsynPostNotification(this, "ship_setPos", (object)(springboard.position)));
            // This object also observes setNowAreaPosition, so posting it updates its own
            // nowAreaPosition to the springboard.
            NotificationCenter.DefaultCenter().PostNotification(this, "setNowAreaPosition", (object)(springboard.position));
        } else if (x < 0) {
            springboard = (UnityEngine.Transform)(Springboard.Find(((System.String)(((string)(((string)(((System.String)(((string)(((string)(((System.String)((null as object))) + ((string)("Springboard-")))) + targetArea)) + ((string)("-")))) + ((string)("L"))))))))));
            StartCoroutine_Auto(NotificationCenter.DefaultCenter().AsynPostNotification(this, "ship_setPos", (object)(springboard.position)));
            NotificationCenter.DefaultCenter().PostNotification(this, "setNowAreaPosition", (object)(springboard.position));
        }
    }
}
