/*
 * While the object is pressed it turns to 80 degrees around z over one second, and on release it
 * turns back to 0.
 */
using UnityEngine;

public class Rotat : MonoBehaviour {

	void OnMouseDown () {
		iTween.RotateTo(this.gameObject,iTween.Hash("z",80,"time",1.0f,"easetype","linear"));
	}
	
	void OnMouseUp () {
		iTween.RotateTo(this.gameObject,iTween.Hash("z",0,"time",1.0f,"easetype","linear"));
	}
}
