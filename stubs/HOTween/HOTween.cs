// Stand-in for HOTween (Holoville's tween engine, an Asset Store package not served here): HOTween.To moves a
// Transform's property along a path; only what the scripts call (a position path, linear, speed-based or timed).
using System.Collections.Generic;
using UnityEngine;

namespace Holoville.HOTween
{
    public enum PathType { Linear }
    public enum EaseType { Linear }

    public abstract class ABSTweenPlugin { }

    public class TweenParms
    {
        internal string prop;
        internal Plugins.PlugVector3Path path;
        internal int loops = 1;
        internal bool speedBased;
        public TweenParms Prop(string p, ABSTweenPlugin plugin) { prop = p; path = plugin as Plugins.PlugVector3Path; return this; }
        public TweenParms Loops(int n) { loops = n; return this; }
        public TweenParms Ease(EaseType e) => this;
        public TweenParms SpeedBased(bool on = true) { speedBased = on; return this; }
    }

    public static class HOTween
    {
        // p (a duration, or with SpeedBased units a second): the target (a Transform) walks from where it is through
        // its path's points in turn.
        public static void To(Object target, float p, TweenParms parms)
        {
            var mover = ((Transform)target).gameObject.AddComponent<PathMover>();
            mover.points = parms.path.points;
            mover.speed = parms.speedBased ? p : Length(parms.path.points) / System.Math.Max(p, 0.0001f);
            mover.loops = parms.loops;
        }

        static float Length(Vector3[] pts)
        {
            float l = 0;
            for (int i = 1; i < pts.Length; i++) l += Vector3.Distance(pts[i - 1], pts[i]);
            return l;
        }
    }

    public class PathMover : MonoBehaviour
    {
        internal Vector3[] points;
        internal float speed;
        internal int loops;
        int next;

        public void Update()
        {
            if (next >= points.Length)
            {
                if (--loops <= 0) { Destroy(this); return; }
                transform.position = points[0]; next = 0;
            }
            Vector3 to = points[next], at = transform.position;
            float d = Vector3.Distance(at, to), step = speed * Time.deltaTime;
            if (step >= d) { transform.position = to; next++; }
            else transform.position = at + new Vector3((to.x - at.x) * step / d, (to.y - at.y) * step / d, (to.z - at.z) * step / d);
        }
    }
}

namespace Holoville.HOTween.Plugins
{
    public class PlugVector3Path : ABSTweenPlugin
    {
        internal Vector3[] points;
        public PlugVector3Path(Vector3[] p, PathType t) { points = p; }
        public PlugVector3Path OrientToPath() => this;
    }
}
