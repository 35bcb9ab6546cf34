// Stand-in for Unity's GUIStyle.
namespace UnityEngine;

public class GUIStyle {
    public TextAnchor alignment;
    public int fontSize;
    public GUIStyleState normal = new GUIStyleState();
}
