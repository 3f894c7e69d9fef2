// Stand-in for the Unity engine (not Unity's code): the components and services that the game's
// scripts use. They hold what the scripts set; nothing is drawn, simulated or heard.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    /// <summary>
    /// Holds its parameters; a trigger stays set, as no state machine consumes it.
    /// </summary>
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public bool keepAnimatorStateOnDisable;

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public bool GetBool(string name)
        {
            return parameters.TryGetValue(name, out bool value) && value;
        }

        public void SetTrigger(string name)
        {
            parameters[name] = true;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float time;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// The clip last played with PlayOneShot, kept so a run can read it.
        /// </summary>
        public AudioClip lastOneShot { get; private set; }

        /// <summary>
        /// A disabled source does not play.
        /// </summary>
        public void Play()
        {
            isPlaying = enabled;
        }

        /// <summary>
        /// Switching the source on plays it, as play on awake (on by default) does; switching it
        /// off stops it.
        /// </summary>
        internal override void EnabledChanged()
        {
            isPlaying = enabled;
        }

        public void PlayOneShot(AudioClip clip)
        {
            lastOneShot = clip;
        }
    }

    public enum RigidbodyType2D
    {
        Dynamic,
        Kinematic,
        Static
    }

    public class Rigidbody2D : Component
    {
        public Vector2 linearVelocity;
        public bool simulated = true;
        public float gravityScale = 1;
        public RigidbodyType2D bodyType;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        public virtual bool OverlapPoint(Vector2 point)
        {
            return false;
        }
    }

    /// <summary>
    /// An axis-aligned box of size around the object's position.
    /// </summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        public override bool OverlapPoint(Vector2 point)
        {
            Vector3 centre = transform.position;
            return Math.Abs(point.x - centre.x) <= size.x / 2 && Math.Abs(point.y - centre.y) <= size.y / 2;
        }
    }

    public class CapsuleCollider2D : Collider2D
    {
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Only the origin is tested, as for a ray cast straight into the 2D screen: the hit is
        /// the first enabled collider of an active object that holds it.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            return new RaycastHit2D
            {
                collider = Engine.ActiveComponents().OfType<Collider2D>().FirstOrDefault(collider => collider.enabled && collider.OverlapPoint(origin))
            };
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    /// <summary>
    /// An orthographic 2D camera on an 800 x 600 pixel screen.
    /// </summary>
    public class Camera : Behaviour
    {
        private const float ScreenWidth = 800;
        private const float ScreenHeight = 600;
        public float orthographicSize = 5;

        /// <summary>
        /// The first enabled camera of an active object tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.scene.Where(gameObject => gameObject.activeInHierarchy && gameObject.tag == "MainCamera")
            .Select(gameObject => gameObject.GetComponent<Camera>()).FirstOrDefault(camera => camera != null && camera.enabled);

        private float UnitsPerPixel => 2 * orthographicSize / ScreenHeight;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (position.x - ScreenWidth / 2) * UnitsPerPixel, centre.y + (position.y - ScreenHeight / 2) * UnitsPerPixel, centre.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 centre = transform.position;
            return new Vector3((position.x - centre.x) / UnitsPerPixel + ScreenWidth / 2, (position.y - centre.y) / UnitsPerPixel + ScreenHeight / 2, position.z - centre.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(position), new Vector3(0, 0, 1));
        }
    }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; }
        public int height { get; }
    }

    public enum CursorMode
    {
        Auto
    }

    /// <summary>
    /// Keeps the cursor it was last given, so a run can read it.
    /// </summary>
    public static class Cursor
    {
        public static Texture2D texture { get; private set; }
        public static Vector2 hotspot { get; private set; }

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
        {
            Cursor.texture = texture;
            Cursor.hotspot = hotspot;
        }
    }

    public static class Application
    {
        /// <summary>
        /// Set once Quit is asked; there is no player here to close.
        /// </summary>
        public static bool quitRequested { get; private set; }

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }
}
