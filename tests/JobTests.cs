using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in's scene, time and input are static: one test at a time, each from a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The title-start job of shared/JOBS.md, through the scripts as a scene joins them.</summary>
public class JobTests
{
    static int Scene => SceneManager.GetActiveScene().buildIndex;

    [Fact]
    public void TitleStart()
    {
        Host.Start(0, Scenes.Build);
        Host.Frame();
        clickToStartGame start = Host.Find("start").GetComponent<clickToStartGame>();
        Animator hover = start.GetComponent<Animator>();
        GameObject glitch = Host.Find("glitch"), glitch2 = Host.Find("glitch2"), loading = Host.Find("loading screen");
        start.OnPointerEnter(null);
        Assert.True(hover.GetBool("hover"));
        Host.Run(4f);
        start.OnPointerExit(null);
        Assert.False(hover.GetBool("hover"));
        Assert.False(glitch2.activeSelf || loading.activeSelf);

        start.OnPointerClick(null);
        Assert.True(glitch2.activeSelf && glitch2.GetComponent<Animator>().GetBool("glitch2"));
        Host.Run(1f);
        Assert.True(glitch.activeSelf && glitch.GetComponent<Animator>().GetBool("glitch"));
        Host.Run(1.9f);
        Assert.False(loading.activeSelf);
        Host.Run(0.12f);
        Assert.True(loading.activeSelf);
        Assert.Equal(0, Scene);
        Host.Run(0.1f);
        Assert.Equal(1, Scene);
    }
}
