// Stand-in for Unity's Animation: remembers the clip last played.
namespace UnityEngine;

public class Animation : Component {
    string m_Playing;

    public void Play(string animation) => m_Playing = animation;
    /// <summary>
    /// A clip stays playing here forever, unlike Unity, where it ends.
    /// </summary>
    public bool IsPlaying(string name) => m_Playing == name;
}
