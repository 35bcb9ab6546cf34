// Stand-in for Unity's Component.
namespace UnityEngine;

/// <summary>
/// Children are searched whether active or not, unlike Unity's default.
/// </summary>
public class Component : Object {
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    public T GetComponentInParent<T>() where T : class => GetComponent<T>() ?? transform.parent?.GetComponentInParent<T>();

    public T GetComponentInChildren<T>() where T : class {
        T output = GetComponent<T>();
        foreach(Transform child in transform.m_Children) {
            output ??= child.GetComponentInChildren<T>();
        }
        return output;
    }
}
