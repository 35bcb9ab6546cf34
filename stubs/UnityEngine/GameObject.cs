// Stand-in for Unity's GameObject.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

/// <summary>
/// Added components get no Awake until the next PlayFrame, unlike Unity, which runs it at once on
/// an active object.
/// </summary>
public class GameObject : Object {
    internal List<Component> m_Components = new List<Component>();
    public Transform transform { get; }
    public bool activeSelf { get; private set; } = true;
    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public GameObject(string name) {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.Scene.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new() {
        T component = new T { gameObject = this };
        m_Components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : class => GetComponents<T>().FirstOrDefault();
    public T[] GetComponents<T>() where T : class => m_Components.OfType<T>().ToArray();

    public void SendMessage(string methodName, object value) {
        foreach(MonoBehaviour script in GetComponents<MonoBehaviour>()) {
            Engine.Send(script, methodName, value);
        }
    }
}
