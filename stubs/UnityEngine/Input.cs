// Stand-in for the Unity engine: Input (mouse, touches, the back key), fed each frame by the player.
namespace UnityEngine
{
    public enum KeyCode { None = 0, Escape = 27 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }          // screen pixels, origin bottom-left
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        internal static Touch[] current = new Touch[0];
        internal static bool buttonDown, button, buttonUp, escape;
        internal static Vector3 mouse;

        public static bool multiTouchEnabled { get; set; } = true;
        public static Vector3 mousePosition { get { return mouse; } }
        public static bool GetMouseButtonDown(int b) { return b == 0 && buttonDown; }
        public static bool GetMouseButton(int b) { return b == 0 && button; }
        public static bool GetMouseButtonUp(int b) { return b == 0 && buttonUp; }
        public static int touchCount { get { return current.Length; } }
        public static Touch[] touches { get { return (Touch[])current.Clone(); } }
        public static Touch GetTouch(int index) { return current[index]; }
        public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && escape; }

        // What happens in the coming frame; cleared after it except the mouse position, which stays where it was.
        internal static void Set(Touch[] touches, bool down, bool held, bool up, bool esc)
        {
            current = touches ?? new Touch[0];
            buttonDown = down; button = held; buttonUp = up; escape = esc;
            if (current.Length > 0) mouse = new Vector3(current[0].position.x, current[0].position.y, 0f);
        }

        internal static void Clear() { Set(null, false, false, false, false); }
    }
}
