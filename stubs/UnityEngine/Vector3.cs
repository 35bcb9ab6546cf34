// Stand-in for Unity's Vector3.
namespace UnityEngine;

/// <summary>
/// Any index but 0 or 1 gives z, where Unity throws outside 0 to 2.
/// </summary>
public record struct Vector3(float x, float y, float z) {
    public static Vector3 up => new Vector3(0, 1, 0);
    public float this[int index] => index == 0 ? x : index == 1 ? y : z;

    public static float Distance(Vector3 a, Vector3 b) {
        Vector3 d = a - b;
        return System.MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
    }

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
    public static Vector3 operator -(Vector3 a) => a * -1;
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

    public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
}
