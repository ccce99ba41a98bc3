/*
 * Handles the Escape key for a scene by loading the scene named in goToScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackButton : MonoBehaviour
{
    [Header("Scene Name")]
    public string goToScene;


    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The bgsound object is kept across scene loads, so it is destroyed first when heading
            // back to 0.MainScene.
            if (goToScene == "0.MainScene")
            {
                Destroy(GameObject.Find("bgsound"));
            }

            SceneManager.LoadSceneAsync(goToScene);
        }
    }
}
