// Stand-in for Unity's Bounds.
namespace UnityEngine;

public record struct Bounds(Vector3 center, Vector3 size);
