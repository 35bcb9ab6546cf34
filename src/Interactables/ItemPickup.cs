/*
 * Turns a world object into an inventory item. Interact hands the item to the player's inventory,
 * and on success the object is hidden for everyone by a buffered RPC, which players who join later
 * also receive.
 */
using UnityEngine;
using Survival.Player;

public class ItemPickup : Interactable
{
  public Item item;

    private void Awake() {
        // Destroys only this component and leaves the GameObject in the scene.
        if(item == null) { Destroy(this); }
        else {
            // Works on a copy of the asset, so stack counts changed in the inventory don't alter
            // the shared item asset.
            item = Object.Instantiate(item);
        }
    }

    public override void Interact() {
        base.Interact();

        PickUp();
    }
    private void PickUp() {
        bool wasPickedUp = Player.GetComponent<PlayerInventory>().AddItem(item);

        if(wasPickedUp) {
            // Kept so that DropItem can later reactivate and reposition this object.
            item.WorldModel = this.gameObject;
            if(Player.View.isMine) {
                NetworkSetObject(false);
            }
        }
    }

    public void NetworkSetObject(bool setActive) {
        GetComponent<PhotonView>().RPC("SetObject", PhotonTargets.AllBuffered, gameObject.GetComponent<PhotonView>().viewID, setActive);
    }
    public void NetworkSetPosition(Vector3 Position) {
        GetComponent<PhotonView>().RPC("SetPosition", PhotonTargets.AllBuffered, gameObject.GetComponent<PhotonView>().viewID, Position);
    }


    [PunRPC] private void SetObject(int ItemID, bool setActive) {
        PhotonView view = PhotonView.Find(ItemID);
        view.transform.gameObject.SetActive(setActive);
    }
    [PunRPC] private void SetPosition(int ItemID, Vector3 Position) {
        PhotonView view = PhotonView.Find(ItemID);

        view.transform.position = Position;
    }
}
