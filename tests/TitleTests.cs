/*
 * Tests the title, navigation, back-key and exit scripts, and the background music object. Opening
 * a URL, quitting and hiding the banner can be seen only as lines in the captured console, so
 * those checks read Log. Scene changes are checked by the active scene's name or build index and
 * by whether the music object still exists.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class TitleTests : SceneTest
{
    [Fact]
    public void TitleAnimatesHidesTheBannerAndOpensTheStorePages()
    {
        Add<clouds>("Main").gameObject.AddComponent<MainScene>();
        var buttons = Add<NextSceneScript>("Buttons");
        Engine.Run(0.1f);

        Assert.Contains("Banner hidden", Log);
        Assert.InRange(Find("title").transform.localScale.y, 0.9f, 0.99f);
        Assert.InRange(Find("Rate-Us").transform.localScale.x, 1.001f, 1.2f);
        Assert.InRange(Find("More-Games").transform.localScale.x, 1.001f, 1.2f);
        Assert.InRange(Find("Play-Btn").transform.eulerAngles.z, 1, 45);
        buttons.OnClickRateUsBtn();
        buttons.OnclickMoreGames();
        Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=", Log);
        Assert.Contains("Open URL: https://play.google.com/store/search?q=", Log);
    }

    [Fact]
    public void PlayGoesThroughTheLoadingSceneAndHomeGoesBackToTheTitle()
    {
        var loaded = new List<string>();
        // Records each loaded scene name. LoadingScene gets its script as it loads, so the chain
        // can go on to scene "3".
        SceneManager.sceneLoaded += scene =>
        {
            loaded.Add(scene.name);
            if (scene.name == "LoadingScene")
            {
                Add<LoadingScene>("Loading");
            }
        };
        var music = Add<BgSoundScript>("bgsound").gameObject;
        Add<NextSceneScript>("Buttons").JumpToNextScene(3);
        Assert.True(Find("clicksound").GetComponent<AudioSource>().isPlaying);
        // The jump waits between 0.48 and 0.52 s, then loads LoadingScene and scene "3" in that
        // order.
        Engine.Run(0.48f);
        Assert.Empty(loaded);
        Engine.Run(0.04f);
        Assert.Equal(new[] { "LoadingScene", "3" }, loaded);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);

        // Home reaches "0.MainScene" within one step and destroys the music object.
        Add<NextSceneScript>("Buttons").OnClickHomeBtn();
        Engine.Run(Engine.step);
        Assert.Equal("0.MainScene", SceneManager.GetActiveScene().name);
        Assert.False(music);
    }

    [Fact]
    public void EscapeLoadsTheBackSceneAndDropsTheMusicOnlyForTheTitle()
    {
        var music = Add<BgSoundScript>("bgsound").gameObject;
        foreach (var scene in new[] { "2.Border", "0.MainScene" })
        {
            // Escape stays up for one step before it goes down, so each pass gives BackButton a
            // fresh press.
            Input.SetKey(KeyCode.Escape, false);
            Add<BackButton>("Back").goToScene = scene;
            Engine.Run(Engine.step);
            Input.SetKey(KeyCode.Escape, true);
            Engine.Run(Engine.step);
            Assert.Equal(scene, SceneManager.GetActiveScene().name);
            // Music survives loading "2.Border" but not "0.MainScene". Border comes first because
            // a destroyed object could not pass the second pass's check.
            Assert.Equal(scene == "2.Border", (bool)music);
        }
    }

    [Fact]
    public void ExitPopUpOpensOnEscapeAndItsButtonsAnswer()
    {
        var exit = Add<ExitPopUp>("Exit");
        var popUp = exit.ExitPopBg = new GameObject("ExitPopBg");
        var play = exit.playOfMainPage = new GameObject("Play-Btn");
        var rate = exit.rateOfMainPage = new GameObject("Rate-Us");
        exit.arrayOfColors = new[] { Color.red, Color.blue };
        exit.buttonAudioSource = exit.GetComponent<AudioSource>();
        exit.RateUs_Android = "rate-page";
        exit.MoreFun_Android = "more-page";
        Engine.Run(Engine.step);
        Assert.False(popUp.activeSelf);

        Input.SetKey(KeyCode.Escape, true);
        Engine.Run(Engine.step);
        Assert.True(popUp.activeSelf);
        Assert.Contains(popUp.GetComponent<Image>().color, exit.arrayOfColors);
        Assert.False(play.activeSelf || rate.activeSelf);
        // The colour stays green while Escape stays held, so the pop-up does not pick a new colour
        // on each step.
        popUp.GetComponent<Image>().color = Color.green;
        Engine.Run(Engine.step);
        Assert.Equal(Color.green, popUp.GetComponent<Image>().color);

        Input.SetKey(KeyCode.Escape, false);
        // NoButton closes the pop-up, resets its colour to white and shows the main page buttons
        // again.
        exit.NoButton();
        Assert.False(popUp.activeSelf);
        Assert.Equal(Color.white, popUp.GetComponent<Image>().color);
        Assert.True(play.activeSelf && rate.activeSelf);
        exit.YesButton();
        exit.rateButton();
        exit.moreFunButton();
        Assert.Contains("Application quit", Log);
        Assert.Contains("Open URL: rate-page", Log);
        Assert.Contains("Open URL: more-page", Log);
    }

    [Fact]
    public void MusicLivesOnThroughSceneLoads()
    {
        var music = Add<BgSoundScript>("bgsound").gameObject;
        var title = new GameObject("title");
        Engine.Run(Engine.step);
        // Loading scene 1 removes the plain title object but keeps the same bgsound instance.
        SceneManager.LoadScene(1);
        Engine.Run(Engine.step);
        Assert.True(music);
        Assert.False(title);
        Assert.Same(music, Find("bgsound"));
    }
}
