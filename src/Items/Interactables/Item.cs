/*
 * Base data for every inventory item. The Is… checks compare the exact runtime type, so a subclass
 * of Weapon, Armour or Consumable reports false.
 */
using Survival.Player;
using UnityEngine;

public class Item : ScriptableObject
{
    [HideInInspector] public GameObject WorldModel;

    [Header("Stacking")]
    [Space]
    public bool Stackable = false;
    public uint StackSize;
    public uint MaxStackSize;

    /// <summary>
    /// Hides UnityEngine.Object.name, so this field is separate from the asset's own name.
    /// </summary>
    new public string name = "New Item";
    public string Description = "";
    public Sprite icon = null;
    public bool IsDefaultItem = false;

    //Gets the type of the item
    public virtual string Type {
        get {
            // PlayerInventory compares this string when matching stacks and resources.
            string output = "Item";
            return output;
        }
    }

    public bool IsConsumable {
        get {
            bool output = GetType() == typeof(Consumable);
            return output;
        }
    }
    public bool IsArmour {
        get {
            bool output = GetType() == typeof(Armour);
            return output;
        }
    }

    public bool IsWeapon {
        get {
            bool output = GetType() == typeof(Weapon);
            return output;
        }
    }


    public virtual void Use(PlayerInventory Inventory, int SlotID) {

    }
}
