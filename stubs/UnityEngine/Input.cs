// Stand-in for the engine's input: keys, the horizontal axis, the tilt, and the orientations. The
// host presses and releases keys and sets the tilt between frames.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { Space, A, UpArrow, DownArrow, RightArrow, LeftArrow, Escape }

    public enum DeviceOrientation { Unknown, LandscapeLeft, LandscapeRight }

    public enum ScreenOrientation { LandscapeLeft, LandscapeRight }

    public static class Screen
    {
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();

        public static Vector3 acceleration;
        public static DeviceOrientation deviceOrientation;

        // True only in the frame of the change.
        public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }

        // "Horizontal", the only axis the scripts read: the arrow keys held.
        public static float GetAxis(string axisName)
        {
            return (held.Contains(KeyCode.RightArrow) ? 1 : 0) - (held.Contains(KeyCode.LeftArrow) ? 1 : 0);
        }

        public static void PressKey(KeyCode key)
        {
            held.Add(key);
            pressed.Add(key);
        }

        public static void ReleaseKey(KeyCode key)
        {
            held.Remove(key);
            released.Add(key);
        }

        internal static void EndFrame()
        {
            pressed.Clear();
            released.Clear();
        }
    }
}
