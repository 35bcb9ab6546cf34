using UnityEngine;
using Survival.Management;

namespace Survival.Player {
    /// <summary>
    /// Slot i of InventoryItems is drawn by InventoryUI.Slots[i]. Every change should invoke
    /// OnItemChanged so the UI redraws.
    /// </summary>
    public class PlayerInventory : Photon.MonoBehaviour
    {

       [SerializeField] private GameObject DropPoint;

        public delegate void OnItemChangedDelegate (PlayerInventory Inventory);
        public OnItemChangedDelegate OnItemChanged;

        public Item[] InventoryItems;
        InventoryUI m_InventoryUI;
        public InventoryUI InventoryUI {
            get {
                if(m_InventoryUI == null) {
                    m_InventoryUI = FindObjectOfType<InventoryUI>();
                }
                InventoryUI output = m_InventoryUI;
                return output;
            }
        }


        private void Awake() {
            // There are 36 slots. GetNearestSlot reads InventoryUI.Slots by the same index, so the
            // UI needs at least this many slots.
            InventoryItems = new Item[36];


            if(OnItemChanged == null) {
                // Most methods invoke OnItemChanged without a null check, so this subscription
                // must exist before they run.
                OnItemChanged += GetComponent<PlayerBase>().InventoryUI.UpdateInventoryUI;
            }
        }

        //Determines the nearest slot to dump the inputted item in >> ID defines a specific item (i.e. FOOD, BANDAGE)
        public int GetNearestSlot(Item item) {
            int nearestFreeSlot = 0;
            bool availableSlot = false;

            for(int i = 0; i < InventoryItems.Length; i++) {
                //If theres an item found, then move on... unless...
                if(InventoryItems[i] != null) {

                    if(item.Type == InventoryItems[i].Type) {
                        if(InventoryItems[i].StackSize < InventoryItems[i].MaxStackSize) {
                            // For items that are neither Ammunition nor Resource, both sides are
                            // null and compare equal. So only the ammo or resource kind must
                            // match.
                            if((item as Ammunition)?.AmmoType == (InventoryItems[i] as Ammunition)?.AmmoType && (item as Resource)?.ResourceType == (InventoryItems[i] as Resource)?.ResourceType) {
                                return i;
                            }
                        }
                    }
                }
                else if(!availableSlot){
                //Checks if the free slot is an armour slot; a non-armour item finds no slot there. Armour has its own slot.
                    if(InventoryUI.Slots[i].SlotType == InventorySlot.SLOTTYPE.ARMOUR) {
                        if(!item.IsArmour) { return -1; }
                    }
                    else {
                        nearestFreeSlot = i;
                        availableSlot = true;
                    }
                }
            }

            // -1 means no room.
            if(availableSlot) {return nearestFreeSlot;}
            else {return -1;}
        }

        /// <summary>
        /// Scans the UI slots, not InventoryItems, and returns the index of the first armour slot
        /// with no item.
        /// </summary>
        public int GetNearestArmourSlot() {
                    for(int i = 0; i < FindObjectOfType<InventoryUI>().Slots.Count; i++) {
                if(FindObjectOfType<InventoryUI>().Slots[i].SlotType == InventorySlot.SLOTTYPE.ARMOUR) {
                    if(FindObjectOfType<InventoryUI>().Slots[i].item == null) {
                        return i;
                    }
                }
            }
            
            return -1;

        }


        /// <summary>
        /// Recomputes the equipped weapon's TotalAmmunition every frame as the sum of matching ammo
        /// stacks. For example, stacks of 30 and 12 give 42.
        /// </summary>
        private void Update() {
            //Ammunition Handling: Stacking the ammunition in each slot if similar to each other...
            if(GetComponent<PlayerShoot>().CurrentWeapon != null) {
           
            uint ammoOfType = 0;

             for(int i = 0; i < InventoryItems.Length; i++) {
                if(InventoryItems[i] != null) {
                    if(InventoryItems[i].GetType() == typeof(Ammunition)) {
                        if((InventoryItems[i] as Ammunition).AmmoType == GetComponent<PlayerShoot>().CurrentWeapon.AmmoType) {

                            ammoOfType += InventoryItems[i].StackSize;
                        }
                    }
                    //In addition to the ammunition stacking for each type, remove any item from the inventory that is 0 stacked AND can stack...
                    if(InventoryItems[i].StackSize == 0 && InventoryItems[i].Stackable) {
                        // Emptied stackable items are cleared here, which also fires
                        // OnItemChanged. This only happens while a weapon is equipped.
                        RemoveItemBySlotID(i);
                    }
                }
            }

            GetComponent<PlayerShoot>().CurrentWeapon.TotalAmmunition = ammoOfType;
        }

    }

        //Adding an item to the player's inventory, while checking whether its stackable or not
        public bool AddItem(Item item) {
            // Returns false when no slot fits. Default items are not stored but still fire
            // OnItemChanged and return true.
            int NearestSlot = GetNearestSlot(item);
            if(NearestSlot == -1) {
                return false;
            }
            else {
                if(!item.IsDefaultItem) {
                    // A stackable item going into an occupied slot is merged. Otherwise the item
                    // object itself is placed in the slot.
                    if(item.Stackable && InventoryItems[NearestSlot] != null) {
                    if(!StackItem(item, NearestSlot)) { return false; }
                }
                    else {
                        InventoryItems[NearestSlot] = item;
                    }
                    
                }


                if(item.IsWeapon) {
                    (item as Weapon).IsHolstered = true;
                }


                OnItemChanged(this);

                return true;
            }
        }

        //Stacking an item onto the inventory while checking for the stack size and max stack size >> incrementing wihtout breaking the stack size 
        private bool StackItem(Item item, int SlotID) {
        
                //Check if max stack size is exceeded
            if(InventoryItems[SlotID].StackSize + item.StackSize > item.MaxStackSize) {
                
                //The ammount the item exceeds max stack size is equal to the stack size deducated by the maximum stack size
                InventoryItems[SlotID].StackSize += item.StackSize;
                item.StackSize = 0;
                // The sum exceeds the maximum in this branch, so this uint subtraction cannot go
                // below zero.
                uint LeftoverStackSize = InventoryItems[SlotID].StackSize - InventoryItems[SlotID].MaxStackSize;

                // Example: a slot at 40 with a max of 50, plus 25, sums to 65. The leftover is 15
                // and the slot ends at 50.
                InventoryItems[SlotID].StackSize -= LeftoverStackSize;

                //Now find a new slot for the remainder of of the stack.
                int NearestSlot = GetNearestSlot(item);
                item.StackSize = LeftoverStackSize;
                // The slot has already been filled to max, and item keeps the leftover count, when
                // this returns false.
                if(NearestSlot == -1) { OnItemChanged(this); return false; }
                // The leftover goes onto another partial stack and may overflow again.
                if(InventoryItems[NearestSlot] != null) { return StackItem(item, NearestSlot); }
                InventoryItems[NearestSlot] = item;
                InventoryItems[NearestSlot].StackSize = LeftoverStackSize;

                OnItemChanged(this);
            }
            else {
                InventoryItems[SlotID].StackSize += item.StackSize;
                item.StackSize = 0;
            }

            return true;
        }


        
        public void RemoveItemBySlotID(int SlotID) {
            InventoryItems[SlotID] = null;

            OnItemChanged(this);
        }

        /// <summary>
        /// Only resource items are matched, so item must be a Resource. A short stack is emptied
        /// and the rest is taken from later stacks. For example, with stacks of 3 and 10, removing
        /// 5 leaves 0 and 8. OnItemChanged is not fired here.
        /// </summary>
        public void RemoveItem(Item item, int amount) {
            for(int i = 0; i < InventoryItems.Length; i++) {
                if(InventoryItems[i] != null) {
                    if(InventoryItems[i].Type == "Resource") {

                        if((InventoryItems[i] as Resource).ResourceType == (item as Resource).ResourceType) {
                            if(InventoryItems[i].Stackable) {
                                if(InventoryItems[i].StackSize >= amount) {
                                    InventoryItems[i].StackSize -= (uint)amount;
                                    return;
                                }
                                else {
                                    var localamount = (int)InventoryItems[i].StackSize;
                                    //Remove whatevers left in the inventory...
                                    InventoryItems[i].StackSize = 0;

                                    //Count down till all the items are disposed of.
                                    amount -= localamount;

                                    Debug.Log("Yeet");
                                 }
                            }
                            else {
                                //Destroy the item in the inventory if it cannot stack, else just go to the other item
                                InventoryItems[i] = null;
                                // A non-stackable match removes that one whole item and stops.
                                break;
                            }
                        } 
                        
                    }
                }
            }
        }


        /// <summary>
        /// _prev and _next are slot indices. An armour slot accepts only armour. Otherwise the
        /// dragged UI slot is reset and nothing moves.
        /// </summary>
        public void MoveItem(Item item, int _prev, int _next) {

            if(!item) { return; }

        //Holsters the weapon to avoid an errors such as exceptions thrown 
                if(item.IsWeapon && !(item as Weapon).IsHolstered) {
                    (item as Weapon).HolsterWeapon(GetComponent<PlayerShoot>());
                }
       

        //Certain slots are specific to an item type >> Check it here
            if(FindObjectOfType<InventoryUI>().Slots[_next].SlotType == InventorySlot.SLOTTYPE.ARMOUR) {
                if(item.IsArmour) {
                    InventoryItems[_prev] = null;
                    InventoryItems[_next] = item;
                }
                else {
                    FindObjectOfType<InventoryUI>().Slots[_prev].ResetTransform();
                    return;
                }
            }
            else {
            InventoryItems[_prev] = null;
            // Any item already in _next is replaced.
            InventoryItems[_next] = item;
            if(OnItemChanged == null) {
                Debug.LogError("[Error] Player Inventory not updating...", this);
                return;
            }
            }

            OnItemChanged(this);
        }


        public void DropItem(Item item, int _ID) {
            if(item == null) {
                Debug.Log("No item to drop!");
                return;
            }
            //Holsters the weapon to avoid an errors such as exceptions thrown 
                if(item.IsWeapon && !(item as Weapon).IsHolstered) {
                    (item as Weapon).HolsterWeapon(GetComponent<PlayerShoot>());
                }

            // Only the owner sends the RPCs that show the world model again and place it at
            // DropPoint. _ID is the slot index.
            if(GetComponent<PhotonView>().isMine) {
                item.WorldModel.GetComponent<ItemPickup>().NetworkSetObject(true);
                item.WorldModel.GetComponent<ItemPickup>().NetworkSetPosition(DropPoint.transform.position);
            }
             
            
            // WorldModel is only set when the item was picked up from the world.
            if(item && item.WorldModel != null) {
                InventoryItems[_ID] = null;
                item.WorldModel.GetComponent<Rigidbody>().AddForce(Vector3.up * 5f, ForceMode.Impulse);
            }

            OnItemChanged(this);
        }

        public Item GetItemType(System.Type type) {
            foreach(var i in InventoryItems) {
                if(i != null) {
                    // Exact type match, so subclasses are not found. The first match in slot order
                    // is returned.
                    if(i.GetType() == type) {
                        return i;
                    }
                }
            }

            return null;
        }

        public Resource GetResourceType(Resource.ResourceTypes itemType) {
            foreach(var i in InventoryItems) {
                if(i != null) {
                    // Matches by the Type string, not the C# type.
                    if(i.Type == "Resource") {
                        if((i as Resource).ResourceType == itemType) {
                            return i as Resource;
                        }
                    }
                }
            }

            return null;
        }

        public Ammunition GetAmmoType(Ammunition.AmmunitionType Type) {
             foreach(var i in InventoryItems) {
                if(i != null) {
                    if(i.GetType() == typeof(Ammunition)) {
                        if((i as Ammunition).AmmoType == Type) {
                            return i as Ammunition;
                        }
                    }
                }
                
            }

            return null;
            
        }
    }   
}
