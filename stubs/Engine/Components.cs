// Stand-in for the engine's built-in components: sprites, renderers, animation, particles, audio, UI
// text, images and input fields, and the 2D colliders whose overlaps Runtime turns into trigger calls.
using System;

namespace UnityEngine
{
    /// <summary>A blank placeholder image.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class Renderer : Behaviour { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Animation : Behaviour
    {
        public bool Play() => Play("default");

        public bool Play(string animation)
        {
            Runtime.Print("[animation] " + name + " plays " + animation);
            return true;
        }
    }

    /// <summary>Nothing is drawn here.</summary>
    public class ParticleSystem : Component
    {
        /// <summary>
        /// Empty in this stub; in Unity these start and stop emission.
        /// </summary>
        public void Play() { }
        public void Stop() { }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Only prints here; Unity plays the clip.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) =>
            Runtime.Print("[sound] " + (clip == null ? "none" : clip.name) + " at volume " + volumeScale.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        internal bool Contains(Vector2 point)
        {
            Vector2 d = point - (Vector2)transform.position;
            if (this is CircleCollider2D circle) return d.magnitude < circle.WorldRadius;
            Vector2 h = ((BoxCollider2D)this).HalfSize;
            return Math.Abs(d.x) < h.x && Math.Abs(d.y) < h.y;
        }

        /// <summary>
        /// Overlap ignores rotation and the collider offset, so a rotated box overlaps here as if
        /// unrotated, unlike Unity.
        /// </summary>
        internal static bool Overlap(Collider2D a, Collider2D b)
        {
            if (a is CircleCollider2D ca && b is CircleCollider2D cb)
            {
                return Vector2.Distance(a.transform.position, b.transform.position) < ca.WorldRadius + cb.WorldRadius;
            }
            if (a is BoxCollider2D ba && b is BoxCollider2D bb)
            {
                Vector2 d = (Vector2)(a.transform.position - b.transform.position);
                Vector2 ha = ba.HalfSize, hb = bb.HalfSize;
                return Math.Abs(d.x) < ha.x + hb.x && Math.Abs(d.y) < ha.y + hb.y;
            }
            CircleCollider2D circle = a as CircleCollider2D ?? b as CircleCollider2D;
            BoxCollider2D box = a as BoxCollider2D ?? b as BoxCollider2D;
            if (circle == null || box == null) return false;
            Vector2 c = circle.transform.position, p = box.transform.position, h = box.HalfSize;
            Vector2 nearest = new Vector2(Math.Clamp(c.x, p.x - h.x, p.x + h.x), Math.Clamp(c.y, p.y - h.y, p.y + h.y));
            return Vector2.Distance(c, nearest) < circle.WorldRadius;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        /// <summary>
        /// Uses local scale only, so a parent's scale, which Unity counts, has no effect here.
        /// </summary>
        internal float WorldRadius => radius * Math.Max(Math.Abs(transform.localScale.x), Math.Abs(transform.localScale.y));
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal Vector2 HalfSize => new Vector2(size.x * Math.Abs(transform.localScale.x) / 2, size.y * Math.Abs(transform.localScale.y) / 2);
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1f;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}
