/*
 * Plays the closing sequence from a coroutine Start: it shows the chosen dress, removes the
 * persistent bgsound object, then steps through timed arm, heart, text and sound cues.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LastScene : MonoBehaviour {

    public GameObject[] dress;
    IEnumerator Start()
    {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopLeft);
        StartCoroutine(GameObject.Find("Main").GetComponent<clouds>().BirdAnimation());
        StartCoroutine(GameObject.Find("Main").GetComponent<clouds>().CloseEyes());

        dress[GameManager.Instance.dress].SetActive(true);
        Destroy(GameObject.Find("bgsound"));
        // Timeline from scene start: the arm rotates at 3 s, the arm stretches and the text sprite
        // shows at 6 s, the sound plays at 7 s, and nextScene drops in at 10 s.
        yield return new WaitForSeconds(3.0f);
        iTween.RotateTo(GameObject.Find("arm-2"), iTween.Hash("z",0,"time",3f,"easetype","linear"));
        // The heart pulse loops for the rest of the scene.
        iTween.ScaleTo(GameObject.Find("heart"), iTween.Hash("x", 1.5, "y", 1.5, "easetype", "linear", "speed", 1f, "looptype", "loop"));
        yield return new WaitForSeconds(3.0f);
        iTween.ScaleTo(GameObject.Find("arm-2"), iTween.Hash("x", 1.4, "time", 3.0f,"easetype","linear"));
        GameObject.Find("Will-You--Marry-Me").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(1.0f);
        GameObject.Find("Marry Me sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3.0f);

      iTween.MoveTo(GameObject.Find("nextScene"),iTween.Hash("y",-1,"time",1.0f,"easetype","linear"));
    }
	
	// Update is called once per frame
	void Update () {
        
    }
}
