// Stand-in for Unity's GUI: keeps the labels drawn in the frame, for the example to show.
using System.Collections.Generic;

namespace UnityEngine;

public static class GUI {
    public static List<string> Labels = new List<string>();
    public static void Label(Rect position, string text, GUIStyle style) => Labels.Add(text);
}
