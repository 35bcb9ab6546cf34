using Xunit;

//The stand-in's scene is shared state: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class InteractionTests
{
    [Fact]
    public void WalkingUpToTheWoodAndInteractingPicksItUp() {
        SurvivalScene scene = new SurvivalScene();
        ItemPickup wood = scene.Pickups[0];
        foreach(string line in new[] { "39, Vertical=1", "30, Mouse Y=-1", "1, Interact" }) {
            scene.Play(line);
        }

        Assert.Equal("Wood", scene.InventoryUI.Slots[0].item.name);
        Assert.False(wood.gameObject.activeSelf);
    }
}
