// Stand-in for the Unity engine (not Unity itself): keys, frame time and the maths that the game's
// scripts call. The host tells Input which keys are held in each frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // The values are Unity's: the key's character.
    public enum KeyCode
    {
        A = 'a',
        D = 'd',
        Q = 'q'
    }

    public static class Input
    {
        private static List<KeyCode> held = new List<KeyCode>();
        private static List<KeyCode> heldBefore = new List<KeyCode>();

        // The host calls this once a frame, with the keys held in that frame.
        public static void SetKeys(params KeyCode[] keys)
        {
            heldBefore = held;
            held = new List<KeyCode>(keys);
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        // True only in the first frame that the key is held.
        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key) && !heldBefore.Contains(key);
        }

        // The scripts read only the "Horizontal" axis: -1 with A, +1 with D, 0 with both or neither.
        public static float GetAxis(string axisName)
        {
            return (GetKey(KeyCode.D) ? 1f : 0f) - (GetKey(KeyCode.A) ? 1f : 0f);
        }
    }

    public static class Time
    {
        // One frame at 60 frames a second.
        public static float deltaTime
        {
            get { return 1f / 60f; }
        }
    }

    public static class Mathf
    {
        public static int CeilToInt(float f)
        {
            return (int)Math.Ceiling(f);
        }

        public static int Min(int a, int b)
        {
            return Math.Min(a, b);
        }
    }
}
