// Stand-in for Unity's Mathf.
namespace UnityEngine;

public static class Mathf {
    public const float Deg2Rad = System.MathF.PI / 180;
    public static float Clamp(float value, float min, float max) => System.Math.Clamp(value, min, max);
}
