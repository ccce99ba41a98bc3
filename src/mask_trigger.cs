/*
 * Runs a step-by-step face care sequence in which touching trigger colliders moves the scene
 * forward. Each OnTriggerEnter branch matches the other collider's name against this object's own
 * name, so the script can act as the brush collider, washer, towel or cucmber depending on where
 * it sits. Progress is held in sprite alpha values, in which BoxColliders are enabled, and in
 * which "hand" hint sprites are shown; enabling the next object's collider is what makes the next
 * step reachable. The white-mask path ends by opening the green path, which waits through the
 * StartTimer countdown before rinsing; both rinse through MoveShowerBack or MoveShowerBack2 and
 * then ShowTowel, and both finish after five towel contacts. Every lookup uses GameObject.Find by
 * name, which only finds active objects, so each named object must be active when its step runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class mask_trigger : MonoBehaviour
{
    /// <summary>
    /// temp and temp1 are scratch colors shared by all branches and coroutines. Color is a struct,
    /// so a changed alpha only takes effect once it is written back to a renderer's color.
    /// </summary>
    Color temp;
    Color temp1;
    // Start is called before the first frame update
    void Start()
    {

        // Every object carrying this script plays the callout in its own Start.
        GameObject.Find("ApplyMaskCallout").GetComponent<AudioSource>().Play();  

    }

    void OnTriggerEnter(Collider col)
    {

        //Facewash Application For Oily Skin
        if (col.gameObject.transform.name == "white" && gameObject.transform.name == "brushcollider")
        {
            // The brush is loaded by touching "white": each contact adds 0.4 to the brush sprite's
            // alpha. From alpha 0, contacts give 0.4, 0.8 and 1.2, so the third passes the >= 1
            // check.
            GameObject.Find("creamRubbingSound").GetComponent<AudioSource>().Play();

            temp = GameObject.Find("white-brush-mask").GetComponent<SpriteRenderer>().color;
            temp.a += 0.4f;
            GameObject.Find("white-brush-mask").GetComponent<SpriteRenderer>().color = temp;
            if (GameObject.Find("white-brush-mask").GetComponent<SpriteRenderer>().color.a >= 1)
            {
                // Disabling "white" stops further loading. Enabling white-mask makes the painting
                // step reachable, and the hint moves from hand (20) to hand (21).
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("white-mask").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand (20)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("hand (21)").GetComponent<SpriteRenderer>().enabled = true;
            }

        }
        //Face Mask Application For Oily Skin 
        if (col.gameObject.transform.name == "white-mask" && gameObject.transform.name == "brushcollider")
        {
            // Painting moves alpha from brush to face: the mask gains 0.2 and white-brush-mask
            // loses 0.2 on each contact, so roughly five contacts from 0 fill the face.
            GameObject.Find("creamRubbingSound").GetComponent<AudioSource>().Play();
            /*Face Mask Handling*/
            temp = col.gameObject.GetComponent<SpriteRenderer>().color;
            temp.a += 0.2f;
            temp1 = GameObject.Find("white-brush-mask").GetComponent<SpriteRenderer>().color;
            temp1.a -= 0.2f;
            col.gameObject.GetComponent<SpriteRenderer>().color = temp;
            GameObject.Find("white-brush-mask").GetComponent<SpriteRenderer>().color = temp1;
            // The check reads back the value just written, so it sees this contact's increase.
            if (col.gameObject.GetComponent<SpriteRenderer>().color.a >= 1)
            {
                Debug.Log("Face is White");
                // Removing Drag stops the brush from being dragged. The oily towel branch adds
                // Drag back so the brush can be used on the green path.
                Destroy(GameObject.Find("brush").GetComponent<Drag>());
                GameObject.Find("brush").transform.position = GameManager.Instance.is_old_position;
                GameObject.Find("hand (21)").GetComponent<SpriteRenderer>().enabled = false;
                // The washer slides to y -1.95, and its collider and the looping hand (22) hint
                // make rinsing the next step.
                iTween.MoveTo(GameObject.Find("washer"), iTween.Hash("y", -1.95f, "speed", 2, "easetype", "linear"));
                GameObject.Find("washer").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand (22)").GetComponent<SpriteRenderer>().enabled = true;
                // With looptype "loop", the hint jumps back to its start after each pass and
                // repeats.
                iTween.MoveTo(GameObject.Find("hand (22)"), iTween.Hash("x", 0.28f, "y", 0.74f, "speed", 2, "easetype", "linear", "looptype", "loop"));  /*To Make Tool Loop*/
            }

        }
        // Face Washing For Oily Skin
        if (col.gameObject.transform.name == "white-mask" && gameObject.transform.name == "washer")
        {
            // The washer disables its own collider so one contact starts only one MoveShowerBack.
            // Enabling the Animator starts its animation, which ShowTowel disables again.
            GameObject.Find("showersound").GetComponent<AudioSource>().Play();
            GameObject.Find("washer_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand (22)").GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<Animator>().enabled = true;
            StartCoroutine(MoveShowerBack());
        }
        // Face Washing For Oily Skin Towel 
        if (col.gameObject.transform.name == "white-mask" && gameObject.transform.name == "towel")
        {
            GameObject.Find("towelRubbingSound").GetComponent<AudioSource>().Play();
            // towelcount lives on GameManager and counts towel contacts on the face. The fifth
            // contact hits the == 5 check, and the count goes back to 0 so the green path's towel
            // step starts from zero.
            GameManager.Instance.towelcount++;
            if (GameManager.Instance.towelcount == 5)
            {
                // Both colliders are disabled and the towel returns to is_old_position. Enabling
                // cucmber-upper-layer and hand (24) opens the green path.
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                gameObject.GetComponent<BoxCollider>().enabled = false;
                gameObject.transform.position = GameManager.Instance.is_old_position;
                /*Last Step For Oily Skin*/
                GameObject.Find("hand (24)").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("cucmber-upper-layer").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand (23)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("brush").AddComponent<Drag>();
                GameManager.Instance.towelcount = 0;
            }
        }
        //Facewash Application For Dry Skin
        if (col.gameObject.transform.name == "cucmber-upper-layer" && gameObject.transform.name == "brushcollider")
        {

            // Same loading as the "white" branch but on greem-brush-mask, with no sound. Three
            // contacts from alpha 0 reach 1.
            temp = GameObject.Find("greem-brush-mask").GetComponent<SpriteRenderer>().color;
            temp.a += 0.4f;
            GameObject.Find("greem-brush-mask").GetComponent<SpriteRenderer>().color = temp;
            if (GameObject.Find("greem-brush-mask").GetComponent<SpriteRenderer>().color.a >= 1)
            {
                // The hint goes back to hand (21), and the green-Mask collider enables the green
                // painting step.
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("hand (24)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("hand (21)").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("green-Mask").GetComponent<BoxCollider>().enabled = true;
            }

        }
        //Face Mask Application For Dry Skin 
        if (col.gameObject.transform.name == "green-Mask" && gameObject.transform.name == "brushcollider")
        {
            // Same alpha transfer as the white mask, from greem-brush-mask to green-Mask.
            GameObject.Find("creamRubbingSound").GetComponent<AudioSource>().Play();
            /*Face Mask Handling*/
            temp = col.gameObject.GetComponent<SpriteRenderer>().color;
            temp.a += 0.2f;
            temp1 = GameObject.Find("greem-brush-mask").GetComponent<SpriteRenderer>().color;
            temp1.a -= 0.2f;
            col.gameObject.GetComponent<SpriteRenderer>().color = temp;
            GameObject.Find("greem-brush-mask").GetComponent<SpriteRenderer>().color = temp1;
            // On completion, the next step is placing the cucmber rather than rinsing. Hand (25)
            // loops toward (0, 0) and the cucmber collider is enabled.
            if (col.gameObject.GetComponent<SpriteRenderer>().color.a >= 1)
            {
                Debug.Log("Face is green");
                Destroy(GameObject.Find("brush").GetComponent<Drag>());
                GameObject.Find("brush").transform.position = GameManager.Instance.is_old_position;
                GameObject.Find("hand (21)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("hand (25)").GetComponent<SpriteRenderer>().enabled = true;
                iTween.MoveTo(GameObject.Find("hand (25)"), iTween.Hash("x", 0, "y", 0, "speed", 3, "easetype", "linear", "looptype", "loop"));
                GameObject.Find("cucmber").GetComponent<BoxCollider>().enabled = true;

            }

        }
        // Face Washing For Dry Skin
        if (col.gameObject.transform.name == "green-Mask" && gameObject.transform.name == "cucmber")
        {
            // Disabling the collider and removing Drag keeps the cucmber fixed and stops more
            // contacts from starting a second StartTimer. iTween then moves it to (0.145, 0.93).
            GameObject.Find("cucmber").GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(gameObject.GetComponent<Drag>());
            iTween.MoveTo(gameObject, iTween.Hash("x", 0.145f, "y", 0.93f, "speed", 2, "easetype", "linear"));
            GameObject.Find("hand (25)").GetComponent<SpriteRenderer>().enabled = false;
            /*For Dry Skin Must Wait before Washing Face*/
            StartCoroutine(StartTimer());
        }
        // Face Washing For Dry Skin
        if (col.gameObject.transform.name == "green-Mask" && gameObject.transform.name == "washer")
        {
            // Same rinse setup as the oily washer branch, but the fade runs on green-Mask through
            // MoveShowerBack2.
            print("collide washer");
            GameObject.Find("showersound").GetComponent<AudioSource>().Play();
            GameObject.Find("washer_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand (22)").GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<Animator>().enabled = true;
            StartCoroutine(MoveShowerBack2());
        }
        // Face Washing For Dry Skin Towel 
        if (col.gameObject.transform.name == "green-Mask" && gameObject.transform.name == "towel")
        {
            GameObject.Find("towelRubbingSound").GetComponent<AudioSource>().Play();
            // Same five-contact count as the oily towel. Here the fifth contact ends the sequence
            // by sliding nextScene into view at y -1.
            GameManager.Instance.towelcount++;
            if (GameManager.Instance.towelcount == 5)
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                gameObject.GetComponent<BoxCollider>().enabled = false;
                gameObject.transform.position = GameManager.Instance.is_old_position;
                GameManager.Instance.towelcount = 0;
                print("Every thing is Done");
                GameObject.Find("hand (23)").GetComponent<SpriteRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash("y", -1, "speed", 2, "easetype", "linear"));


            }
        }

    }
    
    //Face Washing For Oily Skin
    IEnumerator MoveShowerBack()
    {
        // Alpha is set to fixed values rather than decreased, so the mask always fades 0.7, 0.3, 0
        // a second apart. Rinsing takes about 3.2 s before ShowTowel runs.
        yield return new WaitForSeconds(1f);
        temp = GameObject.Find("white-mask").GetComponent<SpriteRenderer>().color;
        temp.a = .7f;
        GameObject.Find("white-mask").GetComponent<SpriteRenderer>().color = temp;
        yield return new WaitForSeconds(1f);
        temp.a = .3f;
        GameObject.Find("white-mask").GetComponent<SpriteRenderer>().color = temp;
        yield return new WaitForSeconds(1f);
        temp.a = 0;
        GameObject.Find("white-mask").GetComponent<SpriteRenderer>().color = temp;
        yield return new WaitForSeconds(.2f);
        StartCoroutine(ShowTowel());
    }
    //Face Washing For Dry Skin
    IEnumerator MoveShowerBack2()
    {
        // Mirrors MoveShowerBack with the same fixed alpha steps, applied to green-Mask.
        yield return new WaitForSeconds(1f);
        temp = GameObject.Find("green-Mask").GetComponent<SpriteRenderer>().color;
        temp.a = .7f;
        GameObject.Find("green-Mask").GetComponent<SpriteRenderer>().color = temp;
        yield return new WaitForSeconds(1f);
        temp.a = .3f;
        GameObject.Find("green-Mask").GetComponent<SpriteRenderer>().color = temp;
        yield return new WaitForSeconds(1f);
        temp.a = 0;
        GameObject.Find("green-Mask").GetComponent<SpriteRenderer>().color = temp;
        yield return new WaitForSeconds(.2f);
        StartCoroutine(ShowTowel());
    }
    //Finish Face Washing and Show Towel
    IEnumerator ShowTowel()
    {

        // Both rinse coroutines end here. The shower sound, Animator and particles stop, and the
        // washer moves away to (-0.35, -4.5).
        GameObject.Find("showersound").GetComponent<AudioSource>().Stop();
        GameObject.Find("washer").GetComponent<Animator>().enabled = false;
        GameObject.Find("washer_particle").GetComponent<ParticleSystem>().Stop();
        iTween.MoveTo(GameObject.Find("washer"), iTween.Hash("x", -0.35f, "y", -4.5f, "speed", 2, "easetype", "linear"));
        // The towel collider and hint only become active 2 s after the washer starts leaving.
        yield return new WaitForSeconds(2f);
        GameObject.Find("towel").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("hand (23)").GetComponent<SpriteRenderer>().enabled = true;
        iTween.MoveTo(GameObject.Find("hand (23)"), iTween.Hash("x", 0.28f, "y", 0.74f, "speed", 2, "easetype", "linear", "looptype", "loop"));  /*To Make Tool Loop*/
    }
    // Timer Start Dry Skin
    IEnumerator StartTimer()
    {
        // Shows the Timer text and counts 9 down to 0, one second apart. Before the first setTime,
        // the text shows whatever Timer already holds.
        GameObject.Find("timersound").GetComponent<AudioSource>().Play();
        GameObject.Find("Timer").GetComponent<Text>().enabled = true;
        yield return new WaitForSeconds(1f);
        setTime("9");
        yield return new WaitForSeconds(1f);
        setTime("8");
        yield return new WaitForSeconds(1f);
        setTime("7");
        yield return new WaitForSeconds(1f);
        setTime("6");
        yield return new WaitForSeconds(1f);
        setTime("5");
        yield return new WaitForSeconds(1f);
        setTime("4");
        yield return new WaitForSeconds(1f);
        setTime("3");
        yield return new WaitForSeconds(1f);
        setTime("2");
        yield return new WaitForSeconds(1f);
        setTime("1");
        yield return new WaitForSeconds(1f);
        setTime("0");
        // The sound stops on "0", and the text stays visible for one more second before it is
        // hidden.
        GameObject.Find("timersound").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        GameObject.Find("Timer").GetComponent<Text>().enabled = false;
        // The brush, towel, tools and cucmber are all sent to the same shared
        // GameManager.Instance.is_old_position.
        GameObject.Find("cucmber").transform.position = GameManager.Instance.is_old_position;
        // Same washer setup as the oily path, but this contact leads to MoveShowerBack2.
        iTween.MoveTo(GameObject.Find("washer"), iTween.Hash("y", -1.95f, "speed", 2, "easetype", "linear"));
        GameObject.Find("washer").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("hand (22)").GetComponent<SpriteRenderer>().enabled = true;
        iTween.MoveTo(GameObject.Find("hand (22)"), iTween.Hash("x", 0.28f, "y", 0.74f, "speed", 2, "easetype", "linear", "looptype", "loop")); 
    }

    // Set Time for Timer
    void setTime(string time)
    {
        // Writes the given string into the Timer Text. It finds the object by name on each call.
        GameObject.Find("Timer").GetComponent<Text>().text = time;
    }
}
