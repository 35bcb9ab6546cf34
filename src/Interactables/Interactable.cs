/*
 * Defers an interaction to the next frame. OnInteract records the player and raises a flag. Update
 * then runs Interact only for the local player's request.
 */
using Survival.Player;
using UnityEngine;

[System.Serializable]
public class Interactable : Photon.MonoBehaviour{

    [HideInInspector] protected PlayerBase Player;
    public bool HasInteracted = false;
    public virtual void Interact(){}

    public void OnInteract(PlayerBase player){
        Player = player;
        HasInteracted = true;
    }

    private void Update() {
        if(Player != null && !Player.View.isMine) { return; }
        if(HasInteracted) {
            HasInteracted = false;
            float distanceFromPlayer = Vector3.Distance(Player.transform.position, this.transform.position);
            // Distance is in world units, so the player must be within 1 unit; a request from
            // farther away is discarded.
            if(distanceFromPlayer <= 1) {

                Interact();

            }
        }
    }
}
