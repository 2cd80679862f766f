// Stand-in of the Unity engine's Input and Time. The host's part holds axes, presses keys for one
// frame and moves the mouse; Engine advances time and ends each frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        E,
        Escape,
        Space,
        Mouse0,
        Mouse1,
        Mouse2,
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }

        public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0f;
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static bool GetMouseButtonDown(int button) => keysDown.Contains(KeyCode.Mouse0 + button);

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static void PressKey(KeyCode key) => keysDown.Add(key);

        internal static void endFrame() => keysDown.Clear();

        internal static void reset()
        {
            axes.Clear();
            keysDown.Clear();
            mousePosition = default;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }
}
