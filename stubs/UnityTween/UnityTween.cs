// Stand-in for the UnityTween package (a tween component of the Asset Store): moves its object to a position
// over a time, one step each frame.
using UnityEngine;

public class TweenPositionObject
{
    public Vector3 tweenValue;
    public float totalTime;
    public string id;
}

public class UnityTween : MonoBehaviour
{
    TweenPositionObject position;
    Vector3 from;
    float elapsed;

    public void TweenPosition(TweenPositionObject tween)
    {
        position = tween;
        from = transform.position;
        elapsed = 0;
    }

    public void StopTweenById(string id)
    {
        if (position != null && position.id == id) position = null;
    }

    public void Update()
    {
        if (position == null) return;
        elapsed += Time.deltaTime;
        float t = position.totalTime <= 0 ? 1 : System.Math.Min(1, elapsed / position.totalTime);
        transform.position = from + new Vector3((position.tweenValue.x - from.x) * t, (position.tweenValue.y - from.y) * t, (position.tweenValue.z - from.z) * t);
        if (t >= 1) position = null;
    }
}
