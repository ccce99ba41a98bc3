using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingScene : MonoBehaviour {

    // Set by NextSceneScript before it loads this scene: the number of the scene to load next.
    public static int SceneNumber;

	// Use this for initialization
	void Start () {
        SceneManager.LoadScene(SceneNumber);
	}
}
