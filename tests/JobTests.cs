/*
 * Drives Host as typed lines would and checks the fields it keeps and the text scripts print. The
 * constructor reloads scene 0 before each test, then a test feeds key lines or UI-event lines to
 * Run. Printed text is caught in a StringWriter.
 */
using UnityEngine;
using Xunit;
using static Host;

// One class: the tests share static state, so run one at a time.
public class JobTests
{
    /// <summary>
    /// Replaces Console.Out so asserts can compare printed text, such as the eat sound.
    /// </summary>
    readonly StringWriter console = new();

    public JobTests()
    {
        Console.SetOut(console);
        // Each test starts from score:0, eight foods and a hidden restart.
        Load(0);
    }

    [Theory]
    [InlineData("wd", "(0.14, 0.00, 0.14)")]
    [InlineData("ad", "(-0.20, 0.00, 0.00)")]
    [InlineData("sw", "(0.00, 0.00, -0.20)")]
    [InlineData("-", "(0.00, 0.00, 0.00)")]
    public void KeysPushTheBall(string keys, string velocity)
    {
        // One frame: the expected "wd" value, 0.14 ≈ 0.20 / √2, shows a diagonal is no faster than
        // a single key.
        Run(keys);
        Assert.Equal(velocity, player.myRB.velocity.ToString());
    }

    [Fact]
    public void FoodIsEatenAndOtherTagsAreNot()
    {
        // Food1 keeps its Collider, so it still triggers but must not score or vanish.
        Find("Food1").tag = "Rock";
        Run("w 45");
        Assert.Equal("score:1", player.scoreText.text);
        Assert.Null(Find("Food2"));
        Assert.NotNull(Find("Food1"));
        // No score text: the score counts, no sound plays.
        player.scoreText = null;
        Run("w 5");
        Assert.Equal(2, player.score);
        // Only the first run played the sound, before the score text was removed.
        Assert.Equal("played eat\n", console.ToString());
    }

    [Fact]
    public void RestartShowsFromTheEighthFoodAndBringsAllBack()
    {
        Run("w 85");
        Assert.False(player.RestartGameObject.activeSelf);
        Run("w 5");
        Assert.True(player.RestartGameObject.activeSelf);
        // Player names an object, so this line is a UI event, not keys.
        Run("Player Restart");
        Assert.Equal(0, player.score);
        Assert.Equal(8, GameObject.scene.Count(o => o.tag == "Food"));
    }

    [Fact]
    public void FoodTurnsAboutTheWorldAxes()
    {
        Run("- 2");
        // 2° about y: sin(1°) in y.
        Assert.Equal(MathF.Sin(MathF.PI / 180), Find("Food1").transform.rotation.Y, 6);
    }

    [Fact]
    public void SliderFollowsMyFloat()
    {
        // Value starts off unlike myFloat, so one frame must copy it over.
        slider.mySlider.value = 3;
        slider.myFloat = 2;
        Run("-");
        Assert.Equal(2, slider.mySlider.value);
    }

    [Fact]
    public void ButtonLogs()
    {
        Run("Slider OnButtonClick");
        Assert.Equal("Button clicked\n", console.ToString());
    }

    [Fact]
    public void AnimatorEventsReachEveryAnimator()
    {
        // German formats 2.5 as "2,5", which the expected text relies on.
        System.Globalization.CultureInfo.CurrentCulture = new("de");
        Run("Animators SetFloat Speed;2.5");
        Run("Animators SetInt Count,3");
        Run("Animators SetBool On;true");
        Run("Animators SetTrigger Jump");
        Assert.All(animators.animators, a => Assert.Equal("[Speed, 2,5] [Count, 3] [On, True] [Jump, True]", string.Join(" ", a.parameters)));
        // Run does not catch, so these exceptions reach the test.
        Assert.Throws<IndexOutOfRangeException>(() => Run("Animators SetFloat Speed"));
        Assert.Throws<FormatException>(() => Run("Animators SetBool On,1"));
    }

    [Fact]
    public void SwapVisibilityToggles()
    {
        // The second call must hide it again, starting from the hidden state Load sets.
        Run("Animators SwapVisibility Restart");
        Assert.True(player.RestartGameObject.activeSelf);
        Run("Animators SwapVisibility Restart");
        Assert.False(player.RestartGameObject.activeSelf);
    }
}
