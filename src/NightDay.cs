/*
 * Waits 10 s, moves the moon to x 8, and 5 s later loads the scene after this one in build order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NightDay : MonoBehaviour {

    IEnumerator Start()
    {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopCenter);
        yield return new WaitForSeconds(10.0f);
        iTween.MoveTo(GameObject.Find("moon"),iTween.Hash("x",8,"speed",1.0f,"easetype","linear"));
        yield return new WaitForSeconds(5.0f);
        // Uses buildIndex + 1, so the intended next scene must directly follow this one in the
        // build list.
        UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex+1);
    }

    // Update is called once per frame
    void Update () {
		
	}
}
