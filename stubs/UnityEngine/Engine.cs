// Stand-in only, no Unity member: Unity's player loop, which plays the scene a frame at a time, and a call that clears the scene.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public static class Engine {
    internal static List<GameObject> Scene = new List<GameObject>();
    static HashSet<Object> s_Awoken = new HashSet<Object>(), s_Started = new HashSet<Object>();

    public static void PlayFrame() {
        Time.time += Time.deltaTime;
        Phase("Awake", s_Awoken);
        Phase("Start", s_Started);
        // FixedUpdate runs exactly once a frame, unlike Unity's fixed timestep.
        Phase("FixedUpdate", null);
        foreach(Rigidbody body in Object.FindObjectsOfType<Rigidbody>()) {
            body.Step(Time.deltaTime);
        }
        Phase("Update", null);
        foreach(MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>()) {
            script.StepCoroutines();
        }
        GUI.Labels.Clear();
        Phase("OnGUI", null);
    }

    public static void Clear() {
        Scene.Clear();
        s_Awoken.Clear();
        s_Started.Clear();
        Time.time = 0;
    }

    //Calls the method on each live script of an active GameObject; with a set, once a script
    static void Phase(string method, HashSet<Object> done) {
        foreach(MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>()) {
            if(script && script.gameObject.activeInHierarchy && (done == null || done.Add(script))) {
                Send(script, method);
            }
        }
    }

    //Private and inherited methods too; an exception is logged and the frame goes on, as in Unity
    internal static void Send(MonoBehaviour script, string method, params object[] args) {
        try {
            Method(script.GetType(), method)?.Invoke(script, args);
        }
        catch(TargetInvocationException e) {
            Debug.LogError(e.InnerException);
        }
    }

    internal static MethodInfo Method(System.Type type, string name) =>
        type == null ? null : type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) ?? Method(type.BaseType, name);
}
