/*
 * Runs a step-by-step washing scene by enabling, moving and fading named scene objects, with
 * sounds, particles and hint hands guiding each step. A tap on the object this script sits on
 * starts a branch chosen by that object's name ("upper-part", "cap" or "facewash"). The public
 * On…Collision callbacks and the timed Invoke calls move the scene from one step to the next. Each
 * step turns on the collider or flag that the following step needs: shampoo, then rinse, then face
 * wash, then towel. Fades reuse the two colours that Start stores in tempc, and the shared
 * GameManager face_flag gates the face-wash tap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every scene object is found by name on each use, and GameObject.Find returns only active
/// objects. Each name used here must therefore match an active object at the moment it is looked
/// up, or the following GetComponent call throws.
/// </summary>
public class spaScript : MonoBehaviour
{
    ParticleSystem face_particle;
    /// <summary>
    /// Refers to the same "particle" object that StopParticle and OnDusterCollision later
    /// reposition and reparent by name, so PlayCollideParticle plays wherever that object currently
    /// sits.
    /// </summary>
    ParticleSystem collide_particle;
    /// <summary>
    /// Assigned by reference rather than found by name because GameObject.Find cannot return an
    /// inactive object, and this one is switched on with SetActive(true).
    /// </summary>
    public GameObject shower1;
    /// <summary>
    /// Working copies for OnDusterCollision. Color is a struct, so the changed copy has to be
    /// written back to the renderer for the change to show.
    /// </summary>
    Color temp;
    Color bubble_color;
    /// <summary>
    /// Two fade colours. Index 0 is the colour of shampoo-wash (1) at half alpha, and index 1 is
    /// the colour of shampoo-wash (2) fully transparent. Assigning one replaces the whole colour of
    /// a sprite, RGB included.
    /// </summary>
    Color[] tempc = new Color[2];
    private void Awake()
    {
        face_particle = GameObject.Find("explode").GetComponent<ParticleSystem>();
        collide_particle = GameObject.Find("particle").GetComponent<ParticleSystem>();
    }
    // Use this for initialization
    void Start()
    {

        // The callout and the hand (2) animation form the first hint of the scene.
        GameObject.Find("FaceBeartyCallout").GetComponent<AudioSource>().Play();
        GameObject.Find("hand (2)").GetComponent<Animator>().enabled = true;
        tempc[0] = GameObject.Find("shampoo-wash (1)").GetComponent<SpriteRenderer>().color;
        // Color is a value type, so setting alpha here changes only the stored copy and leaves the
        // sprite itself unchanged.
        tempc[0].a = 0.5f;
        tempc[1] = GameObject.Find("shampoo-wash (2)").GetComponent<SpriteRenderer>().color;
        tempc[1].a = 0.0f;
    }

    public void PlayCollideParticle()
    {
        collide_particle.Play();
    }

    void OnMouseDown()
    {
        // Shampoo step. It becomes reachable only after OnShampooCollision enables the
        // PolygonCollider2D on "upper-part".
        if (transform.name == "upper-part")
        {
            GameObject.Find("waterDropSound").GetComponent<AudioSource>().Play();
            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("shampoo").GetComponent<Animator>().enabled = true;
            GameObject.Find("shampooparticle").GetComponent<ParticleSystem>().Play();
               
            // ShowDropsOfShampoo runs for about 6.0 s in total
            // (0.15+0.8+0.1+0.05+1.0+1.15+0.1+0.15+1.7+0.8), so every drop is shown before
            // EnableShower fires at 7.2 s.
            StartCoroutine("ShowDropsOfShampoo");
            GameObject.Find("hand (3)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("46").GetComponent<Animator>().enabled = true;
            Invoke("EnableShower",7.2f);
        }

        // Opens the face wash. Disabling this object's own collider stops a second tap, and
        // face_flag plus the facewash collider arm the next step.
        if (transform.name == "cap")
        {

            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("hand (5)").GetComponent<SpriteRenderer>().enabled = false;
            // Moves the cap down 0.316 units, then calls moveCap on this object. Because this
            // branch runs only on the object named "cap", that target is the cap itself.
            iTween.MoveTo(GameObject.Find("cap"), iTween.Hash("y",GameObject.Find("cap").transform.position.y-0.316f,"easetype","linear","speed",1,"OnComplete", "moveCap", "OnCompleteTarget", gameObject));
            GetComponent<PolygonCollider2D>().enabled = false;
            GameObject.Find("hand (6)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.face_flag = true;
            GameObject.Find("facewash").GetComponent<BoxCollider>().enabled = true;
            Debug.Log("flag "+ GameManager.Instance.face_flag);

        }


        if (transform.name == "facewash")
        {

            // Guards against taps before the cap has been opened. The flag is cleared at once so
            // the bubble sequence starts only once per opening.
            if (GameManager.Instance.face_flag == true)
            {
                GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
                // Detaches the cap so it stays put while the facewash moves. ShowFacewashBubbles
                // later parents it back to the facewash.
                GameObject.Find("cap").transform.parent = GameObject.Find("Main").transform;
                GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject,iTween.Hash("x",1.293f,"y",-0.348f,"time",0.5f,"easetype","linear"));
                StartCoroutine(ShowFacewashBubbles());
                GameObject.Find("facewashparticle").GetComponent<ParticleSystem>().Play();
                GameManager.Instance.face_flag = false;
                print("clicked "+ GameManager.Instance.face_flag);
                GameObject.Find("hand (6)").GetComponent<SpriteRenderer>().enabled = false;
            }


        }
    }

    /// <summary>
    /// Squeezes the face wash. Bubbles appear in pairs (0/1, 2/3, 4/5) at the half-alpha colour,
    /// then turn solid in reverse order. After that the tube returns with the cap, and the Duster
    /// and the facewashCollider are enabled for towelling.
    /// </summary>
    IEnumerator ShowFacewashBubbles()
    {
        GameObject.Find("waterDropSound").GetComponent<AudioSource>().Play();
        // Changes this instance's tempc[1] from transparent to opaque. The later bubble steps here
        // therefore show full alpha instead of hiding the bubbles.
        tempc[1].a = 1.0f;
        yield return new WaitForSeconds(1.0f);
        iTween.MoveTo(GameObject.Find("facewash"), iTween.Hash("x", 1.0f, "y", -0.5f, "easetype", "linear", "time", 1, "looptype", "pingPong"));
      
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("bubles (0)").GetComponent<SpriteRenderer>().color = tempc[0];
        GameObject.Find("bubles (1)").GetComponent<SpriteRenderer>().color = tempc[0];
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("bubles (2)").GetComponent<SpriteRenderer>().color = tempc[0];
        GameObject.Find("bubles (3)").GetComponent<SpriteRenderer>().color = tempc[0];

        yield return new WaitForSeconds(0.2f);
        GameObject.Find("bubles (4)").GetComponent<SpriteRenderer>().color = tempc[0];
        GameObject.Find("bubles (5)").GetComponent<SpriteRenderer>().color = tempc[0];

        yield return new WaitForSeconds(0.2f);
        GameObject.Find("bubles (4)").GetComponent<SpriteRenderer>().color = tempc[1];
        GameObject.Find("bubles (5)").GetComponent<SpriteRenderer>().color = tempc[1];

        yield return new WaitForSeconds(0.2f);
        GameObject.Find("bubles (2)").GetComponent<SpriteRenderer>().color = tempc[1];
        GameObject.Find("bubles (3)").GetComponent<SpriteRenderer>().color = tempc[1];


        yield return new WaitForSeconds(0.3f);
        GameObject.Find("bubles (0)").GetComponent<SpriteRenderer>().color = tempc[1];
        GameObject.Find("bubles (1)").GetComponent<SpriteRenderer>().color = tempc[1];

        yield return new WaitForSeconds(0.6f);
        GameObject.Find("waterDropSound").GetComponent<AudioSource>().Stop();
        GameObject.Find("facewashparticle").GetComponent<ParticleSystem>().Stop();
        iTween.MoveTo(GameObject.Find("facewash"), iTween.Hash("x", 0.264f, "y", -1.242f, "time", 0.7f, "easetype", "linear"));

        // The 0.8 s wait outlasts the 0.7 s move above, so the cap is reattached only after the
        // tube has arrived.
        yield return new WaitForSeconds(0.8f);
        GameObject.Find("cap").transform.parent = GameObject.Find("facewash").transform;
        iTween.MoveTo(GameObject.Find("facewash"), iTween.Hash("x", -1.1f, "y", -1.28f, "speed", 2, "easetype", "linear"));
        GameObject.Find("hand (4)").GetComponent<SpriteRenderer>().enabled = true;
        // Drag is added at run time. Another path adding it again would give "Duster" a second
        // Drag component, and OnDusterCollision destroys only one.
        GameObject.Find("Duster").AddComponent<Drag>();
        GameObject.Find("Duster").GetComponent<BoxCollider>().enabled = true;
        iTween.ScaleTo(GameObject.Find("Duster"),iTween.Hash("x",1.2f,"y",1.2f,"speed",1f,"easetype","linear","looptype","loop"));
        GameObject.Find("facewashCollider").GetComponent<BoxCollider>().enabled = true;

    }


    /// <summary>
    /// Second stage of the cap move, run when the first tween ends. It goes a further 0.73 left and
    /// 0.316 down from wherever the cap then is.
    /// </summary>
    void moveCap()
    {
        iTween.MoveTo(GameObject.Find("cap"),iTween.Hash("x",GameObject.Find("cap").transform.position.x-0.73f,"y",GameObject.Find("cap").transform.position.y-0.316f,"easetype","linear","speed",1));
    }



    /// <summary>
    /// Each wait is relative to the previous step. For example, shampoo-wash (2) appears about 3.25
    /// s after the tap.
    /// </summary>
    IEnumerator ShowDropsOfShampoo()
    {
       
        yield return new WaitForSeconds(0.15f);
        GameObject.Find("shampoo-wash (8)").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.8f);
        GameObject.Find("shampoo-wash (9)").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("shampoo-wash (10)").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.05f);
        GameObject.Find("shampoo-wash (11)").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(1.0f);
        GameObject.Find("shampoo-wash (12)").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(1.15f);
        GameObject.Find("shampoo-wash (2)").GetComponent<SpriteRenderer>().enabled = true;

        yield return new WaitForSeconds(0.1f);
        GameObject.Find("shampoo-wash (0)").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.15f);
        GameObject.Find("shampoo-wash (1)").GetComponent<SpriteRenderer>().enabled = true;

        yield return new WaitForSeconds(1.7f);
        GameObject.Find("shampoo-wash (4)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("shampoo-wash (5)").GetComponent<SpriteRenderer>().enabled = true;

        yield return new WaitForSeconds(0.8f);
        GameObject.Find("shampoo-wash (6)").GetComponent<SpriteRenderer>().enabled = true;
        // Plays the collide particle at its current position once the last drop has appeared.
        PlayCollideParticle();
    }


    /// <summary>
    /// Tilts the bottle to -27 degrees, which EnableShower later rotates back to 0. It also swaps
    /// the hand (2) hint for a pulsing hand (3) and enables the "upper-part" tap.
    /// </summary>
    public void OnShampooCollision()
    {

        iTween.MoveTo(GameObject.Find("shampoo"), iTween.Hash("x", -1.19, "y", 2, "speed", 1, "easetype", "linear"));
        iTween.RotateTo(GameObject.Find("shampoo"), iTween.Hash("z", -27, "time", 1, "easetype", "linear"));
        GameObject.Find("hand (2)").GetComponent<Animator>().enabled = false;
        GameObject.Find("hand (2)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("hand (3)").GetComponent<SpriteRenderer>().enabled = true;
        iTween.ScaleTo(GameObject.Find("hand (3)"), iTween.Hash("x", 1.1f, "y", 1.1f, "speed", 1, "looptype", "loop", "easetype", "linear"));

        GameObject.Find("upper-part").GetComponent<PolygonCollider2D>().enabled = true;

    }


    /// <summary>
    /// Brings the tube forward and points hand (5) at the cap. The Duster collider is switched off
    /// until ShowFacewashBubbles turns it back on.
    /// </summary>
    public void OnFaceWashCollision()
    {
        GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("facewash"), iTween.Hash("x", 1.0f, "y", -0.6f, "easetype", "linear", "speed", 1));
        GameObject.Find("hand (5)").GetComponent<SpriteRenderer>().enabled = true;
        iTween.ScaleTo(GameObject.Find("hand (5)"),iTween.Hash("x",1.0f,"y",1.0f,"speed",1,"easetype","linear","looptype","pingpong"));
        GameObject.Find("Duster").GetComponent<BoxCollider>().enabled = false;

    }

    /// <summary>
    /// Each call raises the face-wash overlay alpha by 0.2 and lowers the bubble alpha by 0.2. The
    /// bubble alpha is read from bubles (0) and copied to all six bubbles and drops. For example,
    /// an overlay at alpha 0.6 needs two calls to reach the threshold.
    /// </summary>
    public void OnDusterCollision()
    {
        GameObject.Find("towelRubbingSound").GetComponent<AudioSource>().Play();
        temp = GameObject.Find("facewashCollider").GetComponent<SpriteRenderer>().color;
        bubble_color = GameObject.Find("bubles (0)").GetComponent<SpriteRenderer>().color;
        bubble_color.a -= 0.2f;
        temp.a += 0.2f;
        GameObject.Find("facewashCollider").GetComponent<SpriteRenderer>().color = temp;
        for (int i = 0; i < 6; i++)
        {
            // The loop covers indices 0 to 5, so the scene needs six "face-wash-drop (i)" objects
            // and six "bubles (i)" objects.
            GameObject.Find("face-wash-drop " + "(" + i + ")").GetComponent<SpriteRenderer>().color = temp;
            GameObject.Find("bubles " + "(" + i + ")").GetComponent<SpriteRenderer>().color = bubble_color;
        }



        // The test uses >= rather than equality, so the step still completes when float rounding
        // or overshoot makes alpha pass 1. The overlay is read back from the renderer after the
        // write above.
        if (GameObject.Find("facewashCollider").GetComponent<SpriteRenderer>().color.a>=1)
        {
            Debug.Log("Done The FaceWash");
            iTween.Stop(GameObject.Find("Duster"));
            Destroy(GameObject.Find("Duster").GetComponent<Drag>());
           
            GameObject.Find("Duster").GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("Duster"), iTween.Hash("x", 1.75f, "y", -1.96f,"speed",2 ,"easetype",iTween.EaseType.easeOutBack));
            // "shower" must be deactivated through this Find call while it is still active. After
            // this line, Find can no longer locate it.
            GameObject.Find("shower").SetActive(false);
            shower1.SetActive(true);
            GameObject.Find("FaceWashingAnimation").GetComponent<BoxCollider>().enabled = true;
            iTween.ScaleTo(GameObject.Find("FaceWashingAnimation"), iTween.Hash("x", 1.1f, "y", 1.1f, "easetype", "linear", "speed", 1, "looptype", "loop"));
            // Moves the shared collide particle off the towel and onto the face so the next
            // PlayCollideParticle plays there.
            collide_particle.transform.parent = GameObject.Find("Main").transform;
            collide_particle.transform.position = GameObject.Find("facewashCollider").transform.position;
        }

    }


    /// <summary>
    /// Rinse step. Disabling the shampoo collider stops this callback from starting a second rinse.
    /// StopParticle is timed to run after DisappearShampooDrops, which finishes at about 6.58 s.
    /// </summary>
    public void OnShowerCollision()
    {

        GameObject.Find("showersound").GetComponent<AudioSource>().Play();
        GameObject.Find("showerparticle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("HairWashingAnimation").GetComponent<Animator>().enabled = true;
        GameObject.Find("hand (4)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("shampooCollider").GetComponent<BoxCollider>().enabled = false;
        StartCoroutine("DisappearShampooDrops");
        Invoke("StopParticle",7.0f);

    }

    /// <summary>
    /// Fades the hair drops in two waves. Each drop first goes to the half-alpha colour and then to
    /// tempc[1], with dirt sprites hidden after each wave. The drops are recoloured rather than
    /// disabled, so their renderers stay enabled.
    /// </summary>
    IEnumerator DisappearShampooDrops()
    {
        yield return new WaitForSeconds(0.18f);
        GameObject.Find("shampoo-wash (6)").GetComponent<SpriteRenderer>().color = tempc[0];
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("shampoo-wash (5)").GetComponent<SpriteRenderer>().color = tempc[0];
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("shampoo-wash (4)").GetComponent<SpriteRenderer>().color = tempc[0];
        yield return new WaitForSeconds(0.7f);
        GameObject.Find("shampoo-wash (3)").GetComponent<SpriteRenderer>().color = tempc[0];



        yield return new WaitForSeconds(0.3f);
        GameObject.Find("shampoo-wash (2)").GetComponent<SpriteRenderer>().color = tempc[0];
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("shampoo-wash (1)").GetComponent<SpriteRenderer>().color = tempc[0];
        GameObject.Find("shampoo-wash (0)").GetComponent<SpriteRenderer>().color = tempc[0];


        yield return new WaitForSeconds(0.5f);
        GameObject.Find("shampoo-wash (1)").GetComponent<SpriteRenderer>().color = tempc[1];
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("shampoo-wash (0)").GetComponent<SpriteRenderer>().color = tempc[1];
        GameObject.Find("shampoo-wash (2)").GetComponent<SpriteRenderer>().color = tempc[1];

        yield return new WaitForSeconds(0.2f);
        GameObject.Find("shampoo-wash (3)").GetComponent<SpriteRenderer>().color = tempc[1];
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("shampoo-wash (4)").GetComponent<SpriteRenderer>().color = tempc[1];

        yield return new WaitForSeconds(0.2f);
        GameObject.Find("shampoo-wash (5)").GetComponent<SpriteRenderer>().color = tempc[1];

        yield return new WaitForSeconds(0.2f);
        GameObject.Find("shampoo-wash (6)").GetComponent<SpriteRenderer>().color = tempc[1];


        // These dirt sprites are hidden only after the first wave of drops (6 down to 0) has fully
        // faded.
        GameObject.Find("hair_dirt1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("hair_dirt2").GetComponent<SpriteRenderer>().enabled = false;


        yield return new WaitForSeconds(1.0f);
        GameObject.Find("shampoo-wash (8)").GetComponent<SpriteRenderer>().color = tempc[0];
        
        yield return new WaitForSeconds(0.8f);
        GameObject.Find("shampoo-wash (9)").GetComponent<SpriteRenderer>().color = tempc[0];


        yield return new WaitForSeconds(0.30f);
        GameObject.Find("shampoo-wash (10)").GetComponent<SpriteRenderer>().color = tempc[0];
        yield return new WaitForSeconds(0.20f);
        GameObject.Find("shampoo-wash (11)").GetComponent<SpriteRenderer>().color = tempc[0];
        yield return new WaitForSeconds(0.20f);
        GameObject.Find("shampoo-wash (12)").GetComponent<SpriteRenderer>().color = tempc[0];
        yield return new WaitForSeconds(0.20f);
        GameObject.Find("shampoo-wash (12)").GetComponent<SpriteRenderer>().color = tempc[1];


        yield return new WaitForSeconds(0.2f);
        GameObject.Find("shampoo-wash (11)").GetComponent<SpriteRenderer>().color = tempc[1];

        yield return new WaitForSeconds(0.10f);
        GameObject.Find("shampoo-wash (10)").GetComponent<SpriteRenderer>().color = tempc[1];
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("shampoo-wash (9)").GetComponent<SpriteRenderer>().color = tempc[1];
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("shampoo-wash (8)").GetComponent<SpriteRenderer>().color = tempc[1];

        GameObject.Find("hair_dirt3").GetComponent<SpriteRenderer>().enabled = false;

        // By this point the particle has not yet been moved onto the Duster, so it plays at its
        // earlier position.
        PlayCollideParticle();
    }

    /// <summary>
    /// Ends the rinse and enables the facewash collider and the hand (1) hint. It also moves and
    /// parents "particle" onto the Duster, so later collide-particle plays follow the towel until
    /// OnDusterCollision moves it onto the face.
    /// </summary>
    void StopParticle()
    {

        GameObject.Find("showersound").GetComponent<AudioSource>().Stop();
        GameObject.Find("showerparticle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("HairWashingAnimation").GetComponent<Animator>().enabled = false;
        iTween.MoveTo(GameObject.Find("HairWashingAnimation"), iTween.Hash("x", 2.7, "y", -1.5, "easetype", "linear","speed",2));
        GameObject.Find("HairWashingAnimation").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("facewash").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("hand (1)").GetComponent<Animator>().enabled = true;
        GameObject.Find("particle").transform.position = GameObject.Find("Duster").transform.position;
        GameObject.Find("particle").transform.parent = GameObject.Find("Duster").transform;

    }


    /// <summary>
    /// Shows the hand (4) hint, drops the tube with a bounce, attaches Drag to the Duster and
    /// enables the collider on "facewashDrop (1)".
    /// </summary>
    void MoveFaceWasherDown()
    {
        GameObject.Find("hand (4)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand (4)").GetComponent<Animator>().enabled = true;
        iTween.MoveTo(GameObject.Find("facewash"), iTween.Hash("x", -0.04f, "Y",-1.54f,"speed",1, "easetype", iTween.EaseType.easeInOutBounce));
        GameObject.Find("Duster").AddComponent<Drag>();
        GameObject.Find("facewashDrop (1)").GetComponent<BoxCollider>().enabled = true;


    }





    /// <summary>
    /// Runs 7.2 s after the shampoo tap. It halts the pour and returns the bottle upright and out
    /// of view. It then enables the HairWashingAnimation collider with a pulsing hint so the rinse
    /// step can start.
    /// </summary>
    void EnableShower()
    {
        GameObject.Find("waterDropSound").GetComponent<AudioSource>().Stop();

        GameObject.Find("shampoo").GetComponent<Animator>().enabled = false;
        GameObject.Find("46").GetComponent<Animator>().enabled = false;
        GameObject.Find("shampooparticle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("HairWashingAnimation").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("hand (4)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand (4)").GetComponent<Animator>().enabled = true;

        GameObject.Find("hand (3)").GetComponent<SpriteRenderer>().enabled = false;
        iTween.RotateTo(GameObject.Find("shampoo"), iTween.Hash("z", 0, "time", 1, "easetype", "linear"));

        iTween.MoveTo(GameObject.Find("shampoo"), iTween.Hash("x", -3.35, "y", -1.12, "speed", 1, "easetype", "linear"));
        iTween.ScaleTo(GameObject.Find("HairWashingAnimation"), iTween.Hash("x", 1.1f, "y", 1.1f, "speed", 1.0f, "easetype", "linear", "looptype", "pingPong"));

    }
}
