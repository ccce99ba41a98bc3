using UnityEngine;

public class BgSoundScript : MonoBehaviour {

    public AudioSource bgsound;

    // Use this for initialization
    void Start () {
        // Keeps the background music playing across scene loads; LastScene and BackButton destroy
        // it by name.
        DontDestroyOnLoad(gameObject);
    }
	
	
}
