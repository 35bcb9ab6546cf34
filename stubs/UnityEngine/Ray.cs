// Stand-in for Unity's Ray.
namespace UnityEngine;

public record struct Ray(Vector3 origin, Vector3 direction);
