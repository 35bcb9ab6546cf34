// Stand-in for Unity's Rigidbody: mass 1, gravity, landing on the box colliders below.
namespace UnityEngine;

/// <summary>
/// Unlike Unity, only landing is simulated: it passes sideways through colliders, and the Collision
/// sent on landing carries no contact data.
/// </summary>
public class Rigidbody : Component {
    public Vector3 velocity;
    bool m_Resting;

    public void AddForce(Vector3 force, ForceMode mode) => velocity += force;

    //Falls until its collider rests on one below; touching down sends OnCollisionEnter
    internal void Step(float deltaTime) {
        if(m_Resting && velocity.y <= 0) { return; }
        velocity.y -= 9.81f * deltaTime;
        Bounds body = GetComponentInChildren<Collider>().bounds;
        float bottom = body.center.y - body.size.y / 2, floor = float.MinValue;
        foreach(Collider other in FindObjectsOfType<Collider>()) {
            Bounds box = other.bounds;
            float top = box.center.y + box.size.y / 2;
            if(other.gameObject != gameObject && top <= bottom + 0.001f && top > floor && Overlaps(body, box, 0) && Overlaps(body, box, 2)) {
                floor = top;
            }
        }
        m_Resting = velocity.y < 0 && bottom + velocity.y * deltaTime <= floor;
        transform.position += m_Resting ? new Vector3(0, floor - bottom, 0) : velocity * deltaTime;
        if(m_Resting) {
            velocity = new Vector3();
            gameObject.SendMessage("OnCollisionEnter", new Collision());
        }
    }

    static bool Overlaps(Bounds a, Bounds b, int axis) => System.Math.Abs(a.center[axis] - b.center[axis]) < (a.size[axis] + b.size[axis]) / 2;
}
