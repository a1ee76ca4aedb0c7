// Stand-in for DOTween's entry points: the DOTween class and the shortcut extensions on Transform,
// Text and SpriteRenderer that the scripts call. Tweens on a destroyed target are dropped, as in
// DOTween's safe mode.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> playing = new List<Tween>();

        /// <summary>
        /// Ignores all three arguments, unlike DOTween, whose Init applies the recycling, safe-mode
        /// and logging settings; here tweens on destroyed targets are dropped regardless.
        /// </summary>
        public static void Init(bool recycleAllByDefault, bool useSafeMode, LogBehaviour logBehaviour)
        {
        }

        public static Tweener To(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
        {
            return new Tweener(null, getter, setter, endValue, duration);
        }

        public static Sequence Sequence()
        {
            return new Sequence();
        }

        internal static void Add(Tween t)
        {
            playing.Add(t);
        }

        internal static void Remove(Tween t)
        {
            playing.Remove(t);
        }

        internal static void Kill(object target)
        {
            playing.RemoveAll(t => t.target == target);
        }

        internal static void Clear()
        {
            playing.Clear();
        }

        internal static void Step(float dt)
        {
            foreach (Tween t in playing.ToArray())
                if (t.target is UnityEngine.Object o && o == null || t.Advance(dt))
                    playing.Remove(t);
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration)
        {
            return new Tweener(t, () => t.position, v => t.position = v, endValue, duration);
        }

        public static Tweener DOMoveX(this Transform t, float endValue, float duration)
        {
            return Axis(t, () => t.position, v => t.position = v, 0, endValue, duration);
        }

        public static Tweener DOMoveY(this Transform t, float endValue, float duration)
        {
            return Axis(t, () => t.position, v => t.position = v, 1, endValue, duration);
        }

        public static Tweener DOLocalMoveY(this Transform t, float endValue, float duration)
        {
            return Axis(t, () => t.localPosition, v => t.localPosition = v, 1, endValue, duration);
        }

        public static Tweener DOScale(this Transform t, float endValue, float duration)
        {
            return new Tweener(t, () => t.localScale, v => t.localScale = v, new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScaleX(this Transform t, float endValue, float duration)
        {
            return Axis(t, () => t.localScale, v => t.localScale = v, 0, endValue, duration);
        }

        public static Tweener DOScaleY(this Transform t, float endValue, float duration)
        {
            return Axis(t, () => t.localScale, v => t.localScale = v, 1, endValue, duration);
        }

        public static Tweener DOScaleZ(this Transform t, float endValue, float duration)
        {
            return Axis(t, () => t.localScale, v => t.localScale = v, 2, endValue, duration);
        }

        /// <summary>
        /// The mode argument is ignored and the Euler angles go straight to endValue, whereas
        /// DOTween's RotateMode.Fast takes the shortest way round.
        /// </summary>
        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration, RotateMode mode)
        {
            return new Tweener(t, () => t.rotation.eulerAngles, v => t.rotation = Quaternion.Euler(v.x, v.y, v.z), endValue, duration);
        }

        public static void DOKill(this Transform t)
        {
            DOTween.Kill(t);
        }

        public static Tweener DOFade(this Text text, float endValue, float duration)
        {
            return Fade(text, () => text.color, c => text.color = c, endValue, duration);
        }

        public static Tweener DOFade(this SpriteRenderer sprite, float endValue, float duration)
        {
            return Fade(sprite, () => sprite.color, c => sprite.color = c, endValue, duration);
        }

        static Tweener Axis(Transform t, Func<Vector3> get, Action<Vector3> set, int axis, float endValue, float duration)
        {
            return new Tweener(t, () => new Vector3(get()[axis], 0, 0), v =>
            {
                Vector3 value = get();
                value[axis] = v.x;
                set(value);
            }, new Vector3(endValue, 0, 0), duration);
        }

        static Tweener Fade(object target, Func<Color> get, Action<Color> set, float endValue, float duration)
        {
            return new Tweener(target, () => new Vector3(get().a, 0, 0), v =>
            {
                Color color = get();
                color.a = v.x;
                set(color);
            }, new Vector3(endValue, 0, 0), duration);
        }
    }
}
