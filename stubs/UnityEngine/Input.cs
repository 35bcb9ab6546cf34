// Stand-in for Unity's Input: the example says what is held and what went down in the frame.
using System.Collections.Generic;

namespace UnityEngine;

public static class Input {
    public static Dictionary<string, float> Held = new Dictionary<string, float>();
    public static HashSet<string> Down = new HashSet<string>();

    //A first-person game locks the cursor at the screen centre
    public static Vector3 mousePosition => new Vector3(Screen.width / 2, Screen.height / 2, 0);

    /// <summary>
    /// Undefined names give 0 here; Unity throws instead.
    /// </summary>
    public static float GetAxis(string axisName) => Held.GetValueOrDefault(axisName);
    public static bool GetButton(string buttonName) => Held.ContainsKey(buttonName);
    public static bool GetButtonDown(string buttonName) => Down.Contains(buttonName);
    public static bool GetKeyDown(KeyCode key) => Down.Contains(key.ToString());
}
