// Stand-in for DOTween's tweens: Tween, Tweener and Sequence, moved on by the Unity stand-in's
// frame loop. Linear easing only; leaves out callbacks, delays, pooling and every other option.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// DOTween also has LoopType.Incremental, which is missing here.
    /// </summary>
    public enum LoopType
    {
        Restart,
        Yoyo
    }

    /// <summary>
    /// DOTween's RotateMode also has FastBeyond360, WorldAxisAdd and LocalAxisAdd.
    /// </summary>
    public enum RotateMode
    {
        Fast
    }

    /// <summary>
    /// DOTween's LogBehaviour also has Default and Verbose.
    /// </summary>
    public enum LogBehaviour
    {
        ErrorsOnly
    }

    public abstract class Tween
    {
        internal object target;
        internal bool relative;
        internal bool begun;
        int loops = 1;
        LoopType loopType;
        float elapsed;

        internal abstract float Length { get; }

        internal float FullLength => loops < 0 ? float.PositiveInfinity : Length * loops;

        public Tween SetRelative()
        {
            relative = true;
            return this;
        }

        public Tween SetLoops(int loops, LoopType loopType)
        {
            this.loops = loops;
            this.loopType = loopType;
            return this;
        }

        internal abstract void Apply(float time);

        internal bool Advance(float dt)
        {
            elapsed += dt;
            Goto(elapsed);
            return elapsed >= FullLength;
        }

        internal void Goto(float time)
        {
            begun = true;
            int loop = Length > 0 ? (int)(time / Length) : 0;
            float local = time - loop * Length;
            if (loops >= 0 && loop >= loops)
            {
                loop = loops - 1;
                local = Length;
            }
            Apply(loopType == LoopType.Yoyo && loop % 2 == 1 ? Length - local : local);
        }
    }

    public class Tweener : Tween
    {
        readonly Func<Vector3> getter;
        readonly Action<Vector3> setter;
        readonly Vector3 endValue;
        readonly float duration;
        Vector3 from;
        Vector3 to;
        bool captured;

        internal Tweener(object target, Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            DOTween.Add(this);
        }

        internal override float Length => duration;

        internal override void Apply(float time)
        {
            if (!captured)
            {
                captured = true;
                from = getter();
                to = relative ? from + endValue : endValue;
            }
            setter(duration > 0 ? Vector3.Lerp(from, to, time / duration) : to);
        }
    }

    public class Sequence : Tween
    {
        readonly List<(float start, Tween tween)> children = new List<(float, Tween)>();
        float lastAppended;

        internal Sequence()
        {
            DOTween.Add(this);
        }

        internal override float Length => children.Count == 0 ? 0 : children.Max(c => c.start + c.tween.FullLength);

        public Sequence Append(Tween t)
        {
            lastAppended = Length;
            return Insert(lastAppended, t);
        }

        public Sequence Join(Tween t)
        {
            return Insert(lastAppended, t);
        }

        public Sequence Insert(float atPosition, Tween t)
        {
            DOTween.Remove(t);
            children.Add((atPosition, t));
            return this;
        }

        public float Duration(bool includeLoops)
        {
            return includeLoops ? FullLength : Length;
        }

        internal override void Apply(float time)
        {
            foreach ((float start, Tween tween) in children)
                if (time >= start || tween.begun)
                    tween.Goto(Math.Clamp(time - start, 0f, tween.FullLength));
        }
    }
}
