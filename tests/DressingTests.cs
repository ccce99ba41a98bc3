/*
 * Tests of the make-up and dress-up screens and of the rewarded-ad button. Each test builds its
 * objects with the SceneTest helpers and drives the stub engine with Engine.Run for set numbers of
 * seconds. The assertions then read positions, active flags, sprites and GameManager.Instance.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class DressingTests : SceneTest
{
    [Fact]
    public void MakeUpGoesThroughSevenItemsThenShowsTheNextButton()
    {
        var makeUp = Add<MakeUp>("MakeUp");
        makeUp.particle = Add<ParticleSystem>("particle");
        makeUp.particle2 = Add<ParticleSystem>("particle2");
        makeUp.gridItems = Hidden("grid", 7);
        Find("Ok").GetComponent<Button>().enabled = false;
        // One frame lets MakeUp's Start run, after which the first grid item must be shown.
        Engine.Run(Engine.step);
        Assert.True(makeUp.gridItems[0].activeSelf);

        string[] items = { "lips", "eyes", "blush", "shade", "lash", "liner", "brow" };
        for (int i = 0; i < 7; i++)
        {
            makeUp.SetName(items[i]);
            makeUp.onClickItems(3);
            Engine.Run(2.5f);
            Assert.True(Sprite(items[i] + "3").enabled);
            Assert.False(Sprite(items[i] + "1").enabled || Sprite(items[i] + "5").enabled);
            Assert.Equal(-2.17f, At("Ok").y);
            makeUp.OnClickOkBtn();
            Assert.False(makeUp.gridItems[i].activeSelf);
            // The seventh item has no next one, so only the items before it require the next to be
            // shown.
            Assert.True(i == 6 || makeUp.gridItems[i + 1].activeSelf);
        }
        Assert.True(Find("Ok").GetComponent<Button>().enabled);
        Assert.Equal(0, GameManager.Instance.Okcount);
        Engine.Run(1);
        Assert.Equal(1, At("nextScene").y);
    }

    [Fact]
    public void DressUpKeepsTheDressAndShowsTheNextButtonOnceBothArePicked()
    {
        var dressUp = Add<DressUp>("DressUp");
        dressUp.hair = Hidden("hair", 6);
        dressUp.dress = Hidden("dress", 6);
        dressUp.dresScroll = new GameObject("dressScroll");
        dressUp.hairScroll = new GameObject("hairScroll");
        Engine.Run(0.1f);

        dressUp.OnClickDressBtn(4);
        Engine.Run(1.2f);
        Assert.Equal(0, At("nextScene").y);
        // dress[1..] holds items 1 to 5, so true in slot 3 means dress[4] alone is shown; item 0
        // is not checked.
        Assert.Equal(new[] { false, false, false, true, false }, System.Array.ConvertAll(dressUp.dress[1..], d => d.activeSelf));
        Assert.Equal(4, GameManager.Instance.dress);
        dressUp.OnClickHairBtn(2);
        Assert.True(dressUp.hair[2].activeSelf && !dressUp.hair[1].activeSelf);
        Engine.Run(1.2f);
        Assert.Equal(-1, At("nextScene").y);
        // Once nextScene has settled, it is moved by hand, and half a second later it must still
        // be where it was put.
        Find("nextScene").transform.position = new Vector3(5, 5, 0);
        Engine.Run(0.5f);
        Assert.Equal(new Vector3(5, 5, 0), At("nextScene"));

        dressUp.OnClickHairBtn();
        Assert.True(dressUp.hairScroll.activeSelf && !dressUp.dresScroll.activeSelf);
        dressUp.OnClickDressBtn();
        Assert.True(dressUp.dresScroll.activeSelf && !dressUp.hairScroll.activeSelf);
    }

    static RewardedButton Rewarded(string name)
    {
        var button = Add<RewardedButton>(name);
        button.videoIcon = new GameObject("videoIcon");
        button.videoIcon.AddComponent<Image>().sprite = new Sprite();
        button.lockIcon = new Sprite();
        return button;
    }

    [Fact]
    public void RewardedButtonUnlocksForGoodOnlyAfterAFinishedAd()
    {
        var rewarded = Rewarded("Hint");
        var video = rewarded.videoIcon.GetComponent<Image>().sprite;
        var button = rewarded.GetComponent<Button>();
        Engine.Run(0.04f);
        Assert.False(button.interactable);
        Assert.Same(rewarded.lockIcon, rewarded.videoIcon.GetComponent<Image>().sprite);

        // After Skipped or Failed the button must be locked again, and only Finished leaves it
        // usable, so Finished goes last, before the component is checked as destroyed.
        foreach (var result in new[] { ShowResult.Skipped, ShowResult.Failed, ShowResult.Finished })
        {
            Advertisement.Load(result);
            // A loaded stub ad makes IsReady true, and one frame must be enough for the button to
            // turn usable with the video sprite back.
            Engine.Run(Engine.step);
            Assert.True(button.interactable);
            Assert.Same(video, rewarded.videoIcon.GetComponent<Image>().sprite);
            button.onClick.Invoke();
            Engine.Run(0.04f);
            Assert.Equal(result == ShowResult.Finished, button.interactable);
        }
        Assert.False(rewarded);

        // Loading scene 3 destroys every unkept object; a button made afterwards must be usable at
        // once, with its videoIcon gone.
        SceneManager.LoadScene(3);
        var again = Rewarded("Hint");
        Engine.Run(0.04f);
        Assert.True(again.GetComponent<Button>().interactable);
        Assert.False(again.videoIcon);
    }
}
