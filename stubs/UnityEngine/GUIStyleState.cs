// Stand-in for Unity's GUIStyleState.
namespace UnityEngine;

public class GUIStyleState {
    public Color textColor;
}
