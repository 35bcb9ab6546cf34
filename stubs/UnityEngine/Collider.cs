// Stand-in for Unity's Collider, as a box.
namespace UnityEngine;

public class Collider : Component {
    public Vector3 center, size = new Vector3(1, 1, 1);
    public Bounds bounds => new Bounds(transform.position + center, size);

    //How far along the ray it enters the box; 0 when it misses, or starts inside as in Unity
    internal float Entry(Vector3 origin, Vector3 direction) {
        float enter = 0, exit = float.MaxValue;
        Bounds box = bounds;
        for(int axis = 0; axis < 3; axis++) {
            float min = box.center[axis] - size[axis] / 2, near = (min - origin[axis]) / direction[axis], far = (min + size[axis] - origin[axis]) / direction[axis];
            enter = System.Math.Max(enter, System.Math.Min(near, far));
            exit = System.Math.Min(exit, System.Math.Max(near, far));
        }
        return enter <= exit ? enter : 0;
    }
}
