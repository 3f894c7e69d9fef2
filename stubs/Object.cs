// Stand-in for the Unity engine (not Unity's code): game objects, their components and
// behaviours, kept in the scene that Engine runs frame by frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// As in Unity, a destroyed object compares equal to null.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object otherObject && this == otherObject;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Destroys at once: a game object goes with its children and leaves the scene.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform.children.ToList())
                {
                    Destroy(child.gameObject);
                }
                gameObject.transform.parent = null;
                gameObject.components.ForEach(component => component.destroyed = true);
                Engine.scene.Remove(gameObject);
            }
            obj.destroyed = true;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Copy(original, null);
            copy.transform.position = position;
            copy.transform.eulerAngles = rotation.eulerAngles;
            return copy;
        }

        private static GameObject Copy(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.eulerAngles = original.transform.eulerAngles;
            foreach (Component component in original.components.Where(component => !(component is Transform)))
            {
                // The clone is shallow: it shares the original's lists, events and references,
                // where Unity copies serialized fields and points references inside the copied
                // hierarchy at the copy.
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour)
                {
                    // Awake and Start wait for the next Engine.Frame, whereas Unity calls Awake on
                    // an active copy during Instantiate.
                    behaviour.awoken = behaviour.started = false;
                }
                copy.components.Add(clone);
            }
            foreach (Transform child in original.transform.children)
            {
                Copy(child.gameObject, copy.transform);
            }
            return copy;
        }

        /// <summary>
        /// A component of an active object in the scene, or null.
        /// </summary>
        public static T FindAnyObjectByType<T>() where T : Object
        {
            return Engine.ActiveComponents().OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// The first active object of that name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.scene.FirstOrDefault(gameObject => gameObject.activeInHierarchy && gameObject.name == name);
        }

        public void SetActive(bool value)
        {
            if (destroyed)
            {
                // Unity reports use of a destroyed object with MissingReferenceException, not this
                // exception type.
                throw new System.InvalidOperationException("The object " + name + " has been destroyed but is still used.");
            }
            activeSelf = value;
        }

        /// <summary>
        /// Leaves the new component's lists, arrays and events non-null, as loading a scene does.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake runs here until the next Engine.Frame, whereas Unity calls Awake within
            // AddComponent on an active object.
            T component = new T { gameObject = this };
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                bool filled = typeof(UnityEvent).IsAssignableFrom(field.FieldType) || typeof(IList).IsAssignableFrom(field.FieldType);
                if (filled && field.GetValue(component) == null)
                {
                    field.SetValue(component, field.FieldType.IsArray
                        ? System.Array.CreateInstance(field.FieldType.GetElementType(), 0)
                        : System.Activator.CreateInstance(field.FieldType));
                }
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the named method, private ones too, on every component of an active object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component component in components.ToList())
            {
                // A component without the method is skipped silently, where Unity by default logs
                // an error when nothing receives the message.
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                Engine.Call(component, method, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (value != isEnabled)
                {
                    isEnabled = value;
                    EnabledChanged();
                }
            }
        }

        internal virtual void EnabledChanged()
        {
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
    }

    /// <summary>
    /// Position and rotation in 2D: the rotation is an angle about z, and a child keeps its
    /// offset from its parent.
    /// </summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;
        private Vector3 angles;
        public Vector3 localPosition;

        public Vector3 position
        {
            // The world position is the parent's plus the local offset, not turned by the parent's
            // rotation, unlike Unity, which rotates and scales the offset.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                parentTransform?.children.Add(this);
                position = world;
            }
        }

        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(0, 0, Mathf.Repeat(value.z, 360));
        }

        /// <summary>
        /// The local x axis; setting it turns the object toward the given direction.
        /// </summary>
        public Vector3 right
        {
            get => new Vector3(System.MathF.Cos(angles.z * Mathf.Deg2Rad), System.MathF.Sin(angles.z * Mathf.Deg2Rad), 0);
            set => eulerAngles = new Vector3(0, 0, System.MathF.Atan2(value.y, value.x) / Mathf.Deg2Rad);
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles = angles + eulers;
        }
    }
}
