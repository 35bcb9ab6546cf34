/*
 * Copies the inventory into the slots by index; the inventory needs at least as many entries as
 * there are slots for the copy to complete.
 */
using System.Collections.Generic;
using UnityEngine;
using Survival.Player;

namespace Survival.Management {
    public class InventoryUI : MonoBehaviour {

        //One per inventory slot
        public List<InventorySlot> Slots = new List<InventorySlot>();

        public void UpdateInventoryUI(PlayerInventory Inventory) {
            for(int i = 0; i < Slots.Count; i++) {
                Slots[i].item = Inventory.InventoryItems[i];
            }
        }
    }
}
