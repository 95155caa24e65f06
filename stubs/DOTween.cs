// Replacement for DOTween (DG.Tweening), which cannot be had here: the tweens that src/ makes, moved in a
// straight line frame by frame on the engine stand-in's clock.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum LoopType
    {
        Yoyo
    }

    /// <summary>
    /// Goes from where the value is when the tween is made to the target over the duration; a yoyo loop
    /// comes back on the next leg. One loop by default, -1 for ever; a finished tween stops.
    /// </summary>
    public class Tween
    {
        private readonly Action<float> m_Apply;
        private readonly int m_Frames;
        private int m_Loops = 1;
        private int m_Elapsed;

        internal Tween(Component target, float duration, Action<float> apply)
        {
            m_Apply = apply;
            m_Frames = Math.Max(1, (int)Math.Round(duration * Engine.FramesPerSecond));
            Engine.Run(target, Step);
        }

        public Tween SetLoops(int loops, LoopType loopType)
        {
            m_Loops = loops;
            return this;
        }

        public Tween SetAutoKill(bool autoKillOnCompletion)
        {
            return this;
        }

        private bool Step()
        {
            m_Elapsed++;
            int leg = m_Elapsed / m_Frames;
            if (m_Loops >= 0 && leg >= m_Loops)
            {
                m_Apply(m_Loops % 2 == 1 ? 1f : 0f);
                return false;
            }
            float part = (float)(m_Elapsed % m_Frames) / m_Frames;
            m_Apply(leg % 2 == 0 ? part : 1f - part);
            return true;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.position;
            return new Tween(target, duration, part => target.position = start + (endValue - start) * part);
        }

        public static Tween DOMove(this Rigidbody2D target, Vector3 endValue, float duration)
        {
            return target.transform.DOMove(endValue, duration);
        }

        public static Tween DOScale(this Transform target, float endValue, float duration)
        {
            Vector3 start = target.localScale;
            Vector3 end = new Vector3(endValue, endValue, endValue);
            return new Tween(target, duration, part => target.localScale = start + (end - start) * part);
        }
    }
}
