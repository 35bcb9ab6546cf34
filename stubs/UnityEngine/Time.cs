// Stand-in for Unity's Time: frames of 1/60 s.
namespace UnityEngine;

public static class Time {
    public static float deltaTime => 1 / 60f;
    public static float unscaledDeltaTime => deltaTime;
    public static float time { get; internal set; }
}
