// Stand-in for Unity's SpaceAttribute.
namespace UnityEngine;

public class SpaceAttribute : System.Attribute { }
