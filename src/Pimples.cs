using UnityEngine;

public class Pimples : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GameObject.Find("pimplesCallout").GetComponent<AudioSource>().Play();
        // The hint hand keeps sliding toward (0, 0.8) and starting over, guiding the tap.
        iTween.MoveTo(GameObject.Find("hand (10)"), iTween.Hash("x", 0,"y",0.8, "speed", 3f, "easetype", "linear","looptype","loop"));

    }

    // Update is called once per frame
    void Update () {
		
	}
}
