// Stand-in for Photon PUN classic's PhotonView, offline: this client is the only one in the room.
using System.Linq;
using UnityEngine;

public class PhotonView : Photon.MonoBehaviour {
    static int s_LastViewID;
    public int viewID { get; } = ++s_LastViewID;
    public bool isMine => true;

    public static PhotonView Find(int viewID) => Engine.Scene.Select(o => o.GetComponent<PhotonView>()).FirstOrDefault(v => v?.viewID == viewID);

    //Each [PunRPC] method of that name on the view's GameObject runs here, with those arguments
    public void RPC(string methodName, PhotonTargets target, params object[] parameters) {
        // Unlike Photon, the target is ignored and nothing is sent.
        foreach(UnityEngine.MonoBehaviour script in gameObject.GetComponents<UnityEngine.MonoBehaviour>()) {
            System.Reflection.MethodInfo method = Engine.Method(script.GetType(), methodName);
            if(method != null && method.IsDefined(typeof(PunRPC), false)) {
                method.Invoke(script, parameters);
            }
        }
    }
}
