// Stand-in for Unity's Camera.
namespace UnityEngine;

public class Camera : Component {
    /// <summary>
    /// Any active camera here, unlike Unity, which needs the MainCamera tag.
    /// </summary>
    public static Camera main => FindObjectOfType<Camera>();

    //The cursor is locked at the screen centre: the ray leaves the camera along its facing
    public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.forward);
}
