// Stand-in for Photon PUN classic's Photon.MonoBehaviour.
namespace Photon;

public class MonoBehaviour : UnityEngine.MonoBehaviour {
    public PhotonView photonView => GetComponent<PhotonView>();
}
