/*
 * Lets the local player click an object. When the Interact button goes down, a ray from the mouse
 * cursor, up to 100 units long, picks the hit collider's Interactable and flags it.
 */
using Survival.Player;
using UnityEngine;

public class PlayerInteract : Photon.MonoBehaviour
{
    private void Update() {
        if(!GetComponent<PlayerBase>().View.isMine) { return; }
        AttemptInteract();
    }

    private void AttemptInteract() {
        if(Input.GetButtonDown("Interact")) {

         Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hitResults;
                if(Physics.Raycast(_ray, out hitResults, 100)) {
                    Interactable i = hitResults.collider.GetComponent<Interactable>();
                    if(i != null) {
                        // Range is checked later, in Interactable.Update, not here.
                        i.OnInteract(GetComponent<PlayerBase>());
                    }
                }
            }
        }
}
