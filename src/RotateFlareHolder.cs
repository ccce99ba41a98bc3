using UnityEngine;

public class RotateFlareHolder : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Per-frame degrees are scaled by deltaTime so the spin rate stays the same at any frame
		// rate: 60, 30 and 12 degrees per second on three axes.
		transform.Rotate (Vector3.down * Time.deltaTime * 60f);
		transform.Rotate (Vector3.left * Time.deltaTime * 30f);
		transform.Rotate (Vector3.back * Time.deltaTime * 12f);
	}
}
