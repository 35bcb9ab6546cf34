// Stand-in for Unity's Physics, with box colliders.
namespace UnityEngine;

public static class Physics {
    public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);

    //The nearest active collider that the ray hits within the distance
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
        hitInfo = new RaycastHit();
        foreach(Collider collider in Object.FindObjectsOfType<Collider>()) {
            // Distances assume a unit direction; Unity normalises it.
            float distance = collider.Entry(origin, direction);
            if(distance > 0 && distance <= maxDistance) {
                maxDistance = distance;
                hitInfo.collider = collider;
            }
        }
        return hitInfo.collider != null;
    }
}
