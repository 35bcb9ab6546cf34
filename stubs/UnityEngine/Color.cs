// Stand-in for Unity's Color.
namespace UnityEngine;

public record struct Color(float r, float g, float b, float a);
