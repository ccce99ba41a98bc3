/*
 * Takes the spa scene through washing, then pimples and brow hairs, then the oily and dry masks,
 * with SpaMain on "Spa" and trigger scripts on the tool objects. Touch contacts and clicks drive
 * each step. The tests check which colliders a step switches on, because an enabled collider is
 * what lets the next contact act. Some steps act only after a set number of contacts, so helpers
 * repeat the same touch.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SpaTests : SceneTest
{
    readonly SpaMain spa;

    /// <summary>
    /// Builds the stage objects that SpaMain switches between. FaceBeauty starts inactive, and
    /// Pimples carries its own Pimples script.
    /// </summary>
    public SpaTests()
    {
        spa = Add<SpaMain>("Spa");
        spa.FaceBeauty = new GameObject("FaceBeauty");
        spa.FaceBeauty.SetActive(false);
        spa.Pimples = new GameObject("Pimples");
        spa.Pimples.AddComponent<Pimples>();
        spa.ApplyMask = new GameObject("ApplyMask");
        spa.Hair = new GameObject("Hair");
        spa.CloseHair = new GameObject("CloseHair");
    }

    static void Hide(params string[] names) => names.ToList().ForEach(name => Sprite(name).enabled = false);

    static void Clear(params string[] names) => names.ToList().ForEach(name => Sprite(name).color = new Color(1, 1, 1, 0));

    /// <summary>
    /// Sends the same contact count times, for steps that need several touches before they act.
    /// </summary>
    static void Touches(int count, string name, string other) => Enumerable.Range(0, count).ToList().ForEach(i => Touch(name, other));

    static bool ColliderOn(string name) => Find(name).GetComponent<BoxCollider>().enabled;

    [Fact]
    public void WashCleansTheHairAndFaceThenOffersThePimples()
    {
        // Sprites and colliders that the scripts should reveal start hidden, clear or off, so each
        // later check proves that a script changed them.
        Hide(Enumerable.Range(0, 13).Select(i => "shampoo-wash (" + i + ")").ToArray());
        Clear("facewashCollider");
        new[] { "HairWashingAnimation", "FaceWashingAnimation" }.ToList().ForEach(name => Find(name).GetComponent<BoxCollider>().enabled = false);
        spa.FaceBeauty.AddComponent<spaScript>().shower1 = Hidden("shower", 1)[0];
        new[] { "upper-part", "cap", "facewash" }.ToList().ForEach(name => Add<spaScript>(name));
        new[] { "shampooCollider", "face", "Duster", "FaceWashingAnimation" }.ToList().ForEach(name => Add<spaTrigger>(name));
        Find("shampoo").AddComponent<Drag>();
        Find("facewash").AddComponent<Drag>();
        Engine.Run(2.1f);

        Touch("shampooCollider", "shampoo");
        Assert.True(Find("upper-part").GetComponent<PolygonCollider2D>().enabled);
        Click("upper-part");
        Engine.Run(7.3f);
        Assert.True(Sprite("shampoo-wash (6)").enabled);
        Assert.True(ColliderOn("HairWashingAnimation"));

        Touch("shampooCollider", "HairWashingAnimation");
        Engine.Run(7.1f);
        Assert.Equal(0, Sprite("shampoo-wash (8)").color.a);
        Assert.False(Sprite("hair_dirt1").enabled || Sprite("hair_dirt3").enabled);
        Assert.True(ColliderOn("facewash"));

        // The first facewash click plays no particles; the cap is then clicked and facewash
        // clicked again before the bubbles are checked.
        Touch("face", "facewash");
        Click("facewash");
        Assert.False(Find("facewashparticle").GetComponent<ParticleSystem>().isPlaying);
        Click("cap");
        Click("facewash");
        Engine.Run(4);
        Assert.Equal(1, Sprite("bubles (3)").color.a);
        Assert.True(ColliderOn("Duster"));

        // Four Duster wipes leave FaceWashingAnimation's collider off. The fifth turns it on,
        // clears bubles (0) and activates the shower object set on FaceBeauty's spaScript.
        Touches(4, "Duster", "facewashCollider");
        Assert.False(ColliderOn("FaceWashingAnimation"));
        Touch("Duster", "facewashCollider");
        Assert.InRange(Sprite("bubles (0)").color.a, -0.01f, 0.01f);
        Assert.True(ColliderOn("FaceWashingAnimation"));
        Assert.True(spa.FaceBeauty.GetComponent<spaScript>().shower1.activeSelf);
        Engine.Run(3);
        Assert.Equal(At("facewashCollider"), At("particle"));

        Touch("FaceWashingAnimation", "facewashCollider");
        Engine.Run(5);
        Assert.Equal(0, Sprite("face_dirt (1)").color.a);
        // PimpleButton reaching y -1 marks the end of the wash stage.
        Assert.Equal(-1, At("PimpleButton").y);
    }

    [Fact]
    public void FourteenPimplesThenSixteenBrowHairsBringTheMasks()
    {
        Add<pimples_trigger>("Remove_piple");
        Add<pimples_trigger>("Remove_eyebrowhair");
        // hair_tool's collider starts off. Removing all 14 pimples, each followed by a contact
        // with cheek, turns it on and brings pimplecount back to 0.
        Find("hair_tool").GetComponent<BoxCollider>().enabled = false;
        Engine.Run(2.1f);
        spa.EnablePimples();
        Engine.Run(0.1f);
        Assert.True(spa.Pimples.activeSelf && !spa.FaceBeauty.activeSelf);
        Assert.True(Find("pimplesCallout").GetComponent<AudioSource>().isPlaying);

        // Each pimple is tagged "pimples" before its contact, as each brow hair is tagged
        // "eyebrowhair" below.
        for (int i = 0; i < 14; i++)
        {
            Find("pimple" + i).tag = "pimples";
            Touch("Remove_piple", "pimple" + i);
            Touch("Remove_piple", "cheek");
        }
        Assert.False(Sprite("pimple13").enabled);
        Assert.True(ColliderOn("hair_tool"));
        Assert.Equal(0, GameManager.Instance.pimplecount);

        for (int i = 0; i < 16; i++)
        {
            Find("brow" + i).tag = "eyebrowhair";
            Touch("Remove_eyebrowhair", "brow" + i);
        }
        Engine.Run(1);
        Assert.Equal(-1, At("MaskButton").y);
    }

    [Fact]
    public void OilyThenDryMaskEndWithTheNextButton()
    {
        // Three brush strokes on "white" enable white-mask's collider, and five strokes on the
        // mask log that the face is white. The green mask repeats this with cucmber-upper-layer
        // and green-Mask.
        Clear("white-brush-mask", "white-mask", "greem-brush-mask", "green-Mask");
        new[] { "brushcollider", "washer", "towel", "cucmber" }.ToList().ForEach(name => Add<mask_trigger>(name));
        Find("brush").AddComponent<Drag>();
        Engine.Run(2.1f);
        spa.EnableMaskApply();
        Assert.True(spa.ApplyMask.activeSelf && spa.CloseHair.activeSelf && !spa.Hair.activeSelf);

        Touches(3, "brushcollider", "white");
        Assert.True(ColliderOn("white-mask"));
        Touches(5, "brushcollider", "white-mask");
        Assert.Contains("Face is White", Log);
        Touch("washer", "white-mask");
        Engine.Run(5.5f);
        Assert.Equal(0, Sprite("white-mask").color.a);
        Assert.True(ColliderOn("towel"));
        Touches(5, "towel", "white-mask");
        Assert.True(ColliderOn("cucmber-upper-layer"));
        Engine.Run(0.1f);
        // The brush must still carry Drag after the white mask stage ends.
        Assert.NotNull(Find("brush").GetComponent<Drag>());

        Touches(3, "brushcollider", "cucmber-upper-layer");
        Touches(5, "brushcollider", "green-Mask");
        Assert.Contains("Face is green", Log);
        Touch("cucmber", "green-Mask");
        // After the cucumbers a timer counts down. It shows "9" at 1.5 s, and by 13.5 s its text
        // is off and the washer has moved to y -1.95.
        Engine.Run(1.5f);
        Assert.Equal("9", Find("Timer").GetComponent<Text>().text);
        Engine.Run(12);
        Assert.False(Find("Timer").GetComponent<Text>().enabled);
        Assert.Equal(-1.95f, At("washer").y);
        Touch("washer", "green-Mask");
        Engine.Run(5.5f);
        Assert.Equal(0, Sprite("green-Mask").color.a);
        Touches(5, "towel", "green-Mask");
        Engine.Run(1);
        Assert.Equal(-1, At("nextScene").y);
    }
}
