/*
 * Tests four home-scene scripts apart from their scenes. Each test builds bare GameObjects, fills
 * the script's public fields by hand and runs a frame of 1/64 second. It then sends messages or
 * sets values and checks the effect on screen sleep, image alpha, animator flags or camera far
 * planes.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Components of the home scene, each handed the objects that its scene would give it.
public class ComponentTests
{
    [Fact]
    public void ScreenStaysAwake()
    {
        // Set to the system value first, so the assertion can only pass if nosleep changed it.
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
        new GameObject("nosleep").AddComponent<nosleep>();
        Application.RunFrame(1f / 64);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
    }

    /// <summary>
    /// An x angle of 350 is the head tipped 10 degrees up. Level gives alpha 0, 332.5 gives half
    /// and 300 gives full opacity.
    /// </summary>
    [Theory]
    [InlineData(350f, 0f)]
    [InlineData(332.5f, 0.5f)]
    [InlineData(300f, 1f)]
    public void ButtonsFadeInAsTheHeadPitchesUp(float pitch, float alpha)
    {
        GameObject head = new GameObject("head");
        HomoButtonAppear appear = head.AddComponent<HomoButtonAppear>();
        Image[] buttons =
        {
            appear.HomeButton = new GameObject("HomeButton").AddComponent<Image>(),
            appear.PauseButton = new GameObject("PauseButton").AddComponent<Image>(),
            appear.PlayButton = new GameObject("PlayButton").AddComponent<Image>(),
            appear.FastButton = new GameObject("FastButton").AddComponent<Image>(),
        };
        head.transform.eulerAngles = new Vector3(pitch, 0, 0);
        Application.RunFrame(1f / 64);
        // Compared to three decimals, so float rounding in the fade doesn't fail the half case.
        Assert.All(buttons, button => Assert.Equal(alpha, button.color.a, 3));
    }

    [Fact]
    public void LevelButtonIsHighlightedWhileLookedAt()
    {
        GameObject level = new GameObject("CPhighlighted");
        Animator anim = level.AddComponent<CPhighlighted>().anim = new GameObject("anim").AddComponent<Animator>();
        // One frame runs before any message, as it would in the scene.
        Application.RunFrame(1f / 64);
        level.SendMessage("highlightedLevel");
        Assert.True(anim.GetBool("highlighted"));
        level.SendMessage("NOhighlightedLevel");
        Assert.False(anim.GetBool("highlighted"));
    }

    [Fact]
    public void BothClippingMethodsSetTheFarPlaneOfAllThreeCameras()
    {
        GameObject planes = new GameObject("changeClippingPlanes");
        changeClippingPlanes clipping = planes.AddComponent<changeClippingPlanes>();
        Camera[] cameras =
        {
            clipping.c1 = new GameObject("c1").AddComponent<Camera>(),
            clipping.c2 = new GameObject("c2").AddComponent<Camera>(),
            clipping.c3 = new GameObject("c3").AddComponent<Camera>(),
        };
        Application.RunFrame(1f / 64);
        // farClipCameraNew sets a fixed 80. farClipCamera takes CamDist, here changed to 120, so
        // each method is seen to act on all three cameras.
        planes.SendMessage("farClipCameraNew");
        Assert.All(cameras, camera => Assert.Equal(80f, camera.farClipPlane));
        clipping.CamDist = 120f;
        planes.SendMessage("farClipCamera");
        Assert.All(cameras, camera => Assert.Equal(120f, camera.farClipPlane));
    }
}
