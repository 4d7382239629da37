/*
 * Tests each level script against the stub engine. xUnit constructs the class once per test, so
 * every test gets a fresh Level, drives it with messages and Time.Step, and asserts on the objects
 * and the objective count.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    Level level = new Level();
    int Done => level.Manager.ObjectivesDone;

    /// <summary>
    /// HasObject is static and would otherwise carry a pickup from one test into another.
    /// </summary>
    public JobTests() { FPSPlayer.HasObject = false; }

    [Fact]
    public void FakeEnemyTurnsRealAfter15Seconds()
    {
        var fake = level.FakeEnemy.gameObject;
        fake.SetActive(true);
        Time.Step(14);
        // By now the enemy has been active for 14 seconds. Turning it off clears its pending
        // waits, so after the next 14 seconds, 28 in all, the real enemy must still be inactive.
        fake.SetActive(false);
        fake.SetActive(true);
        Time.Step(14);
        Assert.False(level.FakeEnemy.RealEnemy.activeSelf);
        // This is the 15th second since the re-enable.
        Time.Step(1);
        Assert.True(level.FakeEnemy.RealEnemy.activeSelf && !fake.activeSelf);
    }

    [Fact]
    public void ButtonCountsAfterCameraView()
    {
        var button = level.Button;
        button.gameObject.SendMessage("PickUpItem");
        Time.Step(1);
        // After one second the camera view is showing but no objective has been counted yet. After
        // a second step, Done becomes 1.
        Assert.True(button.ToActive.activeSelf && !button.ToDisable.activeSelf && button.CameraView.activeSelf && Done == 0);
        Time.Step(1);
        Assert.True(!button.CameraView.activeSelf && !button.gameObject.activeSelf && Done == 1);
    }

    [Fact]
    public void TriggerFollowsEnemyAndLosesLevel()
    {
        var trigger = level.FailTrigger;
        trigger.EnemyTransform.position = new Vector3(1, 2, 3);
        // The trigger is expected to copy the enemy's position during Update.
        Time.Step(1);
        Assert.Equal(new Vector3(1, 2, 3), trigger.transform.position);
        trigger.gameObject.SendMessage("OnTriggerEnter", level.Player);
        Assert.True(level.Manager.LooseScreens[0].activeSelf);
    }

    [Fact]
    public void KeycardSendsEnemyHunting()
    {
        var card = level.Keycard;
        card.gameObject.SendMessage("PickUpItem");
        Assert.True(card.NextObject.activeSelf && card.UIElement.activeSelf && FPSPlayer.HasObject && card.KeyRef.HasKey);
        // !card uses the Object bool conversion, which becomes false once the keycard component or
        // its object is destroyed.
        Assert.True(card.EnemyAIScript.huntPlayer && card.EnemyAIScript.runSpeed == 5 && Done == 1 && !card);
    }

    [Fact]
    public void PictureSpotNeedsObject()
    {
        var spot = level.Keycard.NextObject;
        spot.SendMessage("OnTriggerEnter", level.Player);
        // Entering the spot before the pickup must not count. After the pickup, Done reaches 2:
        // one from the keycard and one from the spot.
        Assert.Equal(0, Done);
        level.Keycard.gameObject.SendMessage("PickUpItem");
        spot.SendMessage("OnTriggerEnter", level.Player);
        Assert.True(Done == 2 && !spot.activeSelf);
    }

    [Fact]
    public void MenuTextBlackWithTwoChildren()
    {
        var text = level.MenuButton.GetComponentInChildren<Text>();
        var highlight = new GameObject().transform;
        highlight.SetParent(level.MenuButton.transform);
        // The menu button now has two children, the Text's object and the highlight, so the text
        // is black. With one child left, the text is white.
        Assert.Equal(Color.black, text.color);
        highlight.SetParent(null);
        Assert.Equal(Color.white, text.color);
    }
}
