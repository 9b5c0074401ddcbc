// Stand-in for Control Freak 2's input (not the real package): hands on to UnityEngine.Input.
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static Vector3 mousePosition { get { return Input.mousePosition; } }

        public static bool GetMouseButtonDown(int b) { return Input.GetMouseButtonDown(b); }
    }
}
