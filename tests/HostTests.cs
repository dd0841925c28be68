/*
 * Drives the whole app from its home scene "drararel" through the host's text commands and checks
 * which scene is loaded. Gaze clicks load their scene after one second. The back key goes home or,
 * at home, quits. H or mouse button 1 goes home from the desktop. One music source lives on across
 * scenes, and the narration switch persists in PlayerPrefs.
 */
using UnityEngine;
using Xunit;
using static Scenes;

// Jobs that span the app's scenes, through the host's scenes and the stand-in's frames.
public class HostTests
{
    [Fact]
    public void GazeClickOnAMenuButtonLoadsItsSceneOneSecondLater()
    {
        Player.Start();
        Run("send keyinfo animationclick");
        // The loading canvas shows at once on the click.
        Assert.True(Get<Canvas>("loading").enabled);
        // 0.984375 is 63/64 second, so the scene must still be home one frame before the full
        // second and change exactly at it.
        Run("wait 0.984375");
        Assert.Equal("drararel", Application.loadedLevelName);
        Run("wait 0.015625");
        Assert.Equal("keyinfo", Application.loadedLevelName);
        Run("send home animationclick", "wait 1");
        Assert.Equal("drararel", Application.loadedLevelName);
    }

    [Fact]
    public void BackKeyGoesHomeElsewhereAndQuitsAtHome()
    {
        Player.Start();
        Application.LoadLevel("more");
        // The short wait lets the scene start before the key is read.
        Run("wait 0.1", "key escape", "wait 1");
        Assert.Equal("drararel", Application.loadedLevelName);
        Assert.False(Application.quitRequested);
        Run("wait 0.1", "key escape");
        Assert.True(Application.quitRequested);
    }

    [Theory]
    [InlineData("key h")]
    [InlineData("mouse 1")]
    public void DesktopHomeLoadsSceneZero(string input)
    {
        Player.Start();
        Application.LoadLevel("crf1big");
        Run("wait 0.1", input);
        Assert.Equal("drararel", Application.loadedLevelName);
    }

    [Fact]
    public void MusicPlaysOnceAcrossScenes()
    {
        Player.Start();
        Run("wait 0.1");
        // Only active audioManagers count, and there must be exactly one.
        AudioSource music = Assert.Single(Object.FindObjectsOfType<audioManager>(false)).GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        Application.LoadLevel("keyinfo");
        Run("wait 0.1");
        // Same source after the load, so the manager was kept rather than created again.
        Assert.Same(music, Assert.Single(Object.FindObjectsOfType<audioManager>(false)).GetComponent<AudioSource>());
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void NarrationSwitchIsSavedAndRestoredOnTheNextHomeScene()
    {
        PlayerPrefs.SetString("text", "on");
        Player.Start();
        Run("wait 0.1", "send textonoff animationclick");
        AssertNarration(false);
        // A second start reloads home, so the switch must come back from the saved "off".
        Player.Start();
        Run("wait 0.1");
        AssertNarration(false);
        Run("send textonoff animationclick");
        AssertNarration(true);
    }

    /// <summary>
    /// Narration on means NoText is false on all five level animators, the on sprite is shown and
    /// "on" is saved.
    /// </summary>
    static void AssertNarration(bool on)
    {
        TextButtonOnOff button = Get<TextButtonOnOff>();
        Animator[] levels = { button.cellIntro, button.a2a, button.crf1, button.gcgr, button.mglu5 };
        Assert.All(levels, level => Assert.Equal(!on, level.GetBool("NoText")));
        Assert.Same(on ? button.onImage : button.offImage, button.onoffImage.sprite);
        Assert.Equal(on ? "on" : "off", PlayerPrefs.GetString("text"));
    }
}
