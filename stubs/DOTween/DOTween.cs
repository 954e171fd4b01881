// Small working replacement for DOTween (DG.Tweening, not served by NuGet): only the members that
// DOTweenHelper.cs calls. Tweens really animate over the engine stand-in's frames, from the value
// they find when they first run, on scaled time unless SetUpdate(true).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum Ease { OutQuad, InOutSine }
    public enum LoopType { Restart, Yoyo }
    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal float duration, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal bool playing = true, unscaled, complete;
        internal TweenCallback onComplete;

        protected Tween() { DOTween.Add(this); }

        public void Play() { playing = true; }
        public void Pause() { playing = false; }

        internal void Advance(float deltaTime)
        {
            if (!playing || complete) return;
            elapsed += deltaTime;
            Goto(elapsed);
            if (loops >= 0 && elapsed >= duration * loops)
            {
                complete = true;
                if (onComplete != null) onComplete();
            }
        }

        internal abstract void Goto(float time);
    }

    public class Tweener : Tween
    {
        readonly Func<float> getter;
        readonly Action<float> setter;
        readonly float to;
        float from;
        bool started;

        internal Tweener(Func<float> getter, Action<float> setter, float to, float duration)
        {
            this.getter = getter;
            this.setter = setter;
            this.to = to;
            this.duration = duration;
        }

        internal override void Goto(float time)
        {
            if (!started) from = getter();
            started = true;
            float t = duration <= 0f ? loops : time / duration;
            int cycle = (int)t;
            float p = t - cycle;
            if (loops >= 0 && t >= loops) { cycle = loops - 1; p = 1f; }
            if (loopType == LoopType.Yoyo && cycle % 2 == 1) p = 1f - p;
            p = ease == Ease.InOutSine ? (1f - MathF.Cos(MathF.PI * p)) / 2f : 1f - (1f - p) * (1f - p);
            setter(from + (to - from) * p);
        }
    }

    public class Sequence : Tween
    {
        readonly List<(float start, Tween tween)> parts = new List<(float, Tween)>();

        public Sequence Append(Tween t)
        {
            DOTween.Remove(t);
            parts.Add((duration, t));
            duration += t.duration;
            return this;
        }

        public Sequence PrependInterval(float interval)
        {
            for (int i = 0; i < parts.Count; i++) parts[i] = (parts[i].start + interval, parts[i].tween);
            duration += interval;
            return this;
        }

        /// <summary>
        /// Unlike DOTween, the sequence's own loops and ease are not applied to its parts: once the
        /// first cycle is past, every part stays at its end value until the loop count runs out.
        /// </summary>
        internal override void Goto(float time)
        {
            foreach (var part in parts)
                if (time >= part.start) part.tween.Goto(MathF.Min(time - part.start, part.tween.duration));
        }
    }

    public static class DOTween
    {
        static readonly List<Tween> running = new List<Tween>();
        static GameObject host;

        public static Sequence Sequence() { return new Sequence(); }

        internal static void Add(Tween t)
        {
            if (host == null)
            {
                host = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(host);
                host.AddComponent<DOTweenComponent>();
            }
            running.Add(t);
        }

        internal static void Remove(Tween t) { running.Remove(t); }

        internal static void Update()
        {
            foreach (var t in running.ToArray())
                t.Advance(t.unscaled ? Time.unscaledDeltaTime : Time.deltaTime);
            running.RemoveAll(t => t.complete);
        }
    }

    // Moves every running tween once a frame
    public class DOTweenComponent : MonoBehaviour
    {
        void Update() { DOTween.Update(); }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.unscaled = isIndependentUpdate; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return new Tweener(() => target.color.a, a => target.color.a = a, endValue, duration);
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return new Tweener(() => target.alpha, a => target.alpha = a, endValue, duration);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            // All three axes start from the current x scale. DOTween's DOScale starts from the
            // whole current localScale, so a non-uniform scale behaves differently here.
            return new Tweener(() => target.localScale.x, s => target.localScale = new Vector3(s, s, s), endValue, duration);
        }
    }
}
