/*
 * Plays each story scene on the engine clock, with its script on a named root and clouds on "Main"
 * from the constructor. Long Engine.Run steps let each sequence finish. The tests then check where
 * characters, camera and props stop, which of the six dress objects shows, and that nextScene
 * rises to its final height. The Path helper builds the iTweenPath objects that the scripted moves
 * follow.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class StoryTests : SceneTest
{
    public StoryTests()
    {
        Add<clouds>("Main");
    }

    /// <summary>
    /// Registers the path under its object's own name, so a lookup by that name gets these nodes.
    /// </summary>
    static void Path(string name, params Vector3[] nodes)
    {
        var path = Add<iTweenPath>(name);
        path.pathName = name;
        path.nodes = nodes.ToList();
    }

    [Fact]
    public void BallPlayWalksWavesWritesDropsAndKicks()
    {
        // Ball starts as a child of armg; after the kick it should end on Ball_path's last node,
        // (6, 2, 0).
        Path("Ball_path", new Vector3(1, -1, 0), new Vector3(6, 2, 0));
        Find("Ball").transform.parent = Find("armg").transform;
        // number starts at x scale 0, so the later scale of 1 shows the writing step grew it.
        Find("number").transform.localScale = new Vector3(0, 1, 1);
        Find("BallDropsound").GetComponent<AudioSource>().enabled = false;
        Add<BOYpLAYING>("Ball play");
        Engine.Run(2.7f);
        Assert.Equal(-1.86f, At("boy_character").x);
        Assert.Equal(3.61f, At("girl_character").x);
        Assert.False(Find("Boy").GetComponent<Animator>().enabled || Find("Girl").GetComponent<Animator>().enabled);

        Engine.Run(1.4f);
        Assert.Equal(-1, Find("armg").transform.localScale.y);
        Assert.InRange(Find("armg").transform.eulerAngles.z, 0.1f, 10);
        Engine.Run(8);
        Assert.Equal(1, Find("number").transform.localScale.x);
        Assert.Equal(-2.48f, At("Ball").y);
        Assert.Equal(-2.75f, At("Kick").y);
        Assert.True(Sprite("hand").enabled);

        // The kick waits for OnClickKickBtn, which hides the hand prompt.
        Find("Ball play").GetComponent<BOYpLAYING>().OnClickKickBtn();
        Assert.False(Sprite("hand").enabled);
        Engine.Run(11);
        Assert.Equal(new Vector3(6, 2, 0), At("Ball"));
        Assert.True(Find("BallDropsound").GetComponent<AudioSource>().enabled);
        Assert.Equal(-2, At("nextScene").y);
    }

    [Fact]
    public void BorderWalkStopsBothAndShowsTheNextButton()
    {
        Add<BordreScene>("Border");
        Engine.Run(7);
        Assert.Equal(-1.85f, At("boy_character").x);
        Assert.Equal(2.65f, At("girl_character").x);
        Assert.False(Find("Boy").GetComponent<Animator>().enabled || Find("Girl").GetComponent<Animator>().enabled);
        Assert.Equal(-1.13f, At("nextScene").y);
    }

    [Fact]
    public void ChatRevealsThirteenLinesInTurn()
    {
        var chat = Add<Conversation>("Chat");
        chat.text = Enumerable.Range(0, 13).Select(i => Add<Image>("line" + i)).ToArray();
        chat.text.ToList().ForEach(line => line.fillAmount = 0);
        chat.chat = Hidden("chat", 13);
        Engine.Run(0.1f);
        chat.OnClickStartChatBtn();
        Assert.True(chat.chat[0].activeSelf && chat.chat[1].activeSelf && !chat.chat[2].activeSelf);

        Engine.Run(6.5f);
        Assert.Equal(1, chat.text[0].fillAmount);
        Assert.InRange(chat.text[1].fillAmount, 0.5f, 0.9f);
        Assert.Equal(0, chat.text[2].fillAmount);
        // By 42.6 s in all, every chat line shows and is filled, and Content has scrolled to y 10.
        Engine.Run(36);
        Assert.All(chat.chat, line => Assert.True(line.activeSelf));
        Assert.All(chat.text, line => Assert.Equal(1, line.fillAmount));
        Assert.Equal(10, At("Content").y);
        Assert.Equal(At("dot_position_last"), At("dot"));
        Assert.Equal(-1, At("nextScene").y);
    }

    [Fact]
    public void NightMovesTheMoonThenLoadsTheNextSceneByBuildOrder()
    {
        // Loading build index 7 first sets the scene that the script moves on from; 15.1 s later,
        // index 8 is active.
        SceneManager.LoadScene(7);
        Add<NightDay>("Night");
        Engine.Run(12);
        Assert.InRange(At("moon").x, 1, 3);
        Engine.Run(3.1f);
        Assert.Equal(8, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void RiverWalkShowsTheDressWalksAndPans()
    {
        // The dress value of 2 in GameManager selects which of the six dress objects turns on.
        GameManager.Instance.dress = 2;
        var walk = Add<walking>("Walk");
        walk.dress = Hidden("dress", 6);
        Engine.Run(13);
        Assert.Equal(new[] { false, false, true, false, false, false }, walk.dress.Select(d => d.activeSelf));
        Assert.Equal(-12, At("girl_character").x);
        Assert.Equal(-12, At("boy_character").x);
        Assert.Equal(-4.77f, At("Main Camera").x);
        Assert.Equal(-1, At("nextScene").y);
    }

    [Fact]
    public void KiteFollowsItsPathAndTheParticlesStopAfterThePan()
    {
        Path("kite_path", new Vector3(2, 3, 0), new Vector3(-4, 5, 0));
        // The kite should end on kite_path's last node. The particle systems play during the
        // flight and stop by 17 s.
        var kite = Add<GirlFlying>("Kite");
        kite.dress = Hidden("dress", 6);
        kite.p1 = Add<ParticleSystem>("p1");
        kite.p2 = Add<ParticleSystem>("p2");
        Engine.Run(10);
        Assert.True(kite.dress[1].activeSelf);
        Assert.True(kite.p1.isPlaying && kite.p2.isPlaying);
        Engine.Run(7);
        Assert.Equal(new Vector3(-4, 5, 0), At("kite"));
        Assert.False(kite.p1.isPlaying || kite.p2.isPlaying);
        Assert.Equal(-4.78f, At("Main Camera").x);
        Assert.Equal(-1, At("nextScene").y);
    }

    [Fact]
    public void ProposalPlaysItsTimelineWithoutTheMusic()
    {
        GameManager.Instance.dress = 3;
        var music = Add<BgSoundScript>("bgsound").gameObject;
        Find("arm-2").transform.eulerAngles = new Vector3(0, 0, 30);
        Sprite("Will-You--Marry-Me").enabled = false;
        var proposal = Add<LastScene>("Proposal");
        proposal.dress = Hidden("dress", 6);
        // Assert.False on a GameObject uses Unity's bool conversion, which is false once the
        // object is destroyed, so bgsound is gone within 0.1 s.
        Engine.Run(0.1f);
        Assert.True(proposal.dress[3].activeSelf);
        Assert.False(music);

        Engine.Run(11.5f);
        Assert.Equal(0, Find("arm-2").transform.eulerAngles.z);
        Assert.Equal(1.4f, Find("arm-2").transform.localScale.x);
        Assert.InRange(Find("heart").transform.localScale.x, 1, 1.5f);
        Assert.True(Sprite("Will-You--Marry-Me").enabled);
        Assert.True(Find("Marry Me sound").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(-1, At("nextScene").y);
    }
}
