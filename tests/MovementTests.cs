/*
 * Checks movement input. Holding Vertical walks forward, Sprint covers more ground, and locking
 * PlayerState stops the walk. Mouse X turns the player, Mouse Y tilts the camera rig up to a
 * limit, and a jump works only from the ground until the landing.
 */
using Survival.Player;
using UnityEngine;
using Xunit;
using static Scenes;

public class MovementTests
{
    [Fact]
    public void VerticalWalksAtMaxSpeedFasterWithSprintAndNotWhileLocked() {
        SurvivalScene scene = Played("60, Vertical=1");
        // Sixty of walking covers 2, and the same with Sprint adds 3 more, reaching 5.
        Assert.Equal(2, scene.Player.transform.position.z, 3);

        scene.Play("60, Vertical=1, Sprint");
        Assert.Equal(5, scene.Player.transform.position.z, 3);

        scene.Player.GetComponent<PlayerState>().IsLocked = true;
        // While locked, the position stays at 5.
        scene.Play("60, Vertical=1");
        Assert.Equal(5, scene.Player.transform.position.z, 3);
    }

    [Fact]
    public void MouseXTurnsThePlayerAndMouseYTiltsTheRigUpToTheLimit() {
        SurvivalScene scene = Played("30, Mouse X=1", "100, Mouse Y=-1");

        Assert.Equal(30, scene.Player.transform.eulerAngles.y, 3);
        // A hundred of Mouse Y at -1 would go past the limit, so the tilt stops at 65 degrees.
        Assert.Equal(65, scene.CameraRig.localEulerAngles.x, 3);
    }

    [Fact]
    public void JumpLiftsThePlayerOnlyFromTheGroundUntilTheLanding() {
        SurvivalScene scene = Played("10, Jump");
        CameraAnimations animations = scene.CameraRig.GetComponent<CameraAnimations>();
        Assert.True(scene.Player.transform.position.y > 0.3f);
        Assert.False(animations.m_HasFinishedJump);

        // A second jump in mid-air adds no lift, so the upward speed stays below 1.5.
        scene.Play("1, Jump");
        Assert.True(scene.Player.GetComponent<Rigidbody>().velocity.y < 1.5f);

        scene.Play("30");
        // After 30 more, the player is back on the ground and CameraAnimations marks the jump
        // finished.
        Assert.Equal(0, scene.Player.transform.position.y, 3);
        Assert.True(animations.m_HasFinishedJump);
    }
}
