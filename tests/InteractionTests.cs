/*
 * Drives a new scene through scripted input lines and checks three cases. Interacting close to a
 * pickup puts its item in the first inventory slot and hides the pickup. A pickup farther than one
 * is left in the world, and a pickup with no item is never collected.
 */
using Xunit;
using static Scenes;

//The stand-in's scene is shared state: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class InteractionTests
{
    [Fact]
    public void WalkingUpToTheWoodAndInteractingPicksItUp() {
        SurvivalScene scene = Played("39, Vertical=1", "30, Mouse Y=-1");
        scene.InventoryUI.gameObject.AddComponent<Survival.Player.PlayerInventory>();
        scene.Play("1, Interact");

        Assert.Equal("Wood", scene.InventoryUI.Slots[0].item.name);
        Assert.False(scene.Pickups[0].gameObject.activeSelf);
    }

    [Fact]
    public void AnItemFartherThanOneIsLeftInTheWorld() {
        SurvivalScene scene = Played("15, Mouse Y=-1", "1, Interact");

        Assert.Null(scene.InventoryUI.Slots[0].item);
        Assert.True(scene.Pickups[0].gameObject.activeSelf);
    }

    [Fact]
    public void APickupWithNoItemIsDestroyedAtAwakeAndNeverPickedUp() {
        SurvivalScene scene = Played("30, Mouse X=1", "39, Vertical=1", "30, Mouse Y=-1", "1, Interact");

        // Unity's bool conversion is false for a destroyed component, so the ItemPickup itself is
        // gone while its game object stays active.
        Assert.False(scene.Pickups[6]);
        Assert.True(scene.Pickups[6].gameObject.activeSelf);
        Assert.Null(scene.InventoryUI.Slots[0].item);
    }
}
