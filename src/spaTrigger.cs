/*
 * Handles trigger entries on the object this script is attached to. It checks the names of both
 * objects and passes each case to spaScript on FaceBeauty. The checks are separate ifs, so a
 * single entry can match more than one of them. For shampoo and facewash, the entering object
 * loses its collider and Drag. In the face-washing case, RemoveDirt fades the dirt and drop
 * sprites in three steps, then stops the effects, moves the tool away and reveals PimpleButton.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class spaTrigger : MonoBehaviour {

	/// <summary>
	/// Copied from the face_dirt (0) colour, so only its alpha changes from step to step.
	/// </summary>
	Color temp;

	void OnTriggerEnter(Collider col)
	{
		// This runs on every entry before any name check, so objects that match no case still
		// trigger the collide particle.
		GameObject.Find("FaceBeauty").GetComponent<spaScript>().PlayCollideParticle();
		if (col.gameObject.transform.name == "shampoo"){		
			// Turning off the collider and removing Drag stops this object from entering again or
			// being dragged again.
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			Destroy(col.gameObject.GetComponent<Drag>());
			GameObject.Find("FaceBeauty").GetComponent<spaScript>().OnShampooCollision();
		}
		if(col.gameObject.transform.name == "HairWashingAnimation"){
			GameObject.Find("FaceBeauty").GetComponent<spaScript>().OnShowerCollision();
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			// Halts the shower object's tweens so it stays where it made contact.
			iTween.Stop(col.gameObject);
		}
		if (col.gameObject.transform.name == "facewash"){
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			Destroy(col.gameObject.GetComponent<Drag>());
			GameObject.Find("FaceBeauty").GetComponent<spaScript>().OnFaceWashCollision();
		}
		// These two cases also check this object's own name, not only the name of the entering
		// object.
		if(gameObject.transform.name == "Duster" && col.gameObject.transform.name == "facewashCollider" ){
			
			GameObject.Find("FaceBeauty").GetComponent<spaScript>().OnDusterCollision();
		}
		if (gameObject.transform.name == "FaceWashingAnimation" && col.gameObject.transform.name == "facewashCollider") 
		{
			iTween.Stop(gameObject);
			GameObject.Find("hand (4)").GetComponent<SpriteRenderer>().enabled = false;
			gameObject.GetComponent<Animator>().enabled = true;
			// Turning off its own collider stops a second entry from starting RemoveDirt again
			// while it is running.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("showerparticle (1)").GetComponent<ParticleSystem>().Play();
			StartCoroutine(RemoveDirt());
		}
	}

	IEnumerator RemoveDirt()
	{
		GameObject.Find("showersound").GetComponent<AudioSource>().Play();
		temp = GameObject.Find ("face_dirt (0)").GetComponent<SpriteRenderer> ().color;
		temp.a = 0.7f;
		yield return new WaitForSeconds (0.8F);
		// Covers i = 0 to 5 inclusive, six sprites from "face-wash-drop (0)" to "(5)". Each one
		// must exist, or Find returns null and the coroutine throws.
		for (int i = 0; i <= 5; i++) {
			GameObject.Find("face-wash-drop (" + i + ")").GetComponent<SpriteRenderer>().color = temp;
		}
		GameObject.Find ("face_dirt (0)").GetComponent<SpriteRenderer> ().color = temp;
		GameObject.Find ("face_dirt (1)").GetComponent<SpriteRenderer> ().color = temp;

		yield return new WaitForSeconds (1.2F);
		// The alpha timeline is 0.7 at 0.8 s, 0.4 at 2.0 s and 0 at 3.0 s. The effects stop at 4.0
		// s and the tool moves at 4.2 s.
		temp.a = 0.4f;
		for (int i = 0; i <= 5; i++) {
			GameObject.Find("face-wash-drop (" + i + ")").GetComponent<SpriteRenderer>().color = temp;
		}
		GameObject.Find ("face_dirt (0)").GetComponent<SpriteRenderer> ().color = temp;
		GameObject.Find ("face_dirt (1)").GetComponent<SpriteRenderer> ().color = temp;
		yield return new WaitForSeconds (1F);
		temp.a = 0f;
		for (int i = 0; i <= 5; i++) {
			GameObject.Find("face-wash-drop (" + i + ")").GetComponent<SpriteRenderer>().color = temp;
		}
		GameObject.Find ("face_dirt (0)").GetComponent<SpriteRenderer> ().color = temp;
		GameObject.Find ("face_dirt (1)").GetComponent<SpriteRenderer> ().color = temp;

		yield return new WaitForSeconds (1F);
		GameObject.Find ("showersound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find("showerparticle (1)").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("FaceWashingAnimation").GetComponent<Animator>().enabled = false;
		yield return new WaitForSeconds(0.2F);
		iTween.MoveTo(GameObject.Find("FaceWashingAnimation"), iTween.Hash("x", 2.7, "y", -1.5, "speed", 2F, "easetype", "linear"));
		GameObject.Find("explode").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo(GameObject.Find("PimpleButton"), iTween.Hash("y", -1f, "speed", 2F, "easetype", "linear"));
		// Setting transform.parent keeps the world position, so the next line alone decides where
		// the particle ends up.
		GameObject.Find ("particle").transform.parent = GameObject.Find ("Main").transform;
		GameObject.Find ("particle").transform.position = GameObject.Find ("face").transform.position;
	}
}
