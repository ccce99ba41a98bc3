/*
 * Walks the two characters in over 5 s, then stops their animators and slides in the next-scene
 * button.
 */
using UnityEngine;

public class BordreScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopCenter);
        StartCoroutine(GameObject.Find("Main").GetComponent<clouds>().BirdAnimation());
        StartCoroutine(GameObject.Find("Main").GetComponent<clouds>().CloseEyes());

        // Only this tween has a completion callback. Both tweens take 5 s, so StopAnimation runs
        // once, when both characters arrive.
        iTween.MoveTo(GameObject.Find("boy_character"), iTween.Hash("x",-1.85, "easetype", "linear","time",5.0f,"OnComplete","StopAnimation","OnCompleteTarget",this.gameObject));
        iTween.MoveTo(GameObject.Find("girl_character"), iTween.Hash("x", 2.65, "easetype", "linear","time",5.0f));
    }

    void StopAnimation()
    {
        GameObject.Find("Boy").GetComponent<Animator>().enabled = false;
        GameObject.Find("Girl").GetComponent<Animator>().enabled = false;
        iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash("y", -1.13, "easetype", iTween.EaseType.easeOutExpo, "speed", 1f));
    }
	// Update is called once per frame
	void Update () {
		
	}
}
