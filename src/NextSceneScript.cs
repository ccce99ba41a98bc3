/*
 * Handles the shared buttons for next scene, home and two external links, each playing the click
 * sound first. JumpToNextScene waits 0.5 s through Invoke, then stores the target number in
 * LoadingScene.SceneNumber and loads the scene named LoadingScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextSceneScript : MonoBehaviour {

    int scene;

    public void JumpToNextScene(int sceneNumber)
    {
        GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
        // Kept in a field because Invoke cannot pass arguments to OnClickNextButton.
        scene = sceneNumber;
        Invoke("OnClickNextButton", 0.5f);
    }

    private void OnClickNextButton()
    {
        LoadingScene.SceneNumber = scene;
        SceneManager.LoadScene("LoadingScene");
    }

    // Update is called once per frame
    void Update () {
        
	}

    public void OnClickHomeBtn()
    {
        GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
        // bgsound is kept across scene loads, so it is destroyed before returning to the main
        // scene.
        Destroy(GameObject.Find("bgsound"));
        SceneManager.LoadSceneAsync("0.MainScene");
    }

    public void OnClickRateUsBtn()
    {
        GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelvevia.Pak.India.Love.Story");
    }

    public void OnclickMoreGames()
    {
        GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
        Application.OpenURL("https://play.google.com/store/search?q=pelvevia");
    }
}
