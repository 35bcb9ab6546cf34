// Stand-in for Unity's HideInInspector.
namespace UnityEngine;

public class HideInInspector : System.Attribute { }
