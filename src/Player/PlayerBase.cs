/*
 * Gives player scripts the network view on this GameObject and the scene's inventory UI, searched
 * for anew on each read.
 */
using UnityEngine;
using Survival.Management;

namespace Survival.Player {
    public class PlayerBase : Photon.MonoBehaviour {

        public PhotonView View {
            get {
                PhotonView output = photonView;
                return output;
            }
        }

        public InventoryUI InventoryUI {
            get {
                InventoryUI output = FindObjectOfType<InventoryUI>();
                return output;
            }
        }
    }
}
