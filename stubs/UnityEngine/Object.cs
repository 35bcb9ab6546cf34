// Stand-in for Unity's Object.
using System.Linq;

namespace UnityEngine;

/// <summary>
/// Destroy acts at once, where Unity waits until the current frame ends.
/// </summary>
public class Object {
    bool m_Destroyed;
    public string name { get; set; }

    public static T Instantiate<T>(T original) where T : Object => (T)original.MemberwiseClone();

    //The component leaves its GameObject and gets no more calls
    public static void Destroy(Object obj) {
        obj.m_Destroyed = true;
        (obj as Component)?.gameObject.m_Components.Remove((Component)obj);
    }

    public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

    public static T[] FindObjectsOfType<T>() where T : Object =>
        Engine.Scene.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<T>()).ToArray();

    public static implicit operator bool(Object exists) => exists != null && !exists.m_Destroyed;
}
