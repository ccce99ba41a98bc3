/*
 * Tests the shared scripts Drag, Rotat, RotateFlareHolder, clouds and colorScript. Each test puts
 * a script on a named scene object and drives it with clicks, pointer input and Engine.Run steps.
 * It then checks transforms, sprites, audio and the order of events. Run times add up, so each
 * check sees the state after all earlier steps.
 */
using System;
using UnityEngine;
using Xunit;

public class SharedScriptTests : SceneTest
{
    /// <summary>
    /// The item follows the pointer at 100 pixels per unit: moving from (750, 500) to (850, 300) is
    /// (100, -200) pixels, which takes the item from (1, 2, 0) to (2, 0, 0). The up event still
    /// sees (2, 0, 0), so release puts the item back only after its handlers have run.
    /// </summary>
    [Fact]
    public void DragFollowsThePointerAndSnapsBackOnRelease()
    {
        var item = Add<Drag>("towel");
        item.transform.position = new Vector3(1, 2, 0);
        var events = "";
        item.ActionDownEvent += () => events += "down ";
        item.ActionMoveEvent += () => events += "move ";
        item.ActionUpEvent += () => events += "up at " + item.transform.position;
        Input.mousePosition = new Vector3(750, 500, 0);
        Click("towel");
        Input.mousePosition = new Vector3(850, 300, 0);
        Find("towel").SendMessage("OnMouseDrag");

        Assert.Equal(new Vector3(2, 0, 0), item.transform.position);
        Assert.True(Find("dragsound").GetComponent<AudioSource>().isPlaying);
        Find("towel").SendMessage("OnMouseUp");
        Assert.Equal(new Vector3(1, 2, 0), item.transform.position);
        Assert.Equal("down move up at (2.00, 0.00, 0.00)", events);
    }

    /// <summary>
    /// The lever turns 80 degrees a second while pressed and stops at 80. After 0.5 s it reads 40;
    /// by 1.1 s it would reach 88 but reads 80. After release it is back at 0 within 1.1 s.
    /// </summary>
    [Fact]
    public void PressTurnsTo80AndReleaseTurnsBack()
    {
        Add<Rotat>("lever");
        Click("lever");
        Engine.Run(0.5f);
        Near(40, Find("lever").transform.eulerAngles.z);
        Engine.Run(0.6f);
        Near(80, Find("lever").transform.eulerAngles.z);
        Find("lever").SendMessage("OnMouseUp");
        Engine.Run(1.1f);
        Near(0, Find("lever").transform.eulerAngles.z);
    }

    /// <summary>
    /// eulerAngles reports angles from 0 to 360, so after one second 330, 300 and 348 mean turns of
    /// -30, -60 and -12 degrees.
    /// </summary>
    [Fact]
    public void FlareTurnsByItsThreeRatesEachSecond()
    {
        var flare = Add<RotateFlareHolder>("flare");
        Engine.Run(1);
        Near(330, flare.transform.eulerAngles.x);
        Near(300, flare.transform.eulerAngles.y);
        Near(348, flare.transform.eulerAngles.z);
    }

    [Fact]
    public void CloudsDriftBirdFliesAndEyesBlink()
    {
        // Both Animators start off, so the checks show that the script turns on the sky's and not
        // the sun's.
        Find("sun").GetComponent<Animator>().enabled = false;
        Find("sky").GetComponent<Animator>().enabled = false;
        Find("55").transform.position = new Vector3(-9, 5, 0);
        var scenery = Add<clouds>("Main");
        scenery.sky = true;
        scenery.StartCoroutine(scenery.BirdAnimation());
        scenery.StartCoroutine(scenery.CloseEyes());

        Engine.Run(0.1f);
        Assert.False(Find("sun").GetComponent<Animator>().enabled);
        Assert.True(Find("sky").GetComponent<Animator>().enabled);
        Assert.False(Sprite("boy-close").enabled);
        Assert.True(Sprite("girls-close").enabled);
        Engine.Run(0.2f);
        Assert.False(Sprite("girls-close").enabled);
        Engine.Run(0.8f);
        Assert.True(Sprite("boy-close").enabled);
        Assert.False(Sprite("girls-close").enabled);
        Engine.Run(0.2f);
        Assert.True(Sprite("girls-close").enabled);
        Engine.Run(0.4f);
        Assert.False(Sprite("boy-close").enabled);

        // This step brings the total to 4.0 s. At 8.02 s the bird is back near the x of object
        // "55", which is set to -9 above.
        Engine.Run(2.3f);
        Near(-1.33f, At("5").x);
        Near(3.1f, At("5").y);
        Engine.Run(3.98f);
        Near(-5.43f, At("5").x);
        Near(1.66f, At("5").y);
        Engine.Run(0.04f);
        Assert.InRange(At("5").x, -9, -8.9f);
        // The cloud layer covers 11 units in 11 / 0.7 s, so at 8.02 s it sits near 5.61. At 15.82
        // s, just past a full 15.71 s trip, it lies between 0 and 0.1.
        Near(11 * 8.02f / (11 / 0.7f), At("clouds").x);
        Engine.Run(7.8f);
        Assert.InRange(At("clouds").x, 0, 0.1f);
    }

    /// <summary>
    /// Indexes 0 to 5 give the six colours, and 6 throws IndexOutOfRangeException, so callers must
    /// stay in that range.
    /// </summary>
    [Fact]
    public void GetColorGivesTheSixColoursAndThrowsPastThem()
    {
        var colours = new colorScript();
        Assert.Equal(new[] { Color.red, Color.green, Color.yellow, Color.blue },
            new[] { colours.GetColor(0), colours.GetColor(1), colours.GetColor(2), colours.GetColor(3) });
        Assert.Equal(new Color(143f / 255f, 0, 254f / 255f, 1), colours.GetColor(4));
        Assert.Equal(new Color(31f / 255f, 205f / 255f, 221f / 255f, 1), colours.GetColor(5));
        Assert.Throws<IndexOutOfRangeException>(() => colours.GetColor(6));
    }
}
