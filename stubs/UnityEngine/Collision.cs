// Stand-in for Unity's Collision.
namespace UnityEngine;

public class Collision { }
