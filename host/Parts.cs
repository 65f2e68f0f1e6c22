// Small helpers for building the scenes' objects in code, as the scene files would hold them.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Arena
{
    static class Parts
    {
        /// <summary>
        /// The parent is set first and then the world position, so x and y are scene coordinates
        /// wherever the parent is.
        /// </summary>
        public static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
        {
            GameObject go = new GameObject(name);
            if (parent != null) go.transform.parent = parent.transform;
            go.transform.position = new Vector3(x, y, 0);
            return go;
        }

        /// <summary>
        /// Anything later made under a hidden object stays inactive in hierarchy until this one is
        /// turned on.
        /// </summary>
        public static GameObject Hidden(string name, GameObject parent = null)
        {
            GameObject go = Make(name, parent);
            go.SetActive(false);
            return go;
        }

        /// <summary>Something to click: a box collider, as a button has.</summary>
        public static GameObject Button(string name, GameObject parent = null, float x = 0, float y = 0)
        {
            // The SpriteRenderer gets no sprite here.
            GameObject go = Make(name, parent, x, y);
            go.AddComponent<BoxCollider2D>();
            go.AddComponent<SpriteRenderer>();
            return go;
        }

        public static GameObject Label(string name, GameObject parent = null, string text = "")
        {
            GameObject go = Make(name, parent);
            go.AddComponent<Text>().text = text;
            return go;
        }

        public static GameObject Picture(string name, GameObject parent = null, float x = 0, float y = 0)
        {
            GameObject go = Make(name, parent, x, y);
            // The sprite is a blank named after the object, which Describe later prints as its
            // sprite.
            go.AddComponent<SpriteRenderer>().sprite = Blank(name);
            return go;
        }

        /// <summary>
        /// Always adds a new component; calling it twice for one type gives two, so an existing one
        /// is fetched with GetComponent.
        /// </summary>
        public static T With<T>(this GameObject go) where T : Component => go.AddComponent<T>();

        public static Sprite Blank(string name) => new Sprite(name);

        /// <summary>
        /// Names run from name0 to name(count - 1): Blanks("Hero1Walk", 4) gives Hero1Walk0 to
        /// Hero1Walk3.
        /// </summary>
        public static Sprite[] Blanks(string name, int count) =>
            Enumerable.Range(0, count).Select(i => Blank(name + i)).ToArray();

        /// <summary>
        /// As a trigger, the collider reports overlaps instead of blocking movement.
        /// </summary>
        public static CircleCollider2D Trigger(GameObject go, float radius)
        {
            CircleCollider2D collider = go.AddComponent<CircleCollider2D>();
            collider.radius = radius;
            collider.isTrigger = true;
            return collider;
        }

        /// <summary>
        /// Same as Trigger but a box of the given width and height.
        /// </summary>
        public static BoxCollider2D Zone(GameObject go, float width, float height)
        {
            BoxCollider2D collider = go.AddComponent<BoxCollider2D>();
            collider.size = new Vector2(width, height);
            collider.isTrigger = true;
            return collider;
        }

        public static AbilityEnable Marks(GameObject go, int whichAbility)
        {
            AbilityEnable ability = go.AddComponent<AbilityEnable>();
            ability.whichAbility = whichAbility;
            return ability;
        }

        public static void Camera()
        {
            GameObject camera = Make("MainCamera");
            camera.tag = "MainCamera";
            // The camera sits at z -10 and carries the MainCamera tag.
            camera.transform.position = new Vector3(0, 0, -10);
            camera.AddComponent<UnityEngine.Camera>();
        }

        /// <summary>GameMaster with the sounds beside it, the first object of each scene.</summary>
        public static GameObject Master()
        {
            GameObject master = Make("GameMaster");
            master.AddComponent<GameMaster>();
            GameSounds sounds = master.AddComponent<GameSounds>();
            // Nineteen clip slots with index n holding sound + n; slots not listed stay null.
            sounds.clips = new AudioClip[19];
            foreach (int n in new[] { 1, 3, 5, 6, 7, 8, 13, 14, 15, 18 }) sounds.clips[n] = new AudioClip("sound" + n);
            sounds.source = master.AddComponent<AudioSource>();
            return master;
        }
    }
}
