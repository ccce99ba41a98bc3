/*
 * Animates a riverside scene: the camera pans in, water, boats and a duck loop sideways, and a
 * kite flies a path with two particle systems running. The camera then pans away, and the
 * next-scene button appears. Start also shows the dress chosen earlier, indexed by
 * GameManager.Instance.dress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GirlFlying : MonoBehaviour {

    public ParticleSystem p1, p2;

    public GameObject[] dress;

    void Start()
    {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
        StartCoroutine(GameObject.Find("Main").GetComponent<clouds>().BirdAnimation());
        MoveWaterandBoat();
        StartCoroutine(FlyKite());

        dress[GameManager.Instance.dress].SetActive(true);
    }

    IEnumerator FlyKite()
    {
        // The 3 s wait matches the camera's opening pan in MoveWaterandBoat.
        yield return new WaitForSeconds(3.0f);
        iTween.MoveTo(GameObject.Find("kite"), iTween.Hash("path", iTweenPath.GetPath("kite_path"),"time",9,"easetype","linear"));
        p1.Play();
        p2.Play();
        // The second camera pan starts at 8 s and runs 8 s, ending at 16 s, after the kite path (3
        // s to 12 s) is done. ShowNextBtn then stops both particle systems.
        yield return new WaitForSeconds(5.0f);
     iTween.MoveTo(GameObject.Find("Main Camera"),iTween.Hash("x",-4.78,"time",8.0f,"easetype","linear","OnComplete","ShowNextBtn","OnCompleteTarget",gameObject));

    }

    void ShowNextBtn()
    {
        p1.Stop();
        p2.Stop();
        iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash("y", -1f, "easetype", "linear","speed",2.0f));
    }
    void MoveWaterandBoat()
    {
        iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash("x",0,"time",3f,"easetype","linear"));
        // With looptype loop, each object jumps back to its start and repeats the move.
        iTween.MoveTo(GameObject.Find("flowing"), iTween.Hash("x", 34, "speed", 1f, "easetype", "linear","looptype","loop"));
        iTween.MoveTo(GameObject.Find("boat1"),iTween.Hash("x",6.12,"speed",0.6f,"easetype","linear","looptype","loop"));
        iTween.MoveTo(GameObject.Find("boatkid"),iTween.Hash("x",6.12,"speed",0.8f,"easetype","linear","looptype","loop"));
        iTween.MoveTo(GameObject.Find("duck"),iTween.Hash("x",6.12,"speed",1.0f,"easetype","linear","looptype","loop"));
 
    }
	
	// Update is called once per frame
	void Update () {
        

	}
}
