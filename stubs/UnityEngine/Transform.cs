// Stand-in for Unity's Transform: yaw and pitch only.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component {
    Transform m_Parent;
    internal List<Transform> m_Children = new List<Transform>();
    public Vector3 localPosition, localEulerAngles;
    public Vector3 forward => Rotate(new Vector3(0, 0, 1), eulerAngles, 1);

    //Keeps the local position and angles
    public Transform parent {
        get => m_Parent;
        // Unity instead keeps the world position when reparenting.
        set {
            m_Parent?.m_Children.Remove(this);
            m_Parent = value;
            value?.m_Children.Add(this);
        }
    }

    //A child follows its parent, turned with it
    public Vector3 position {
        get => m_Parent == null ? localPosition : m_Parent.position + Rotate(localPosition, m_Parent.eulerAngles, 1);
        set => localPosition = m_Parent == null ? value : localPosition + Rotate(value - position, m_Parent.eulerAngles, -1);
    }

    //A child's angles are its parent's plus its own
    public Vector3 eulerAngles {
        // Angles add per axis, unlike Unity, which composes rotations.
        get => m_Parent == null ? localEulerAngles : m_Parent.eulerAngles + localEulerAngles;
        set => localEulerAngles = m_Parent == null ? value : value - m_Parent.eulerAngles;
    }

    //Moves along the transform's own facing
    public void Translate(Vector3 translation) => position += Rotate(translation, eulerAngles, 1);

    //Pitch about x, then yaw about y; sign -1 turns back the other way round
    static Vector3 Rotate(Vector3 v, Vector3 angles, int sign) => sign > 0 ? Yaw(Pitch(v, angles.x), angles.y) : Pitch(Yaw(v, -angles.y), -angles.x);

    static Vector3 Pitch(Vector3 v, float degrees) {
        float cos = System.MathF.Cos(degrees * Mathf.Deg2Rad), sin = System.MathF.Sin(degrees * Mathf.Deg2Rad);
        return new Vector3(v.x, v.y * cos - v.z * sin, v.y * sin + v.z * cos);
    }

    static Vector3 Yaw(Vector3 v, float degrees) {
        float cos = System.MathF.Cos(degrees * Mathf.Deg2Rad), sin = System.MathF.Sin(degrees * Mathf.Deg2Rad);
        return new Vector3(v.x * cos + v.z * sin, v.y, v.z * cos - v.x * sin);
    }
}
