/*
 * Checks through Show and GUI.Labels what the player sees: tool tips in turn, each answering its
 * key, and the frame-rate labels after one frame.
 */
using Survival.Player;
using UnityEngine;
using Xunit;
using static Scenes;

public class DisplayTests
{
    [Fact]
    public void ToolTipsShowOneAfterTheOtherEachUntilItsKey() {
        // Pressing Tab first does not dismiss the E tip.
        SurvivalScene scene = Played("2", "30, Tab");
        Assert.Contains("Tool tip [E key]: Press E", scene.Show());

        scene.Play("1, E");
        scene.Play("20");
        Assert.True(scene.ToolTipsPanel.IsPlaying("ToolTip_FadeOut"));

        scene.Play("250");
        scene.Play("30, E");
        Assert.Contains("Tool tip [Tab key]: Press Tab", scene.Show());
    }

    [Fact]
    public void FPSCounterDrawsTheFrameTimeAndTheFrameRateLock() {
        SurvivalScene scene = new SurvivalScene();
        scene.Player.GetComponent<PlayerConfiguration>().Configuration[2].value = "30";
        scene.Play("1");

        // PlayFrame clears the labels before OnGUI, so only one frame's labels are here.
        Assert.Equal(new[] { "1.7 ms (600 fps)", "FPS Locked: 30" }, GUI.Labels);
    }
}
