// Stand-in for the Unity engine's host (not Unity's code): the scene, the frame loop that calls
// Awake, Start and Update, and the clock and input that the loop moves on. A caller plays the rest
// of the engine's part by sending the mouse and trigger messages itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        private static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
        private static readonly HashSet<int> buttonsPressed = new HashSet<int>();

        /// <summary>
        /// Runs one frame: Awake and then Start once for each behaviour of an active object,
        /// then Update for each enabled one. A press given before the frame lasts this frame.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Input.keysDown = new HashSet<KeyCode>(keysPressed);
            Input.buttonsDown = new HashSet<int>(buttonsPressed);
            keysPressed.Clear();
            buttonsPressed.Clear();
            Run("Awake", behaviour => !behaviour.awoken, behaviour => behaviour.awoken = true);
            Run("Start", behaviour => behaviour.enabled && !behaviour.started, behaviour => behaviour.started = true);
            Run("Update", behaviour => behaviour.enabled && behaviour.started, behaviour => { });
            Input.keysDown.Clear();
            Input.buttonsDown.Clear();
        }

        public static void SetMouse(Vector3 screenPosition)
        {
            Input.mousePosition = screenPosition;
        }

        public static void PressKey(KeyCode key)
        {
            keysPressed.Add(key);
        }

        public static void PressMouseButton(int button)
        {
            buttonsPressed.Add(button);
        }

        /// <summary>
        /// Empties the scene and sets the clock and input back to their start.
        /// </summary>
        public static void Clear()
        {
            scene.Clear();
            keysPressed.Clear();
            buttonsPressed.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
            Input.mousePosition = new Vector3(0, 0, 0);
        }

        /// <summary>
        /// The components of the scene's active objects.
        /// </summary>
        internal static IEnumerable<Component> ActiveComponents()
        {
            return scene.Where(gameObject => gameObject.activeInHierarchy).SelectMany(gameObject => gameObject.components);
        }

        private static void Run(string message, Func<MonoBehaviour, bool> due, Action<MonoBehaviour> mark)
        {
            List<MonoBehaviour> behaviours = ActiveComponents().OfType<MonoBehaviour>().Where(due).ToList();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour != null && behaviour.gameObject.activeInHierarchy && due(behaviour))
                {
                    mark(behaviour);
                    Call(behaviour, behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes), null);
                }
            }
        }

        internal static void Call(Component component, MethodInfo method, object value)
        {
            if (method != null)
            {
                method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        Space
    }

    public static class Input
    {
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static HashSet<int> buttonsDown = new HashSet<int>();

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return buttonsDown.Contains(button);
        }
    }
}
