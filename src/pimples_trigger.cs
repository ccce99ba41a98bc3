/*
 * Removes pimples and then eyebrow hairs by trigger contact. The collider named Remove_piple hides
 * and disables objects tagged "pimples", and Remove_eyebrowhair does the same for objects tagged
 * "eyebrowhair", counting in GameManager.Instance.pimplecount and haircount. After every contact
 * both counts are checked: at 14 pimples, EnableNewTool retires the pimple tool and activates the
 * hair tool; at 16 hairs, ShowNextStep retires the hair tool and slides MaskButton into view.
 */
using UnityEngine;

public class pimples_trigger : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        // The particle plays on every trigger contact, including ones that match neither branch.
        GameObject.Find("particle").GetComponent<ParticleSystem>().Play();
        //Pimple Removing Trigger
        if (col.gameObject.transform.tag == "pimples" && gameObject.transform.name == "Remove_piple")
        {

            GameObject.Find("pimple removing sound").GetComponent<AudioSource>().Play();

            GameObject.Find("hand (10)").GetComponent<SpriteRenderer>().enabled = false;

            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // Disabling the collider keeps each pimple from being counted twice.
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameManager.Instance.pimplecount++;
        }
        //Eyebrow Remvoval Trigger
        if (col.gameObject.transform.tag == "eyebrowhair" && gameObject.transform.name == "Remove_eyebrowhair")
        {

            GameObject.Find("hairRemoveSound").GetComponent<AudioSource>().Play();
            // Stops the scaling loop that EnableNewTool starts on hair_tool.
            iTween.Stop(GameObject.Find("hair_tool"));

            GameManager.Instance.haircount++;
            print("Hari is " + GameManager.Instance.haircount);
            GameObject.Find("hand (11)").GetComponent<SpriteRenderer>().enabled = false;

            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        /*Enable New Tool if Pimple is removed*/
        if (GameManager.Instance.pimplecount == 14)
        {
            // These checks run after any contact. Resetting the count to 0 inside the called
            // method keeps each one from firing again on later contacts.
            print("Pimples are Cleared");
            EnableNewTool();

        }
        if (GameManager.Instance.haircount == 16)
        {
            ShowNextStep();
        }


    }
    private void EnableNewTool()
    {
        GameObject.Find("explode").GetComponent<ParticleSystem>().Play();

        GameObject.Find("Remove_piple").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("piple_tool").GetComponent<BoxCollider>().enabled = false;
        // Removing Drag and returning the tool to is_old_position takes the pimple tool out of
        // play.
        GameObject.Destroy(GameObject.Find("piple_tool").GetComponent<Drag>());
        GameObject.Find("piple_tool").transform.position = GameManager.Instance.is_old_position;
        GameManager.Instance.pimplecount = 0;
        GameObject.Find("hair_tool").GetComponent<BoxCollider>().enabled = true;

        // With "Loop", the scale animation restarts from its start after each pass until
        // iTween.Stop runs on the first hair contact.
        iTween.ScaleTo(GameObject.Find("hair_tool"), iTween.Hash("x", 1.2, "y", 1.2, "speed", 1, "easetype", "linear", "looptype", "Loop"));  // for Making hair removal tool looping 


        GameObject.Find("Remove_eyebrowhair").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("hand (11)").GetComponent<SpriteRenderer>().enabled = true;
        iTween.MoveTo(GameObject.Find("hand (11)"), iTween.Hash("x", -0.58f, "speed", 2, "easetype", "linear", "looptype", "loop"));


    }
    private void ShowNextStep()
    {
        print("EyeBrow is Removed ");
        GameObject.Find("explode").GetComponent<ParticleSystem>().Play();

        GameManager.Instance.haircount = 0;
        // Retires hair_tool the same way EnableNewTool retires piple_tool, then slides MaskButton
        // to y -1 to offer the next step.
        GameObject.Destroy(GameObject.Find("hair_tool").GetComponent<Drag>());
        GameObject.Find("hair_tool").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("Remove_eyebrowhair").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("hair_tool").transform.position = GameManager.Instance.is_old_position;
        iTween.MoveTo(GameObject.Find("MaskButton"), iTween.Hash("y", -1, "speed", 2, "easetype", "linear"));

    }
}
