/*
 * Tests the player's inventory against the six pickup items listed below: stacking on add,
 * armour-only slots, moving, dropping, removing and typed look-ups. xUnit builds a new class
 * instance for each test, so every test starts from the fresh scene in the field initializer.
 * Writes to Items change the pickups' own Item objects, so later expectations in a test depend on
 * earlier steps.
 */
using System.Linq;
using Survival.Player;
using UnityEngine;
using Xunit;
using static Scenes;

//Items: 0 wood (10), 1 wood (15), 2 stone, 3 pistol rounds (12), 4 rifle rounds (30), 5 helmet
public class InventoryTests
{
    SurvivalScene m_Scene = Played("1");
    PlayerInventory Inventory => m_Scene.Inventory;
    Item[] Items => m_Scene.Pickups.Select(p => p.item).ToArray();

    [Fact]
    public void StacksOfTheSameKindJoinAndOtherKindsTakeASlotOfTheirOwn() {
        foreach(Item item in Items.Take(5)) {
            Assert.True(Inventory.AddItem(item));
        }
        // Wood 10 and 15 join into 25 in slot 0, and stone, pistol rounds and rifle rounds each
        // open a new slot.
        Assert.Equal(new uint[] { 25, 5, 12, 30 }, Inventory.InventoryItems.Take(4).Select(i => i.StackSize));

        // Slot 0 tops up from 25 to 50 and the other 25 open slot 4, which implies a cap of 50 per
        // wood stack.
        Item full = Object.Instantiate(Items[0]);
        full.StackSize = 50;
        Inventory.AddItem(full);
        Assert.Equal(50u, Inventory.InventoryItems[0].StackSize);
        Assert.Equal(25u, Inventory.InventoryItems[4].StackSize);

        // The removal lowers slot 0 to 40. Adding 20 fills it back to 50, and the other 10 join
        // slot 4, giving 35.
        Inventory.RemoveItem(full, 10);
        Items[1].StackSize = 20;
        Inventory.AddItem(Items[1]);
        Assert.Equal(35u, Inventory.InventoryItems[4].StackSize);
    }

    [Fact]
    public void OnlyArmourFindsTheArmourSlots() {
        // Fills all 32 plain slots, 0 to 31, with the helmet, so nothing can be added except into
        // armour slots.
        for(int i = 0; i < 32; i++) {
            Inventory.InventoryItems[i] = Items[5];
        }
        Assert.False(Inventory.AddItem(Items[2]));
        Inventory.InventoryItems[0] = Items[0];
        // Slot 0 holds wood 10, so 40 of the 45 fit. The add reports false and leaves the unplaced
        // 5 on the item.
        Items[1].StackSize = 45;
        Assert.False(Inventory.AddItem(Items[1]));
        Assert.Equal(5u, Items[1].StackSize);
        Assert.Equal(32, Inventory.GetNearestArmourSlot());

        Inventory.MoveItem(Items[5], 0, 32);
        // With slot 32 taken, the nearest free armour slot moves on to 33.
        Assert.Equal(33, Inventory.GetNearestArmourSlot());
    }

    [Fact]
    public void MoveItemMovesIntoPlainSlotsAndOnlyArmourIntoArmourSlots() {
        Inventory.AddItem(Items[2]);
        Inventory.AddItem(Items[5]);
        Inventory.MoveItem(Items[2], 0, 5);
        Assert.Same(Items[2], m_Scene.InventoryUI.Slots[5].item);

        Transform dragged = m_Scene.InventoryUI.Slots[5].transform;
        dragged.position = new Vector3(9, 9, 0);
        // Stone is not armour, so slot 33 stays empty, and the dragged slot is put back at (5, 0,
        // 0).
        Inventory.MoveItem(Items[2], 5, 33);
        Assert.Null(Inventory.InventoryItems[33]);
        Assert.Equal(new Vector3(5, 0, 0), dragged.position);

        Inventory.MoveItem(Items[5], 1, 33);
        Assert.Same(Items[5], m_Scene.InventoryUI.Slots[33].item);

        Weapon pistol = m_Scene.Player.GetComponent<PlayerShoot>().CurrentWeapon;
        // Moving the equipped pistol between slots leaves PlayerShoot with no current weapon.
        Inventory.MoveItem(pistol, 2, 3);
        Assert.Null(m_Scene.Player.GetComponent<PlayerShoot>().CurrentWeapon);
    }

    [Fact]
    public void DropItemThrowsItFromTheDropPointBackIntoTheWorld() {
        // Replaces the field's scene with one in which the wood has already been picked up into
        // slot 0.
        m_Scene = Played("39, Vertical=1", "30, Mouse Y=-1", "1, Interact");
        ItemPickup wood = m_Scene.Pickups[0];
        Inventory.DropItem(wood.item, 0);
        Assert.Null(m_Scene.InventoryUI.Slots[0].item);
        Assert.Equal("(0.00, 0.50, 2.10)", wood.transform.position.ToString());
        Assert.Equal(5, wood.GetComponent<Rigidbody>().velocity.y);
        Assert.True(wood.gameObject.activeSelf);
    }

    [Fact]
    public void RemoveItemTakesFromStacksInTurnAndEmptiedStacksLeaveTheBag() {
        Inventory.InventoryItems[0] = Items[0];
        Inventory.InventoryItems[1] = Items[2];
        Inventory.InventoryItems[2] = Items[1];
        Inventory.RemoveItem(Items[0], 4);
        Assert.Equal(6u, Items[0].StackSize);

        // Slot 0 gives its last 6 and slot 2 gives the other 4, dropping 15 to 11. The stone in
        // between keeps its 5.
        Inventory.RemoveItem(Items[0], 10);
        Assert.Equal(11u, Items[1].StackSize);
        Assert.Equal(5u, Items[2].StackSize);

        // The emptied stack is checked only after one more line has been played.
        m_Scene.Play("1");
        Assert.Null(Inventory.InventoryItems[0]);
        Inventory.RemoveItemBySlotID(1);
        Assert.Null(Inventory.InventoryItems[1]);
    }

    [Fact]
    public void TheWeaponInHandCountsTheRoundsOfItsAmmoTypeOnly() {
        Inventory.InventoryItems[0] = Items[3];
        Inventory.InventoryItems[1] = Items[4];
        Inventory.InventoryItems[2] = Object.Instantiate(Items[3]);
        // Pistol rounds 12 and 12 give 24. The rifle's 30 are not counted.
        m_Scene.Play("1");

        Assert.Equal(24u, m_Scene.Player.GetComponent<PlayerShoot>().CurrentWeapon.TotalAmmunition);
    }

    [Fact]
    public void LookUpsFindWhatTheBagHoldsAndNullForTheRest() {
        Inventory.AddItem(Items[2]);
        Inventory.AddItem(Items[3]);

        Assert.Same(Items[2], Inventory.GetItemType(typeof(Resource)));
        Assert.Null(Inventory.GetItemType(typeof(Armour)));
        Assert.Same(Items[2], Inventory.GetResourceType(Resource.ResourceTypes.Stone));
        Assert.Null(Inventory.GetResourceType(Resource.ResourceTypes.Wood));
        Assert.Same(Items[3], Inventory.GetAmmoType(Ammunition.AmmunitionType.Pistol));
        Assert.Null(Inventory.GetAmmoType(Ammunition.AmmunitionType.Rifle));
    }
}
