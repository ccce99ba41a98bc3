/*
 * Sets up the title screen: it fixes the camera aspect, starts looping button animations and two
 * coroutines from the clouds component on Main, and calls DorbeVan.HideAddBanner, where the other
 * scenes call ShowAddBanner.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Camera.main.aspect = 1.5f;
        BtnAnimation();
        StartCoroutine(GameObject.Find("Main").GetComponent<clouds>().BirdAnimation());
        StartCoroutine(GameObject.Find("Main").GetComponent<clouds>().CloseEyes());
        DorbeVan.HideAddBanner();
    }
    void BtnAnimation()
    {
        iTween.ScaleTo(GameObject.Find("title"), iTween.Hash("x", 0.9, "Y", 0.9, "speed", 1f, "easetype", "linear", "looptype", "PingPong"));
        iTween.ScaleTo(GameObject.Find("Rate-Us"), iTween.Hash("x", 1.2, "y", 1.2, "speed", 1, "looptype", "PingPong", "easetype", iTween.EaseType.easeInBounce));
        iTween.ScaleTo(GameObject.Find("More-Games"), iTween.Hash("x", 1.2, "y", 1.2, "speed", 1, "looptype", "PingPong", "easetype", iTween.EaseType.easeInCubic));
        // With the loop type, this relative z rotation repeats, so Play-Btn keeps turning while
        // the scene is open.
        iTween.RotateBy(GameObject.Find("Play-Btn"), iTween.Hash("z", 45, "Speed", 60f, "easetype", "linear", "loopType", "loop"));
    }
}
